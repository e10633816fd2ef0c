/*
 * Drives the game through the stub engine and checks velocities, positions, triggers and sounds.
 * xUnit makes a new GameTests for each fact, so the field initializer lays out the scene afresh
 * each time, and Play holds one set of keys for a count of frames.
 */
using UnityEngine;
using Xunit;

// The scene is static: keep the tests in this class.
public class GameTests
{
    GameObject player = Game.LayOutScene();

    static void Play(int frames, params KeyCode[] keys)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(keys);
        }
    }

    Vector3 Velocity(GameObject o) => o.GetComponent<Rigidbody2D>().velocity;

    [Fact]
    public void RunPushesAndTurnsUpToTopSpeed()
    {
        Play(5, KeyCode.RightArrow);
        Play(1, KeyCode.LeftArrow);
        Assert.Equal(-1, player.transform.localScale.x);
        Assert.Equal(6.4f, Velocity(player).x, 3);
        Play(40, KeyCode.RightArrow);
        Assert.InRange(Velocity(player).x, 40, 41.6f);
    }

    [Fact]
    public void JumpOnlyFromRest()
    {
        Play(1, KeyCode.UpArrow);
        // An empty frame releases UpArrow, so the next press counts as new to GetKeyDown; the
        // expected 4 means this second press adds nothing.
        Play(1);
        Play(1, KeyCode.UpArrow);
        Assert.Equal(4, Velocity(player).y, 3);
    }

    [Fact]
    public void ShotFliesTheWayThePlayerFacesUntilGone()
    {
        Play(1, KeyCode.LeftArrow);
        Play(1, KeyCode.Z);
        // The newest scene entry, which the Z frame is expected to have added through Instantiate.
        GameObject bullet = Engine.scene[^1];
        Play(1);
        Assert.Contains("ShotTrigger", player.GetComponent<Animator>().triggers);
        Assert.Single(player.GetComponent<AudioSource>().played);
        Assert.Equal(-0.4f, bullet.transform.localScale.x);
        Assert.Equal(-9, Velocity(bullet).x, 3);
        Assert.Equal(0.08f, bullet.transform.position.y, 3);
        Play(14);
        Assert.Contains(bullet, Engine.scene);
        Play(1);
        Assert.DoesNotContain(bullet, Engine.scene);
    }

    [Fact]
    public void CameraFollowsThePlayer()
    {
        Play(10, KeyCode.RightArrow, KeyCode.UpArrow);
        Vector3 at = player.transform.position;
        // Within a frame, scripts update before bodies move, so the camera can only match the
        // player's position from the end of the previous frame, which is read first as at.
        Play(1);
        Vector3 camera = GameObject.Find("Camera").transform.position;
        Assert.Equal(at.x, camera.x);
        Assert.Equal(at.y + 0.2f, camera.y);
    }

    [Fact]
    public void EnemyWalksLeftAtItsOwnPace()
    {
        Play(20);
        Assert.Equal(-0.6f, Velocity(GameObject.Find("Enemy1")).x, 3);
    }
}
