/*
 * Drives the blue rider through the click-aim-release move, launching toward BlueRiderdirection's
 * pointer at 20 times the offset. Stop zeroes velocity and disarms BlueRiderSword after moveTime,
 * 0.7 s unless set in the Inspector. It has 2 blood and one heart object and is removed at 0. Next
 * handles the turn hand-over as for the other blue units, and walls and red shields halt the
 * rider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueRider : MonoBehaviour {
	public GameObject stick;
	static public BlueRider instance;
	public Transform Self;
	float MoveX;
	float MoveY;
	public Transform Spawn;
	public float angle;
	public bool move;
	public bool Sodliermove;
	public int blood;
	public GameObject heart;
	public Animator anim;
	public bool ishurted;
    public bool ClickGround;
    public float moveTime = 0.7f;
	public int i;
	void Awake()
    {
		instance = this;
    }
	void Start () {
        ClickGround = false;
        blood = 2;
		Sodliermove = true;
		i = 0;
		move = false;
		anim = GetComponent<Animator> ();
	}
	/// <summary>
	/// Disarming here leaves only the dash itself able to wound red riders and kings.
	/// </summary>
	IEnumerator Stop(){
		yield return new WaitForSeconds(moveTime);
		Vector2 target = new Vector2 (0, 0);
		GetComponent<Rigidbody2D> ().velocity = target;
		BlueRiderSword.instance.hurt = false;
	}
	/// <summary>
	/// A press steps -1 to 0 and 1 to 2, never both at once.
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
			// The first release while nothing is chosen shows the pointer and takes the shared
			// Choose lock.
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
				// Offset (1,2) gives velocity (-20,-40).
				Vector2 target = new Vector2 (-MoveX, -MoveY);
				GetComponent<Rigidbody2D> ().velocity = target * 20f;
				if(BlueRiderdirection.instance.i > 0)
				{
				transform.Rotate (0, 0, angle);
				}
				// A pointer i of 0 leaves the rider unturned.
				if(BlueRiderdirection.instance.i < 0)
				{
				transform.Rotate (0, 0, -angle);
				}
				move = true;
				// Each launch spends one of blue's rounds; Sodliermove false blocks a second move
				// until BlueEnd.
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
    }
	IEnumerator Next()
    {
		yield return new WaitForSeconds(0.6f);
		// At 0.6 s, ends blue's turn by the same rounds, unit count and assassin rules as the
		// king's Next.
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
        if (ishurted)
            {
                StartCoroutine(Idle());
            }
		if (blood == 1) {
			Destroy (heart);
		}
		// Death lowers BlueCount but, unlike the king's, does not end the game.
		if (blood == 0) {
			Instantiate (game.instance.explosion, transform.position, transform.rotation);
			Destroy (gameObject);
			game.instance.BlueCount--;
		}
		// While BlueEnd is set, each frame refreshes the move and sets three rounds.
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
			angle = Quaternion.Angle (transform.rotation,BlueRiderdirection.instance.Direction.rotation);
			MoveX = transform.position.x - BlueRiderdirection.instance.Direction.position.x;
			MoveY = transform.position.y - BlueRiderdirection.instance.Direction.position.y;
		}
	}
}
