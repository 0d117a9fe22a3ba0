/*
 * Handles the blue assassin's blade hits on blue's turn. Killing a RedPlayer, or landing the last
 * hit on a RedRider, lets the assassin move again and re-arms the blade 0.45 s later; RedKing hits
 * count only while hurt is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueAssasionSword : MonoBehaviour {
	static public BlueAssasionSword instance;
    public GameObject explosion;
    public bool hurt;
    void Awake()
    {
        instance = this;
    }
	void Start () {
       
        hurt = true;
	}
    /// <summary>
    /// For a kill made during a dash this lands after that dash's Stop at 0.4 s, leaving the blade
    /// armed for the extra move.
    /// </summary>
    IEnumerator Hurt()
    {
        yield return new WaitForSeconds(0.45f);
        hurt = true;
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
			if (game.instance.blue && collision.gameObject.tag == "RedPlayer") {

            GetComponent<AudioSource>().Play();
            Instantiate (explosion,transform.position,transform.rotation);
				Destroy (collision.gameObject);
				game.instance.RedCount--;
            BlueAssasion.instance.Sodliermove = true;
            BlueAssasion.instance.move = false;
            StartCoroutine(Hurt());
            BlueAssasion.instance.anim.SetBool("attack", true);
        }
			if (game.instance.blue && collision.gameObject.tag == "RedRider") {
            GetComponent<AudioSource>().Play();
            // RedRider hits ignore hurt; at 2 blood a hit only wounds, at 1 it kills and grants
            // the extra move.
            if (RedRider.instance.blood == 2)
            {
                RedRider.instance.blood--;
                RedRider.instance.anim.SetBool("attacked", true);
                RedRider.instance.ishurted = true;
                Instantiate(explosion, transform.position, transform.rotation);
			}
            else if (RedRider.instance.blood == 1)
            {
                RedRider.instance.blood--;
                RedRider.instance.anim.SetBool("attacked", true);
                Instantiate(explosion, transform.position, transform.rotation);
                BlueAssasion.instance.Sodliermove = true;
                BlueAssasion.instance.move = false;
                StartCoroutine(Hurt());
                BlueAssasion.instance.anim.SetBool("attack", true);
            }
        }
			if (game.instance.blue && collision.gameObject.tag == "RedKing" && hurt == true) {
            GetComponent<AudioSource>().Play();
            RedKing.instance.blood--;
            Instantiate (explosion,transform.position,transform.rotation);
            RedKing.instance.anim.SetBool("attacked", true);
            RedKing.instance.ishurted = true;

        }
    }
	/// <summary>
	/// Turn end re-arms the blade for the next turn.
	/// </summary>
	void Update () {
        if (game.instance.BlueEnd == true)
        {
            hurt = true;
        }
    }
}
