/*
 * Aim marker for RedShielder1: each frame it is parented to the shielder's Spawn and orbits its
 * Self at 140 degrees a second, and it is destroyed when Red1's OnClick reaches 2 or -1.
 */
using UnityEngine;

public class RedShielderdirection1 : MonoBehaviour
{
    
    public Transform Direction;
    public static RedShielderdirection1 instance;
    public bool romate;

    void Awake()
    {
        instance = this;
    }
    
    void Start()
    {
        romate = false;
    }

    void Update()
    {
        transform.parent = RedShielder1.instance.Spawn.transform;
        transform.RotateAround(RedShielder1.instance.Self.position,Vector3.forward, 140f*Time.deltaTime);
        if(Red1.instance.OnClick == 2 ||Red1.instance.OnClick == -1)
        {
            Destroy(this.gameObject);
        }
        // romate latches: true above 178, false below 2, unchanged in between.
        if (RedShielder1.instance.angle > 178f)
        {
            romate = true;
        }
        if( RedShielder1.instance.angle<2f)
        {
            romate = false;
        }
    }
}
