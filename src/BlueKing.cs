/*
 * Drives the blue king through the same click-aim-release move as the other blue units, launching
 * toward BlueKingdirection's pointer at 10 times the offset and stopping after 0.5 s. It starts
 * with 3 blood, and lost blood removes its heart objects one by one. Its death, or a fall into the
 * river, sets game's RedWin. Next may pass the turn to red 0.6 s after a move.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueKing : MonoBehaviour {
	public GameObject stick;
	static public BlueKing instance;
	public Transform Self;
	float MoveX;
	float MoveY;
	public Transform Spawn;
	public float angle;
	public bool move;
	public bool Sodliermove;
	public int blood;
	public GameObject heart;
	public GameObject heart1;
	public Animator anim;
	float moveTime = 0.5f;
    /// <summary>
    /// Set from outside; the next Update clears the choose animation and resets the flag.
    /// </summary>
    public bool ClickGround;
    public bool ishurted;
	public int i;
	void Awake()
    {
		instance = this;
    }
	void Start () {
        ClickGround = false;
        blood = 3;
		Sodliermove = true;
		i = 0;
		move = false;
		anim = GetComponent<Animator> ();
	}
	IEnumerator Stop(){
		yield return new WaitForSeconds(moveTime);
		Vector2 target = new Vector2 (0, 0);
		GetComponent<Rigidbody2D> ().velocity = target;
	}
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
			// Choose keeps other units from aiming while this one does.
			if (i == 0 && game.instance.Choose == false) {
				anim.SetBool ("choose", true);
				move = false;
				Instantiate (stick, Spawn.position, Spawn.rotation);
				i++;
				game.instance.Choose = true;
			}
			if (i == 2) {
				GetComponent<AudioSource> ().Play ();
				anim.SetBool ("choose", false);
				// Offset (1,2) gives velocity (-10,-20), half the factor of 20 used by the rider
				// and the assassin.
				Vector2 target = new Vector2 (-MoveX, -MoveY);
				GetComponent<Rigidbody2D> ().velocity = target * 10f;
				// The sign of the pointer's i sets the turn; at 0 the king does not turn.
				if(BlueKingdirection.instance.i > 0)
				{
				transform.Rotate (0, 0, angle);
				}
				if(BlueKingdirection.instance.i < 0)
				{
				transform.Rotate (0, 0, -angle);
				}
				move = true;
				game.instance.Blueround--;
				Sodliermove = false;
				i = -1;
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
			game.instance.RedWin = true;
		}
    }
	IEnumerator Next()
    {
		yield return new WaitForSeconds(0.6f);
		// Passes the turn with no moves left, with 2 left and one unit, or with 1 left and one or
		// two units while the assassin can still move.
		if (game.instance.Blueround == 0 || (game.instance.Blueround == 2 && game.instance.BlueCount == 1)
			|| (game.instance.Blueround == 1 && game.instance.BlueCount == 2 && BlueAssasion.instance.Sodliermove == true) ||
		(game.instance.Blueround == 1 && game.instance.BlueCount == 1 && BlueAssasion.instance.Sodliermove == true)) {
			game.instance.blue = false;
			game.instance.red = true;
			game.instance.BlueEnd = true;
			game.instance.RedEnd = false;
		}
    }
    public IEnumerator Idle()
    {
        yield return new WaitForSeconds(1f);
        anim.SetBool("attacked", false);
        ishurted = false;
    }
    void Update () {
            if (ClickGround)
            {
               anim.SetBool("choose", false);
			   ClickGround = false;
            }
            // Idle clears the hurt animation 1 s later.
            if (ishurted)
            {
                StartCoroutine(Idle());
            }
		// Blood 2 removes heart1 and blood 1 removes heart, so the shown hearts follow the hits
		// left.
		if (blood == 1) {
			Destroy (heart);
		}
		if (blood == 2) {
			Destroy (heart1);
		}
		if (blood == 0) {
			Instantiate (game.instance.explosion, transform.position, transform.rotation);
			Destroy (gameObject);
			game.instance.BlueCount--;
			game.instance.RedWin = true;
		}
		if (game.instance.BlueEnd == true) {
			Sodliermove = true;
			game.instance.Blueround = 3;
		}
		if (game.instance.blue) {
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -game.instance.MoveX, game.instance.MoveX),Mathf.Clamp(transform.position.y,(game.instance.MoveY - 18.4f),game.instance.MoveY),-1);
		} else {
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -game.instance.MoveX, game.instance.MoveX),Mathf.Clamp(transform.position.y,(game.instance.MoveY - 18.4f),game.instance.MoveY), 0);
		}
		// While aiming, angle and offset are refreshed every frame for the launch.
		if (i == 1) {
			angle = Quaternion.Angle (transform.rotation,BlueKingdirection.instance.Direction.rotation);
			MoveX = transform.position.x - BlueKingdirection.instance.Direction.position.x;
			MoveY = transform.position.y - BlueKingdirection.instance.Direction.position.y;
		}
	}
}
