/*
 * Drives a blue assassin through a click-aim-release move on blue's turn: a first release spawns a
 * pointer and takes the shared Choose lock, Update reads the offset and angle to
 * BlueAssasiondirection's pointer while i is 1, and a press then release launches toward it at 20
 * times that offset, spending one Blueround and arming BlueAssasionSword. Stop ends the dash after
 * 0.4 s and Next, 0.6 s after launch, may hand the turn to red through game's flags. Falling in
 * the river destroys the unit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueAssasion : MonoBehaviour {
	public GameObject stick;
	static public BlueAssasion instance;
	public Transform Self;
	float MoveX;
	float MoveY;
	public Transform Spawn;
	public bool move;
	public bool Sodliermove;
	public Animator anim;
	public float angle;
	/// <summary>
	/// Click state: 0 idle, 1 aiming with the pointer out, 2 pressed again to fire, -1 already
	/// moved; the mouse handlers step it.
	/// </summary>
	public int i;
	float moveTime = 0.4f;
	void Awake()
    {
		instance = this;
    }
	void Start () {
		anim = GetComponent<Animator> ();
		Sodliermove = true;
		i = 0;
		move = false;
	}
	/// <summary>
	/// Ends the dash moveTime (0.4 s) after launch by zeroing velocity and disarming the sword.
	/// </summary>
	IEnumerator Stop(){
		yield return new WaitForSeconds(moveTime);
		Vector2 target = new Vector2 (0, 0);
		GetComponent<Rigidbody2D> ().velocity = target;
		BlueAssasionSword.instance.hurt = false;
	}
	/// <summary>
	/// Both ifs run in order, so a press takes -1 only to 0 and 1 only to 2.
	/// </summary>
	void OnMouseDown()
	{
		if (game.instance.blue) {
			if (i == -1) {
				i++;
			}
			if (i == 1) {
				i++;
			}
		}
	}
	void OnMouseUp()
	{
		if (game.instance.blue && game.instance.Blueround > 0 && Sodliermove == true) {
			// Choose is a shared lock: only one unit can hold an aiming pointer at a time.
			if (i == 0 && game.instance.Choose == false) {
				move = false;
				Instantiate (stick, Spawn.position, Spawn.rotation);
				i++;
				game.instance.Choose = true;
			}
			if (i == 2) {
				GetComponent<AudioSource> ().Play ();
				anim.SetBool ("attack", false);
				// Self minus pointer, negated, aims at the pointer: self (2,3) and pointer (1,1)
				// give (-1,-2), times 20 is (-20,-40).
				Vector2 target = new Vector2 (-MoveX, -MoveY);
				GetComponent<Rigidbody2D> ().velocity = target * 20f;
				if(BlueAssasiondirection.instance.romate == false)
				{
				transform.Rotate (0, 0, angle);
				}
				if(BlueAssasiondirection.instance.romate == true)
				{
				transform.Rotate (0, 0, -angle);
				}
				move = true;
				game.instance.Blueround--;
				Sodliermove = false;
				// -1 marks the move spent and makes the pointer destroy itself.
				i = -1;
				// Each dash arms the blade, so the move a kill gives back can hurt too; Stop disarms it.
				BlueAssasionSword.instance.hurt = true;
				StartCoroutine (Stop ());
				StartCoroutine (Next ());
				game.instance.Choose = false;
			}
		}

	}
	void OnTriggerEnter2D(Collider2D collision)
    {
		if (collision.gameObject.tag == "wall" || collision.gameObject.tag == "RedShield") {
			Vector2 target = new Vector2 (0, 0);
			GetComponent<Rigidbody2D> ().velocity = target;
		}
		if (collision.gameObject.tag == "river") {
			Instantiate (game.instance.explosion, transform.position, transform.rotation);
			Destroy (gameObject);
			game.instance.BlueCount--;
			// Losing this unit ends blue's turn at once when no moves remain, or when one move and
			// one unit are left.
			if (game.instance.Blueround == 0 || (game.instance.Blueround == 1 && game.instance.BlueCount == 1)) {
				game.instance.blue = false;
				game.instance.red = true;
				game.instance.RedEnd = false;
				game.instance.BlueEnd = true;
			}
		}
    }
	IEnumerator Next()
    {
		yield return new WaitForSeconds(0.6f);
		if (game.instance.Blueround == 0 || (game.instance.Blueround == 2 && game.instance.BlueCount == 1)
			|| (game.instance.Blueround == 1 && game.instance.BlueCount == 2 && instance.Sodliermove == true) ||
		(game.instance.Blueround == 1 && game.instance.BlueCount == 1 && instance.Sodliermove == true)) {
			game.instance.blue = false;
			game.instance.red = true;
			game.instance.BlueEnd = true;
			game.instance.RedEnd = false;
		}
    }
	void Update () {
		// While BlueEnd stays set, every frame restores the move and three rounds for blue.
		if (game.instance.BlueEnd == true) {
			Sodliermove = true;
			game.instance.Blueround = 3;
		}
		if (game.instance.blue) {
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -game.instance.MoveX, game.instance.MoveX),Mathf.Clamp(transform.position.y,(game.instance.MoveY - 18.4f),game.instance.MoveY),-1);
		} else {
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -game.instance.MoveX, game.instance.MoveX),Mathf.Clamp(transform.position.y,(game.instance.MoveY - 18.4f),game.instance.MoveY), 0);
		}
		if (i == 1) {
			angle = Quaternion.Angle (transform.rotation,BlueAssasiondirection.instance.Direction.rotation);
			MoveX = transform.position.x - BlueAssasiondirection.instance.Direction.position.x;
			MoveY = transform.position.y - BlueAssasiondirection.instance.Direction.position.y;
		}
	}
}
