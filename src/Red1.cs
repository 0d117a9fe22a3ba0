/*
 * Drives the first red shielder through an aim-then-fire cycle in OnClick. It is -1 when idle and
 * 0 after a press. Releasing spawns RedShielder1's stick and sets 1, and the second press arms a
 * shot if the ball is held, turns the shielder and sets 2. Releasing then resets to -1 with a
 * click sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class Red1 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public static Red1 instance;
    public GameObject Shielder;
    public int OnClick;
    void Awake()
    {
      instance = this;
    }
      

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
            if (RedShielder1.instance.Ball == true)
            {
                RedShielder1.instance.shootBall = true;
            }
            OnClick++;
            // RedShielder1's angle is unsigned, so romate supplies the sign of the turn.
            if (RedShielderdirection1.instance.romate == false)
            {
                Shielder.transform.Rotate(0, 0, RedShielder1.instance.angle);

            }
            if (RedShielderdirection1.instance.romate == true)
            {
                Shielder.transform.Rotate(0, 0, -RedShielder1.instance.angle);

            }



        }

    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (OnClick == 0)
        {
            Instantiate(RedShielder1.instance.stick, RedShielder1.instance.Spawn.position, RedShielder1.instance.Spawn.rotation);
            OnClick++;
        }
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
