using UnityEngine;

public class Enemy1_Countroller : MonoBehaviour
{
    Rigidbody2D rigid2D;
    float e1_walkForce = 10.0f;
    float e1_maxWalkSpeed = 0.5f;
    // Use this for initialization
    void Start()
    {
        rigid2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Push left only while horizontal speed is under 0.5, which caps walking speed.
        if (Mathf.Abs(rigid2D.velocity.x) < e1_maxWalkSpeed)
        {
            rigid2D.AddForce(transform.right * e1_walkForce * -1);
        }
    }
}
