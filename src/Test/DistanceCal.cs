/*
 * Every frame, stores the 2D distance from this object to the player; the Vector2 conversion drops
 * depth.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceCal : MonoBehaviour
{
    public Transform player;
    public float dis;

    void Update()
    {
        dis = Vector2.Distance(transform.position, player.position);
    }
}
