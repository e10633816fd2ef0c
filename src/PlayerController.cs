/*
 * Each frame the arrow and Z keys drive jumping, shooting, running and facing, and the stored
 * facing value is read by the bullet spawner.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    Rigidbody2D rigid2D;
    Animator animator;
    AudioSource P_audio;
    public AudioClip gun_SE;
    float jumpForce = 200.0f;
    float runForce = 80.0f;
    float maxRunSpeed = 40.0f;
    int playerKey = 1;
    public int GetplayerKey()
    {
        return playerKey;
    }

    void Start()
    {
        rigid2D = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
        P_audio = GetComponent<AudioSource>();
    }

    void Update()
    {
        // A jump needs zero vertical velocity, so it is refused while rising or falling.
        if (Input.GetKeyDown(KeyCode.UpArrow) && rigid2D.velocity.y == 0)
        {
            animator.SetTrigger("JumpTrigger");
            rigid2D.AddForce(transform.up * jumpForce);
            animator.speed = 1;
        }
        if (Input.GetKeyDown(KeyCode.Z))
        {
            animator.SetTrigger("ShotTrigger");
            P_audio.PlayOneShot(gun_SE);
            animator.speed = 1;
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            playerKey = 1;
        }
        // Left is checked last, so holding both arrows leaves the facing at -1.
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            playerKey = -1;
        }


        animator.SetTrigger("RunTrigger");
        if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.LeftArrow))
        {
            if (Mathf.Abs(rigid2D.velocity.x) < maxRunSpeed)
            {
                rigid2D.AddForce(transform.right * playerKey * runForce);
            }
            if (playerKey != 0)
            {
                // Setting the x scale to playerKey mirrors the sprite, and -1 flips it to face
                // left.
                transform.localScale = new Vector3(playerKey, 1, 1);
            }
        }
    }
}
