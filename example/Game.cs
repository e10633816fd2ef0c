// The host's part: the scene and a frame per argument.
using UnityEngine;

public static class Game
{
    static GameObject Place(string name)
    {
        // A new GameObject is not in Engine.scene by itself; adding it here is what gets its
        // scripts run, its body moved and it found by GameObject.Find.
        GameObject o = new(name);
        Engine.scene.Add(o);
        return o;
    }

    public static GameObject LayOutScene()
    {
        // Scene and held keys are static. Emptying held also makes the next frame count every key
        // as a fresh press.
        Engine.scene.Clear();
        Input.held.Clear();
        GameObject player = Place("Unitychan_Hundgun1_1");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        player.AddComponent<PlayerController>().gun_SE = new();
        // Left out of the scene: this template never updates or moves, and only its Instantiate
        // copies do.
        GameObject bullet = new("Bullet");
        bullet.AddComponent<Rigidbody2D>();
        bullet.AddComponent<BulletCountroller>();
        Place("BulletGenerator").AddComponent<BulletGenerator>().bulletPrefab = bullet;
        Place("Camera").AddComponent<CameraCountroller>();
        GameObject enemy = Place("Enemy1");
        enemy.transform.position = new(3, 0, 0);
        enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<Enemy1_Countroller>();
        return player;
    }

    public static void Main(string[] args)
    {
        GameObject player = LayOutScene();
        Animator animator = player.GetComponent<Animator>();
        List<AudioClip> played = player.GetComponent<AudioSource>().played;
        foreach (string arg in args)
        {
            // One argument per frame: "RightArrow+Z" holds two keys, "-" holds none, and an
            // unknown name makes Enum.Parse throw.
            Engine.Frame(arg.Split('+').Where(k => k != "-").Select(Enum.Parse<KeyCode>).ToArray());
            foreach (GameObject o in Engine.scene)
            {
                Console.Write($"{o.name} {o.transform.position.x:0.###},{o.transform.position.y:0.###} facing {o.transform.localScale.x}; ");
            }
            Console.WriteLine($"{string.Join(",", animator.triggers)}; sounds {played.Count}");
            // Cleared so each printed line shows only its own frame's triggers and sounds.
            animator.triggers.Clear();
            played.Clear();
        }
    }
}
