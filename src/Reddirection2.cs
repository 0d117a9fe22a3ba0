/*
 * Swings the aiming pointer back and forth around RedSodlier2's Self at 100 degrees per second,
 * reversing when the soldier's angle passes 100. It destroys itself once the soldier's i reaches 2
 * or -1.
 */
using UnityEngine;

public class Reddirection2 : MonoBehaviour
{
    public Transform Direction;
    /// <summary>
    /// Frames turned forward minus frames turned back; its sign tells the soldier which way to
    /// rotate at launch.
    /// </summary>
    public int i;
    bool romate;
    public static Reddirection2 instance;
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
        if(RedSodlier2.instance.i == 2|| RedSodlier2.instance.i == -1)
        {
            Destroy(gameObject);
            RedSodlier2.instance.move = false;
        }

        if (RedSodlier2.instance.angle > 100 && i < 0)
        {
            romate = true;
        }
        if (romate)
        {
            transform.RotateAround(RedSodlier2.instance.Self.position, Vector3.forward, 100 * Time.deltaTime);
            i++;
        }
        if (RedSodlier2.instance.angle > 100 && i > 0)
        {
            romate = false;
        }
        if (!romate)
        {
            i--;
            transform.RotateAround(RedSodlier2.instance.Self.position, Vector3.back, 100 * Time.deltaTime);
        }
    }
}
