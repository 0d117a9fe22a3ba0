/*
 * Swings the aiming stick around the second blue shielder at 140 degrees per second, and removes
 * it once Blue2's OnClick is 2 or -1. romate turns true above 178 degrees and false below 2, and
 * keeps its value in between; Blue2 reads it to choose the turn direction.
 */
using UnityEngine;

public class BlueSheilderdirection2 : MonoBehaviour
{
    public Transform Direction;
    public bool romate;
    public static BlueSheilderdirection2 instance;
    void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        
        romate = false;
    }
    
    // Update is called once per frame
    void Update()
    {
        transform.parent = BlueShielder2.instance.Spawn.transform;
        transform.RotateAround(BlueShielder2.instance.Self.position, Vector3.forward, 140 * Time.deltaTime);
        if (Blue2.instance.OnClick == 2 || Blue2.instance.OnClick == -1)
        {
            Destroy(gameObject);
        }
        if (BlueShielder2.instance.angle > 178)
        {
            romate = true;

        }
        if (BlueShielder2.instance.angle < 2)
        {
            romate = false;

        }

    }
}
