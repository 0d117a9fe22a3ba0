/*
 * Tutorial soldier for the first lesson, driven by a release, press, release cycle of its click
 * stage i. The first release sets Learn's Step to 1 and spawns the aim stick; Update then follows
 * the direction marker, a press moves the stage to 2, and the next release launches the soldier
 * toward the marker. Stop ends the slide and sets Step 2, and if SwordLearn's target is still
 * unhit the soldier returns to its start for another try.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueSodlierLearn : MonoBehaviour
{
    public static BlueSodlierLearn instance;
    private float MoveX;
    private float MoveY;
    public Transform Self;
    public Transform Spawn;
    public Transform TouchSpawn;

    public GameObject stick;
    public GameObject Touch;
    public bool Sodliermove;
    public int i;
    
    public float angle;
    public float moveTime = 0.58f;
    private  void Awake()
    {
        instance = this;
    }
    void Start()
    {
        Instantiate(Touch, TouchSpawn.position, TouchSpawn.rotation);
        Sodliermove = true;
        i = 0;
    }
    IEnumerator Stop()
    {
        yield return new WaitForSeconds( moveTime );
        Vector2 v = new Vector2(0f, 0f);
        this.GetComponent<Rigidbody2D>().velocity = v;
        Learn.instance.Step = 2;
    }
    void OnMouseDown()
    {
        // Learn's floor click sets i to -1; a press here turns it to 0, so the next release starts
        // selection again.
        if (i == -1)
        {
            i++;
        }
        if (i == 1)
        {
            i++;
        }
    }
    private void OnMouseUp()
    {
        if (Sodliermove == true)
        {
            if (i == 0)
            {
                Learn.instance.Step = 1;
                Instantiate(stick, Spawn.position, Spawn.rotation);
                i++;

            }
            if (i == 2)
            {
                this.GetComponent<AudioSource>().Play();
                // Velocity is marker minus soldier, times 20, for 0.58 s: a marker 0.5 units up
                // gives (0, 10), about 5.8 units of travel.
                Vector2 v = new Vector2(-MoveX, -MoveY);
                this.GetComponent<Rigidbody2D>().velocity = v * 20f;
                if (direction.instance.i > 0)
                {
                    transform.Rotate(0, 0, angle);
                }
                if (direction.instance.i < 0)
                {
                    transform.Rotate(0, 0, -angle);
                }
                Sodliermove = false;
                i = -1;

                StartCoroutine(Stop());
            }
        }
    }
    void Update()
    {
        // A miss: once Step is 2 and the target survived, the soldier goes back to (0, -2.7),
        // upright, and may launch again.
        if(Learn.instance.Step == 2 && SwordLearn.instance.hurt == false &&Sodliermove ==false)
        {
            transform.position = new Vector2(0, -2.7f);
            transform.rotation = Quaternion.Euler(0, 0, 0);
            Sodliermove = true;
        }
        if (i == 1)
        {
            angle = Quaternion.Angle(this.transform.rotation, direction.instance.Direction.rotation);
            MoveX = this.transform.position.x - direction.instance.Direction.position.x;
            MoveY = this.transform.position.y - direction.instance.Direction.position.y;
        }
    }
}
