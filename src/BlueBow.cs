/*
 * Controls the blue archer's arrow. Before release it swings around the archer at 80 degrees per
 * second while its draw sound plays; when BlueArcher's i becomes 2 it plays the release sound
 * once, arms itself, lights its trail and flies at 15 times the negated aim offset for 1 s. Armed
 * contacts with red units deal damage and end the arrow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueBow : MonoBehaviour {
	public GameObject explosion;
	public Transform Direction;
	public int i;
	static public BlueBow instance;
	bool romate;
	bool move;
	public TrailRenderer Trail;
	/// <summary>
	/// Lets the release clip start only once, since the i == 2 branch runs every frame.
	/// </summary>
	int BowSound = 1;
	/// <summary>
	/// Contacts do nothing until release sets this.
	/// </summary>
	public bool hurt;
    public bool Riderhurt;
    public bool Kinghurt;
	public AudioClip[] audios;
	void Awake()
    {
		instance = this;
    }
	void Start () {
		GetComponent<AudioSource>().clip = audios [0];
		GetComponent<AudioSource>().Play ();
		Trail.enabled = false;
		romate = true;
		move = false;
        Riderhurt = false;
        Kinghurt = false;
    }
	void OnTriggerEnter2D(Collider2D collision)
    {
		// Each damaging hit also counts up the archer's BowSound and destroys the arrow.
		if (hurt == true) {
				if (game.instance.blue && collision.gameObject.tag == "RedPlayer") {
					BlueArcher.instance.BowSound++;
                Instantiate (explosion,transform.position,transform.rotation);
					Destroy (collision.gameObject);
					Destroy (gameObject);
					game.instance.RedCount--;
				}
			if (game.instance.blue && collision.gameObject.tag == "RedRider") {
					BlueArcher.instance.BowSound++;
					RedRider.instance.blood--; 
					Destroy (gameObject);
					RedRider.instance.anim.SetBool ("attacked", true);
					RedRider.instance.ishurted = true;
				Instantiate (explosion, transform.position, transform.rotation);
				}
			if (game.instance.blue && collision.gameObject.tag == "RedKing") {
					BlueArcher.instance.BowSound++;
					RedKing.instance.blood--;
					Destroy (gameObject);
                Instantiate (explosion,transform.position,transform.rotation);
                RedKing.instance.anim.SetBool ("attacked", true);
					RedKing.instance.ishurted = true;
				}
			// A RedShield stops the arrow without damage.
			if (game.instance.blue && collision.gameObject.tag == "RedShield") {
					Destroy (gameObject);
				Instantiate (explosion, transform.position, transform.rotation);
				}
			}
	}
	/// <summary>
	/// Marks the archer's shot spent 1.1 s later, after the arrow's 1 s lifetime; a fired arrow runs it
	/// on the archer, as the arrow is gone by then.
	/// </summary>
	IEnumerator I()
    {
		yield return new WaitForSeconds(1.1f);
		BlueArcher.instance.i = -1;
	}
	void Update () {

		// A spent archer clears any arrow left over.
		if(BlueArcher.instance.i == -1)
		{
			Destroy (gameObject);
			BlueArcher.instance.ArcherShoot = false;
			StartCoroutine (I ());
		}
		// Example: MoveX 0 and MoveY 2 give a velocity of (0, -30).
		if(BlueArcher.instance.i == 2)
			{
			BlueArcher.instance.ArcherShoot = false;
			if (BowSound == 1) {
				BowSound--;
				GetComponent<AudioSource>().clip = audios [1];
				GetComponent<AudioSource>().Play ();

			}
			hurt = true;
			BlueArcher.instance.StartCoroutine (I ());
				Trail.enabled = true;
				Destroy (gameObject, 1f);
				move = true;
				Vector2 target = new Vector2 (-BlueArcher.instance.MoveX, -BlueArcher.instance.MoveY);
				GetComponent<Rigidbody2D> ().velocity = target* 15f;
			}

						if (move == false) {
		// Past 45 degrees the swing reverses; the sign of i picks which way.
		if (BlueArcher.instance.angle > 45f && i < 0) {
			romate = true;
		}
		if (romate == true) {
			transform.RotateAround (BlueArcher.instance.Self.position, Vector3.forward, 80 * Time.deltaTime);
			i++;
		}
		if (BlueArcher.instance.angle > 45f && i > 0) {
			romate = false;
		}
		if (romate == false) {
			i--;
			transform.RotateAround (BlueArcher.instance.Self.position, Vector3.back, 80 * Time.deltaTime);
		}
	}
}
}
