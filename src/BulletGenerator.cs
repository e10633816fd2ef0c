using UnityEngine;

public class BulletGenerator : MonoBehaviour
{
    public GameObject bulletPrefab;
    Rigidbody2D rigid2D;
    GameObject anotherObject;
    PlayerController anotherScript;
    int pCountroller = 1;
    public int GetpCountroller()
    {
        return pCountroller;
    }

    void Start()
    {
        rigid2D = GetComponent<Rigidbody2D>();
        anotherObject = GameObject.Find("Unitychan_Hundgun1_1");
        anotherScript = anotherObject.GetComponent<PlayerController>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Z))
        {
            anotherScript.GetplayerKey();
            if (anotherScript.GetplayerKey() == 1)
            {
                pCountroller = 1;
                GetpCountroller();
            }
            else if (anotherScript.GetplayerKey() == -1)
            {
                pCountroller = -1;
                GetpCountroller();
            }
            else
            {
                pCountroller = pCountroller;
                GetpCountroller();
            }




            Vector3 playerPosition = anotherObject.transform.position;
            float x = playerPosition.x;
            float y = playerPosition.y;

            GameObject clone = Instantiate(bulletPrefab) as GameObject;　//GameObjectの変数をbulletPrefabから作る

            clone.transform.position = new Vector3(x, y + 0.08f, 0); //cloneの座標を
        }
    }
}
