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
        // Update starts a new stop coroutine every frame until the flag clears. The first one to
        // finish ends the slide.
        if (isMenu == true)
        {
            Vector2 v = new Vector2(0, -1500f);
            GetComponent<Rigidbody2D>().velocity = v;
            StartCoroutine(stop());
        }
        if (disMenu == true)
        {
            Vector2 v = new Vector2(0, 1500f);
            GetComponent<Rigidbody2D>().velocity = v;
            StartCoroutine(stop());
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
