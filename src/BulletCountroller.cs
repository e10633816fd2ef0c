/*
 * Pushes each new bullet along the direction the generator last recorded, mirroring its sprite to
 * match, and destroys it 0.31 seconds later.
 */
using UnityEngine;

public class BulletCountroller : MonoBehaviour
{
    Rigidbody2D rigid2D;
    BulletGenerator bulletGenerator;
    int bulletKey;
    float bulletForce = 450;
    void Start()
    {
        rigid2D = GetComponent<Rigidbody2D>();
        GameObject generator = GameObject.Find("BulletGenerator");
        bulletGenerator = generator.GetComponent<BulletGenerator>();


        bulletKey = bulletGenerator.GetpCountroller();
        // A key of -1 makes the x scale -0.4, flipping the bullet to face left.
        transform.localScale = new Vector3(0.4f * bulletKey, 0.4f, 0.4f);
        rigid2D.AddForce(transform.right * bulletForce * bulletKey);
        Destroy(this.gameObject, 0.31f);
    }

    void Update()
    {

    }
}
