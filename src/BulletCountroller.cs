using UnityEngine;

public class BulletCountroller : MonoBehaviour
{
    Rigidbody2D rigid2D;
    BulletGenerator bulletScript;
    int bulletKey;
    float bulletForce = 450;
    void Start()
    {
        rigid2D = GetComponent<Rigidbody2D>();
        GameObject GOObject = GameObject.Find("BulletGenerator");
        bulletScript = GOObject.GetComponent<BulletGenerator>();


        bulletScript.GetpCountroller();
        bulletKey = bulletScript.GetpCountroller();
        transform.localScale = new Vector3(0.4f * bulletKey, 0.4f, 0.4f);
        rigid2D.AddForce(transform.right * bulletForce * bulletKey);
        Destroy(this.gameObject, 0.31f);
    }

    void Update()
    {

    }
}
