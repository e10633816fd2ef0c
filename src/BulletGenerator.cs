/*
 * On each Z press, this stores the player's facing (1 or -1) in a field that the new bullet reads
 * in its Start, then spawns the bullet just above the player.
 */
using UnityEngine;

public class BulletGenerator : MonoBehaviour
{
    public GameObject bulletPrefab;
    Rigidbody2D rigid2D;
    GameObject player;
    PlayerController playerController;
    int pCountroller = 1;
    public int GetpCountroller()
    {
        return pCountroller;
    }

    void Start()
    {
        rigid2D = GetComponent<Rigidbody2D>();
        player = GameObject.Find("Unitychan_Hundgun1_1");
        playerController = player.GetComponent<PlayerController>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Z))
        {
            // Only 1 and -1 change the direction, so any other value keeps the previous one.
            if (playerController.GetplayerKey() == 1)
            {
                pCountroller = 1;
            }
            else if (playerController.GetplayerKey() == -1)
            {
                pCountroller = -1;
            }




            Vector3 playerPosition = player.transform.position;
            float x = playerPosition.x;
            float y = playerPosition.y;

            GameObject clone = Instantiate(bulletPrefab);　//GameObjectの変数をbulletPrefabから作る

            // The 0.08 offset lifts the bullet slightly above the player's origin, and z is forced
            // to 0.
            clone.transform.position = new Vector3(x, y + 0.08f, 0); //cloneの座標を
        }
    }
}
