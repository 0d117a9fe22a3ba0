/*
 * Drives the second red shielder through an aim-then-fire cycle in OnClick. It is -1 when idle and
 * 0 after a press. Releasing spawns RedShielder2's stick and sets 1, and the second press arms a
 * shot if the ball is held, turns the shielder and sets 2. Releasing resets to -1 with a click
 * sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class Red2 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public static Red2 instance;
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
            if (RedShielder2.instance.Ball == true)
            {
                RedShielder2.instance.shootBall = true;
            }
            OnClick++;
            // The angle has no sign, so romate chooses between +angle and -angle.
            if (RedShielderdirection2.instance.romate == false)
            {
                Shielder.transform.Rotate(0, 0, RedShielder2.instance.angle);

            }
            if (RedShielderdirection2.instance.romate == true)
            {
                Shielder.transform.Rotate(0, 0, -RedShielder2.instance.angle);

            }

           

        }

    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (OnClick == 0)
        {
            Instantiate(RedShielder2.instance.stick, RedShielder2.instance.Spawn.position, RedShielder2.instance.Spawn.rotation);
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
