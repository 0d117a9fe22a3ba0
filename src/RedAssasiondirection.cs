/*
 * Spins this aiming object around RedAssasion's Self position at 100 degrees per second, every
 * frame. It destroys itself and clears RedAssasion's move once that unit's i becomes 2 or -1.
 * romate turns true above an angle of 179 and false below 1.
 */
using UnityEngine;

public class RedAssasiondirection : MonoBehaviour
{
    public Transform Direction;
    public bool romate;
    public static RedAssasiondirection instance;
    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {

        romate = false;
    }
    void Update()
    {

        transform.RotateAround(RedAssasion.instance.Self.position, Vector3.forward, 100 * Time.deltaTime);
        if (RedAssasion.instance.i == 2 || RedAssasion.instance.i == -1)
        {
            Destroy(this.gameObject);
            RedAssasion.instance.move = false;
        }
        if (RedAssasion.instance.angle > 179)
        {
            romate = true;
        }
        if (RedAssasion.instance.angle < 1)
        {
            romate = false;
        }
    }
}
