/*
 * Swings the aiming stick around the first blue shielder at 140 degrees per second, and removes it
 * once Blue1's OnClick is 2 or -1. The romate flag turns true above 178 degrees and false below 2,
 * and in between it keeps its last value; Blue1 reads it to choose the turn direction.
 */
using UnityEngine;

public class BlueSheilderdirection1 : MonoBehaviour
{
    public Transform Direction;
    public bool romate;
    public static BlueSheilderdirection1 instance;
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
        transform.parent = BlueShielder1.instance.Spawn.transform;
        transform.RotateAround(BlueShielder1.instance.Self.position, Vector3.forward, 140 * Time.deltaTime);
        if (Blue1.instance.OnClick == 2 || Blue1.instance.OnClick == -1)
        {
            Destroy(gameObject);
        }
        if (BlueShielder1.instance.angle > 178) {
            romate = true;

        }
        if (BlueShielder1.instance.angle < 2)
        {
            romate = false;

        }

    }
}
