/*
 * Swings the rider's aiming marker around RedRider's Self position at 100 degrees per second, and
 * destroys it once RedRider's i is 2 or -1. i counts forward frames up and backward frames down.
 * The swing flips when RedRider's angle exceeds 100, and the sign of i decides which way the rider
 * turns.
 */
using UnityEngine;

public class RedRiderdirection : MonoBehaviour
{
    public Transform Direction;
    private bool romate;
    public static RedRiderdirection instance;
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
        if (RedRider.instance.i == 2||RedRider.instance.i==-1)
        {
            Destroy(this.gameObject);
            RedRider.instance.move = false;
        }
        if (RedRider.instance.angle > 100 && i < 0)
        {
            romate = true;
        }
        if (romate)
        {
            transform.RotateAround(RedRider.instance.Self.position, Vector3.forward, 100 * Time.deltaTime);
            i++;
        }
        if (RedRider.instance.angle > 100 && i > 0)
        {
            romate = false;
        }
        if (!romate)
        {
            i--;
            transform.RotateAround(RedRider.instance.Self.position, Vector3.back, 100 * Time.deltaTime);
        }
    }
}
