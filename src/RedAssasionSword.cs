/*
 * Resolves hits from RedAssasion's blade, and only on red's turn (game.instance.red). A touched
 * blue player is destroyed and BlueCount lowered. The blue rider loses one blood per contact. The
 * blue king loses one blood only while hurt is true. After a kill (a blue player, or the rider's
 * last blood) it sets RedAssasion's Sodliermove, clears its move and starts its attack animation.
 * Update sets hurt back to true whenever game.instance.RedEnd is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class RedAssasionSword : MonoBehaviour
{
    public GameObject explosion;
    public static RedAssasionSword instance;
    private void Awake()
    {
        instance = this;
    }
    public bool hurt;
    void Start()
    {
        hurt = true;
    }
    /// <summary>
    /// Waits 0.45 seconds, then sets hurt to true; OnTriggerEnter2D starts it after each kill.
    /// </summary>
    IEnumerator Hurt()
    {
        yield return new WaitForSeconds(0.45f);
        this.hurt = true;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
 
       // The tag picks the case, so one contact matches at most one of the three branches.
       if( game.instance.red&&collision.gameObject.tag == "BluePlayer")
        {  
            GetComponent<AudioSource>().Play();
            Instantiate(explosion, transform.position, transform.rotation);
            Destroy(collision.gameObject);
            game.instance.BlueCount--;
            // Sets RedAssasion's Sodliermove and clears its move once a target dies; the rider's
            // last-blood branch repeats these steps.
            RedAssasion.instance.Sodliermove = true;
            RedAssasion.instance.move = false;
            StartCoroutine(Hurt());
            RedAssasion.instance.anim.SetBool("attack",true);

        }
        if (game.instance.red && collision.gameObject.tag == "BlueRider")
        {
            GetComponent<AudioSource>().Play();
            // Blood is checked before it drops. At 2, the hit leaves 1 and marks ishurted. At 1,
            // the hit leaves 0 and runs the kill steps. Any other value only plays the sound.
            if (BlueRider.instance.blood==2)
            {
                BlueRider.instance.blood--;
                BlueRider.instance.anim.SetBool("attacked", true);
                BlueRider.instance.ishurted = true;
                Instantiate(explosion, transform.position, transform.rotation);
            }
            else if (BlueRider.instance.blood == 1)
            {
                BlueRider.instance.blood--;
                BlueRider.instance.anim.SetBool("attacked", true);
                Instantiate(explosion, transform.position, transform.rotation);
                RedAssasion.instance.Sodliermove = true;
                RedAssasion.instance.move = false;
                StartCoroutine(Hurt());
                RedAssasion.instance.anim.SetBool("attack", true);

            }
        }
        // Unlike the player and rider cases, the king takes damage only while hurt is true.
        if (game.instance.red && collision.gameObject.tag == "BlueKing"&&hurt)
        {
            GetComponent<AudioSource>().Play();
            BlueKing.instance.blood--;
            Instantiate(explosion, transform.position, transform.rotation);
            BlueKing.instance.anim.SetBool("attacked", true);
            BlueKing.instance.ishurted = true;
        }
    }
    private void Update()
    {
        if (game.instance.RedEnd)
        {
            this.hurt = true;

        }

    }
}
