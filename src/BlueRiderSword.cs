/*
 * Deals the blue rider's blade hits on blue's turn: a RedPlayer is destroyed on any contact, while
 * RedRider and RedKing lose one blood only while hurt is true. BlueRider's Stop clears hurt after
 * the dash, and BlueEnd sets it again.
 */
using UnityEngine;

public class BlueRiderSword : MonoBehaviour {
	public GameObject explosion;
	static public BlueRiderSword instance;
	public bool hurt;
	void Awake()
    {
		instance = this;
    }
	void Start () {
		hurt = true;
	}
	void OnTriggerEnter2D(Collider2D collision)
    {
			if (game.instance.blue && collision.gameObject.tag == "RedPlayer") {
				GetComponent<AudioSource>().Play ();
			Instantiate (explosion,transform.position,transform.rotation);
				Destroy (collision.gameObject);
				game.instance.RedCount--;
			}
			// Unlike the assassin's blade, no hit here grants another move.
			if (game.instance.blue && collision.gameObject.tag == "RedRider" && hurt == true) {
				GetComponent<AudioSource>().Play ();
				RedRider.instance.blood--; 
            RedRider.instance.anim.SetBool ("attacked", true);
				RedRider.instance.ishurted = true;
				Instantiate (explosion,transform.position,transform.rotation);
			}
			if (game.instance.blue && collision.gameObject.tag == "RedKing" && hurt == true) {
				GetComponent<AudioSource>().Play ();
				RedKing.instance.blood--; 
            Instantiate (explosion,transform.position,transform.rotation);
            RedKing.instance.anim.SetBool ("attacked", true);
				RedKing.instance.ishurted = true;

			}
    }
	/// <summary>
	/// Re-arms the blade for the next turn.
	/// </summary>
	void Update () {
		if (game.instance.BlueEnd == true) {
			hurt = true;
		}
	}
}
