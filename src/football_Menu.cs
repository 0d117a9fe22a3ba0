using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Football menu panel that slides sideways. isMenu and disMenu are one-shot requests.
/// </summary>
public class football_Menu : MonoBehaviour
{
    public static football_Menu instance;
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
    /// <summary>
    /// Stops the slide after 0.33 seconds. At 3000 units per second that is about 990 units of
    /// travel.
    /// </summary>
    IEnumerator stop()
    {
        yield return new WaitForSeconds(0.33f);
        Vector2 v = new Vector2(0f, 0f);
        GetComponent<Rigidbody2D>().velocity = v;
        isMenu = false;
        disMenu = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (isMenu == true)
        {
            Vector2 v = new Vector2(3000, 0f);
            GetComponent<Rigidbody2D>().velocity = v;
            // The request starts one stop coroutine and clears, so no stop is left over to cut
            // the next slide short.
            StartCoroutine(stop());
            isMenu = false;
        }
        if (disMenu == true)
        {
            Vector2 v = new Vector2(-3000, 0f);
            GetComponent<Rigidbody2D>().velocity = v;
            StartCoroutine(stop());
            disMenu = false;
        }
        // At the end of a match, or when time reaches 0, the panel is pinned at a fixed spot every
        // frame and overrides any sliding.
        if(FootBallGame.instance.BlueWin == true || FootBallGame.instance.RedWin == true|| FootBallGame.instance.time == 0)
        {
            transform.position = new Vector2(550, 1000);
        }
    }
}
