/*
 * Aim marker for the second tutorial soldier, sweeping back and forth around it at 100 degrees a
 * second. i counts frames of net forward sweep; the sweep turns back once the soldier's angle to
 * the marker passes 100 degrees, and the sign of i tells BlueSodlierLearn1 which way to turn at
 * launch.
 */
using UnityEngine;

public class direction1 : MonoBehaviour
{
    public static direction1 instance;
    public Transform Direction;
    public int i;
    private bool romate;

    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        romate = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Removed once the soldier confirms (2) or is cancelled or launched (-1).
        if (BlueSodlierLearn1.instance.i == 2 || BlueSodlierLearn1.instance.i == -1)
        {
            Destroy(this.gameObject);
        }
        if (BlueSodlierLearn1.instance.angle > 100f && i < 0)
        {
            romate = true;
        }
        if (romate == true)
        {
            transform.RotateAround(BlueSodlierLearn1.instance.Self.position, Vector3.forward, 100f * Time.deltaTime);
            i++;
        }
        if (BlueSodlierLearn1.instance.angle > 100f && i > 0)
        {
            romate = false;
        }
        if (romate == false)
        {
            i--;
            transform.RotateAround(BlueSodlierLearn1.instance.Self.position, Vector3.back, 100f * Time.deltaTime);
        }

    }
}
