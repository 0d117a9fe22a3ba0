/*
 * Tutorial soldier for the second lesson, with the first soldier's click cycle and direction1 as
 * its marker. It only responds once SwordLearn reports the first target hit. Update turns Step 3
 * into 4 and spawns its touch prompt, the first release sets Step 5, and Stop sets Step 6 after
 * 0.5 s. If SwordLearn1's target survives, the soldier returns to (-1.5, -0.8) for another try.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueSodlierLearn1 : MonoBehaviour
{
    public static BlueSodlierLearn1 instance;
    private float MoveX;
    private float MoveY;
    public Transform Self;
    public Transform Spawn;
    public Transform TouchSpawn1;

    public GameObject stick;
    public GameObject Touch;
    public bool Sodliermove;
    public int i;

    public float angle;
    public float moveTime = 0.5f;

    private  void Awake()
    {
        instance = this;
    }
    void Start()
    {
        Sodliermove = true;
        i = 0;
    }
    IEnumerator Stop()
    {
        yield return new WaitForSeconds( moveTime );
        Vector2 v = new Vector2(0f, 0f);
        this.GetComponent<Rigidbody2D>().velocity = v;
        Learn.instance.Step = 6;
    }
    void OnMouseDown()
    {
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
        // Both gates must hold, so clicks before the first lesson is passed do nothing.
        if (Sodliermove == true &&SwordLearn.instance.hurt == true)
        {
            if (i == 0)
            {
                Learn.instance.Step = 5;
                Instantiate(stick, Spawn.position, Spawn.rotation);
                i++;

            }
            if (i == 2)
            {
                this.GetComponent<AudioSource>().Play();
                Vector2 v = new Vector2(-MoveX, -MoveY);
                this.GetComponent<Rigidbody2D>().velocity = v * 20f;
                if (direction1.instance.i > 0)
                {
                    transform.Rotate(0, 0, angle);
                }
                if (direction1.instance.i < 0)
                {
                    transform.Rotate(0, 0, -angle);
                }
                Sodliermove = false;
                // Setting -1 makes direction1 destroy itself and lets the next press step to 0.
                i = -1;

                StartCoroutine(Stop());
            }
        }
    }
    void Update()
    {
        // Moving Step to 4 in the same block makes the prompt spawn only once.
        if(Learn.instance.Step ==3)
        {
            Instantiate(Touch, TouchSpawn1.position, TouchSpawn1.rotation);
            Learn.instance.Step = 4;
        }
        if (Learn.instance.Step == 6 && SwordLearn1.instance.hurt == false&& Sodliermove ==false)
        {
            transform.position = new Vector2(-1.5f, -0.8f);
            transform.rotation = Quaternion.Euler(0, 0, 0);
            Sodliermove = true;

        }
        if (i == 1)
        {
            angle = Quaternion.Angle(this.transform.rotation, direction1.instance.Direction.rotation);
            MoveX = this.transform.position.x - direction1.instance.Direction.position.x;
            MoveY = this.transform.position.y - direction1.instance.Direction.position.y;
        }
    }
}
