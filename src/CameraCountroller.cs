/*
 * Each frame the camera moves to follow the player, 0.2 units higher, and keeps its own z depth.
 */
using UnityEngine;

public class CameraCountroller : MonoBehaviour
{
    GameObject player;

    void Start()
    {
        player = GameObject.Find("Unitychan_Hundgun1_1");
    }

    void Update()
    {
        Vector3 playerPosition = player.transform.position;
        transform.position = new Vector3(playerPosition.x, playerPosition.y + 0.2f, transform.position.z);
    }
}
