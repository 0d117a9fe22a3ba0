/*
 * Runs the red assassin's turn with the step counter i. A release at 0 spawns the aiming stick and
 * moves to 1, where Update tracks the offset and angle to RedAssasiondirection's marker. A press
 * then takes i to 2, and the release dashes toward the marker, spends one Redround move and sets i
 * to -1. Stop ends the dash after moveTime, and Next decides after 0.6 s whether blue takes over.
 */
using System;
using System.Collections;
using UnityEngine;

public class RedAssasion : MonoBehaviour
{
	private void Awake()
	{
		RedAssasion.instance = this;
	}

	private void Start()
	{
		this.anim = base.GetComponent<Animator>();
		this.Sodliermove = true;
		this.i = 0;
		this.move = false;
	}

	private IEnumerator Stop()
	{
		yield return new WaitForSeconds(this.moveTime);
		base.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
		RedAssasionSword.instance.hurt = false;
	}

	private void OnMouseDown()
	{
		if (game.instance.red)
		{
			// A press at -1 goes only to 0, so the next release lands in the stick branch, while a
			// press at 1 goes to 2 for the dash.
			if (this.i == -1)
			{
				this.i++;
			}
			if (this.i == 1)
			{
				this.i++;
			}
		}
	}

	private void OnMouseUp()
	{
		if (game.instance.red && game.instance.Redround > 0f && this.Sodliermove)
		{
			if (this.i == 0 && !game.instance.Choose)
			{
				this.move = false;
				UnityEngine.Object.Instantiate<GameObject>(this.stick, this.Spawn.position, this.Spawn.rotation);
				this.i++;
				game.instance.Choose = true;
			}
			if (this.i == 2)
			{
				base.GetComponent<AudioSource>().Play();
				this.anim.SetBool("attack", false);
				// Velocity is twenty times the marker-minus-self offset. For example, an offset of
				// (0.5, -1) gives (-10, 20) for 0.58 s.
				base.GetComponent<Rigidbody2D>().velocity = new Vector2(-this.MoveX, -this.MoveY) * 20f;
				// The marker's swing direction sets the sign of the turn, because the unsigned
				// angle cannot.
				if (!RedAssasiondirection.instance.romate)
				{
					base.transform.Rotate(0f, 0f, this.angle);
				}
				if (RedAssasiondirection.instance.romate)
				{
					base.transform.Rotate(0f, 0f, -this.angle);
				}
				this.move = true;
				// Each dash arms the sword, so the move a kill gives back can hurt too; Stop disarms it.
				RedAssasionSword.instance.hurt = true;
				base.StartCoroutine(this.Stop());
				this.i = -1;
				// Next starts before Redround drops, but its 0.6 s wait means it reads the lowered
				// count, and Stop's 0.58 s runs out just before it.
				base.StartCoroutine(this.Next());
				game.instance.Redround -= 1f;
				this.Sodliermove = false;
				game.instance.Choose = false;
			}
		}
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.gameObject.tag == "wall" || collision.gameObject.tag == "BlueShield")
		{
			base.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
		}
		if (collision.gameObject.tag == "river")
		{
			UnityEngine.Object.Instantiate<GameObject>(game.instance.explosion, base.transform.position, base.transform.rotation);
			UnityEngine.Object.Destroy(base.gameObject);
			game.instance.RedCount--;
			// Once this piece is counted out, the turn passes to blue if no moves remain, or if
			// one remains with a single red piece left.
			if (game.instance.Redround == 0f || (game.instance.Redround == 1f && game.instance.RedCount == 1f))
			{
				game.instance.red = false;
				game.instance.blue = true;
				game.instance.RedEnd = true;
				game.instance.BlueEnd = false;
			}
		}
	}

	private IEnumerator Next()
	{
		yield return new WaitForSeconds(0.6f);
		// Blue takes over when no moves remain, when one remains and RedCount is 1, or when one
		// remains, this piece still has its move and RedCount is 2.
		if (game.instance.Redround == 0f || (game.instance.Redround == 1f && game.instance.RedCount == 1f) || (game.instance.Redround == 1f && RedAssasion.instance.Sodliermove && game.instance.RedCount == 2f))
		{
			game.instance.red = false;
			game.instance.blue = true;
			game.instance.RedEnd = true;
			game.instance.BlueEnd = false;
		}
	}

	private void Update()
	{
		// RedEnd restores the move and Redround but leaves i alone, so i stays at -1 from the last
		// dash.
		if (game.instance.RedEnd)
		{
			this.Sodliermove = true;
			game.instance.Redround = 3f;
		}
		if (game.instance.red)
		{
			base.transform.position = new Vector3(Mathf.Clamp(base.transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(base.transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), -1f);
		}
		else
		{
			base.transform.position = new Vector3(Mathf.Clamp(base.transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(base.transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), 0f);
		}
		if (this.i == 1)
		{
			this.angle = Quaternion.Angle(base.transform.rotation, RedAssasiondirection.instance.Direction.rotation);
			this.MoveX = base.transform.position.x - RedAssasiondirection.instance.Direction.position.x;
			this.MoveY = base.transform.position.y - RedAssasiondirection.instance.Direction.position.y;
		}
	}

	private float MoveX;

	private float MoveY;

	public Transform Self;

	public static RedAssasion instance;

	public Transform Spawn;

	public GameObject stick;

	public bool move;

	public bool Sodliermove;

	public Animator anim;

	public float angle;

	public int i;

	public float moveTime = 0.58f;
}
