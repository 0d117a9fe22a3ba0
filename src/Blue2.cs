/*
 * Runs a press/release cycle for the second blue shielder, kept in OnClick. A press from idle (-1)
 * gives 0, and releasing spawns BlueShielder2's stick at its Spawn and gives 1. The next press
 * arms a shot if the ball is held and turns the shielder, giving 2. Releasing then resets to -1
 * and plays the click sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class Blue2 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public static Blue2 instance;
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

        // A press from idle only reaches 0 here; the check for 1 below then fails, so firing
        // always needs a second press.
        if (OnClick == -1)
        {
            OnClick++;

        }
        if (OnClick == 1)
        {
            if (BlueShielder2.instance.Ball == true)
            {
                BlueShielder2.instance.shootBall = true;
            }
            OnClick++;
            // BlueShielder2's angle is unsigned, so romate decides between turning by +angle or
            // -angle.
            if (BlueSheilderdirection2.instance.romate == false)
            {
                Shielder.transform.Rotate(0, 0, BlueShielder2.instance.angle);

            }
            if (BlueSheilderdirection2.instance.romate == true)
            {
                Shielder.transform.Rotate(0, 0, -BlueShielder2.instance.angle);

            }

           

        }

    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (OnClick == 0)
        {
            Instantiate(BlueShielder2.instance.stick, BlueShielder2.instance.Spawn.position, BlueShielder2.instance.Spawn.rotation);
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
