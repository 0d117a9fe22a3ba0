/*
 * Swings the king's aiming marker around RedKing's Self position at 100 degrees per second, and
 * destroys it once RedKing's i becomes 2 or -1. i rises each forward frame and falls each backward
 * frame. The swing reverses when RedKing's angle passes 100, and RedKing reads the sign of i to
 * pick its turn direction.
 */
using UnityEngine;

public class RedKingdirection : MonoBehaviour
{
    public Transform Direction;
    private bool romate;
    public static RedKingdirection instance;
    public int i;
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        romate = true;
    }
    void Update()
    {
        if (RedKing.instance.i == 2||RedKing.instance.i==-1)
        {
            Destroy(this.gameObject);
            RedKing.instance.move = false;
        }
        if (RedKing.instance.angle > 100 && i < 0)
        {
            romate = true;
        }
        if (romate)
        {
            transform.RotateAround(RedKing.instance.Self.position, Vector3.forward, 100 * Time.deltaTime);
            i++;
        }
        if (RedKing.instance.angle > 100&&i>0)
        {
            romate = false;
        }
        if (!romate)
        {
            i--;
            transform.RotateAround(RedKing.instance.Self.position, Vector3.back, 100 * Time.deltaTime);
        }
    }
}
