using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tutorial menu panel that slides vertically. It moves for 0.34 seconds at 1500 units per second,
/// about 510 units.
/// </summary>
public class LearnMenu : MonoBehaviour
{
    public static LearnMenu instance;
    public bool isMenu;
    public bool disMenu;
    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        isMenu = false;
        disMenu = false;
    }
    IEnumerator stop()
    {
        yield return new WaitForSeconds(0.34f);
        Vector2 v = new Vector2(0f, 0f);
        GetComponent<Rigidbody2D>().velocity = v;
        isMenu = false;
        disMenu = false;
    }

    // Update is called once per frame
    void Update()
    {
        // A request starts the slide and one stop coroutine, then clears, so no stop is left over
        // to cut the next slide short.
        if (isMenu == true)
        {
            Vector2 v = new Vector2(0, -1500f);
            GetComponent<Rigidbody2D>().velocity = v;
            StartCoroutine(stop());
            isMenu = false;
        }
        if (disMenu == true)
        {
            Vector2 v = new Vector2(0, 1500f);
            GetComponent<Rigidbody2D>().velocity = v;
            StartCoroutine(stop());
            disMenu = false;
        }
        // After the tutorial is finished, the panel is held at a fixed place and angle every
        // frame.
        if ( SwordLearn1.instance.hurt == true)
        {
            transform.position = new Vector2(550, 1320);
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
    }
}
