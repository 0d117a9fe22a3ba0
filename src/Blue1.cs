/*
 * Drives the first blue shielder through an aim-then-fire cycle stored in OnClick. It is -1 when
 * idle and 0 after a press. Releasing spawns the direction stick and sets 1, the second press
 * fires and sets 2, and that release resets to -1. BlueShielder1 and BlueSheilderdirection1 poll
 * OnClick every frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class Blue1 : MonoBehaviour ,IPointerDownHandler,IPointerUpHandler
{
    public static Blue1 instance;
    public GameObject Shielder;
    public int OnClick;
    void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        OnClick = -1;
        Input.multiTouchEnabled = true;
       

    }
    public void OnPointerDown(PointerEventData eventData)
    {  //每个按钮都用这个函数
      
        if (OnClick == -1)
        {
            OnClick++;

        }
        if (OnClick == 1)
        {
            if (BlueShielder1.instance.Ball == true) {
                BlueShielder1.instance.shootBall = true;
            }
            OnClick++;
            
         
            // Quaternion.Angle has no sign (0 to 180), so romate picks which way the shielder
            // turns.
            if (BlueSheilderdirection1.instance.romate == false) {
                Shielder.transform.Rotate(0, 0, BlueShielder1.instance.angle);

            }
            if (BlueSheilderdirection1.instance.romate == true)
            {
                Shielder.transform.Rotate(0, 0, -BlueShielder1.instance.angle);

            }
           
         

        }
       

    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (OnClick == 0)
        {
            Instantiate(BlueShielder1.instance.stick, BlueShielder1.instance.Spawn.position,BlueShielder1.instance.Spawn.rotation);
            OnClick++;
        }
       // After a release turns 0 into 1 above, this test fails, so one release never also resets
       // the cycle.
       if (OnClick == 2)
        {
            OnClick = -1;
            GetComponent<AudioSource>().Play();
        }
    }
    // Update is called once per frame
    void Update()
    {
    }
}
