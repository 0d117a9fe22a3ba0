/*
 * Aim marker for RedShielder2: each frame it is parented to the shielder's Spawn and orbits its
 * Self at 140 degrees a second, and it is destroyed when Red2's OnClick reaches 2 or -1.
 */
using UnityEngine;

public class RedShielderdirection2 : MonoBehaviour
{
    public Transform Direction;
    public static RedShielderdirection2 instance;
    public bool romate;

     void  Awake()
    {
     instance = this;
    }
    void Start()
    {
        romate = false;
    }

    // Update is called once per frame
    void Update()
    {
        transform.parent = RedShielder2.instance.Spawn.transform;
        transform.RotateAround(RedShielder2.instance.Self.position, Vector3.forward, 140f * Time.deltaTime);
        if (Red2.instance.OnClick == 2 || Red2.instance.OnClick == -1)
        {
            Destroy(this.gameObject);
        }
        // romate latches: true above 178, false below 2, unchanged in between.
        if (RedShielder2.instance.angle > 178f)
        {
            romate = true;
        }
        if (RedShielder2.instance.angle < 2f)
        {
            romate = false;
        }
    }
}
