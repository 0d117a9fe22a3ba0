/*
 * Swings the shielder's aiming marker around RedShielder's Self position at 100 degrees per
 * second, and destroys it when RedShielder's i becomes 2 or -1, clearing move. i counts frames,
 * rising while swinging forward and falling while swinging back. The swing reverses when
 * RedShielder's angle passes 100, and the shielder reads the sign of i to pick its turn direction.
 */
using UnityEngine;

public class RedShielderdirection : MonoBehaviour
{
    public Transform Direction;
    private bool romate;
    public int i;
    public static RedShielderdirection instance;
    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        romate = true;
    }
    void Update()
    { 
        if (RedShielder.instance.i == 2 ||RedShielder.instance.i==-1)
        {
            Destroy(this.gameObject);
            RedShielder.instance.move = false;
        }
        if (RedShielder.instance.angle > 100 && i < 0)
        {
            romate = true;
        }
        if (romate)
        {
            transform.RotateAround(RedShielder.instance.Self.position, Vector3.forward, 100*Time.deltaTime);
            i++;
        }
        if (RedShielder.instance.angle > 100 && i > 0)
        {
            romate = false;
        }
        if (!romate)
        {
            i--;
            transform.RotateAround(RedShielder.instance.Self.position, Vector3.back, 100*Time.deltaTime);
        }
    }
}
