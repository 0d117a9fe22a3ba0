/*
 * Runs the red archer's turn as a click-driven step counter i, which its option buttons and aiming
 * marker also read and change. From 0, a release opens the Move and Shoot options, and picking one
 * sets a mode and raises i to 1. At 1, Update measures the offset and angle to the marker. A
 * further press takes i to 2, and the release spends one Redround move. Next then decides after
 * 0.6 s whether blue takes the turn, and RedEnd resets the archer for red's next turn.
 */
using System;
using System.Collections;
using UnityEngine;

public class RedArcher : MonoBehaviour
{
	private void Awake()
	{
		RedArcher.instance = this;
	}

	private void Start()
	{
		this.Sodliermove = true;
		this.i = 0;
		this.move = false;
	}

	private IEnumerator Stop()
	{
		yield return new WaitForSeconds(this.moveTime);
		base.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
	}

	/// <summary>
	/// Both ifs run in order, so a press at -1 lands on 0 and stops there, and a press at 1 lands
	/// on 2. The release that follows acts on the new value.
	/// </summary>
	private void OnMouseDown()
	{
		if (game.instance.red)
		{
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
				UnityEngine.Object.Instantiate<GameObject>(this.Move, this.MoveSpawn.position, this.MoveSpawn.rotation);
				UnityEngine.Object.Instantiate<GameObject>(this.Shoot, this.ShootSpawn.position, this.ShootSpawn.rotation);
				game.instance.Choose = true;
			}
			if (this.i == 2)
			{
				if (this.ArcherMove)
				{
					base.GetComponent<AudioSource>().clip = this.audios[0];
					base.GetComponent<AudioSource>().Play();
					this.i = -1;
					// The stored offset points from the marker to the archer, so negating it heads
					// toward the marker. For example, an offset of (1, -2) gives a velocity of
					// (-20, 40) until Stop zeroes it after moveTime.
					base.GetComponent<Rigidbody2D>().velocity = new Vector2(-this.MoveX, -this.MoveY) * 20f;
					// Quaternion.Angle has no sign, so the sign of the marker's counter picks the
					// turn direction, and at exactly 0 the archer does not rotate.
					if (RedArcherdirection.instance.i > 0)
					{
						base.transform.Rotate(0f, 0f, this.angle);
					}
					if (RedArcherdirection.instance.i < 0)
					{
						base.transform.Rotate(0f, 0f, -this.angle);
					}
					base.StartCoroutine(this.Stop());
				}
				game.instance.Redround -= 1f;
				this.Sodliermove = false;
				this.ArcherMove = false;
				this.ArcherShoot = false;
				base.StartCoroutine(this.Next());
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
			// RedCount is lowered first, so the turn passes to blue when no moves remain, or when
			// one move remains and a single red piece is left.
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
		// Redround starts at 3, so if this move leaves 2 while RedCount is 1, the turn ends. With
		// 1 move left, it ends when RedCount is 1 or 2 and RedAssasion still has its move.
		if (game.instance.Redround == 0f || (game.instance.Redround == 2f && game.instance.RedCount == 1f) || (game.instance.Redround == 1f && game.instance.RedCount == 2f && RedAssasion.instance.Sodliermove) || (game.instance.Redround == 1f && game.instance.RedCount == 1f && RedAssasion.instance.Sodliermove))
		{
			game.instance.red = false;
			game.instance.blue = true;
			game.instance.RedEnd = true;
			game.instance.BlueEnd = false;
		}
	}

	private void Update()
	{
		// BowSound is a one-shot request, raised when RedBow's arrow hits, that plays the second
		// clip and counts back down to 0.
		if (this.BowSound == 1)
		{
			base.GetComponent<AudioSource>().clip = this.audios[1];
			base.GetComponent<AudioSource>().Play();
			this.BowSound--;
		}
		// i is reset to -1 rather than 0, so the next turn's first press brings it to 0 and the
		// release opens the options.
		if (game.instance.RedEnd)
		{
			this.i = -1;
		}
		if (game.instance.RedEnd)
		{
			this.Sodliermove = true;
			game.instance.Redround = 3f;
		}
		// Keeps the piece inside the board bounds held in game. Using z -1 on red's turn puts it
		// nearer the camera at z -14 than the resting z 0.
		if (game.instance.red)
		{
			base.transform.position = new Vector3(Mathf.Clamp(base.transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(base.transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), -1f);
		}
		else
		{
			base.transform.position = new Vector3(Mathf.Clamp(base.transform.position.x, -game.instance.MoveX, game.instance.MoveX), Mathf.Clamp(base.transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), 0f);
		}
		// The aim is only tracked in move mode at i 1, so after the press to 2 the release uses
		// the last measured values.
		if (this.ArcherMove && this.i == 1)
		{
			this.angle = Quaternion.Angle(base.transform.rotation, RedArcherdirection.instance.Direction.rotation);
			this.MoveX = base.transform.position.x - RedArcherdirection.instance.Direction.position.x;
			this.MoveY = base.transform.position.y - RedArcherdirection.instance.Direction.position.y;
		}
		if (this.ArcherShoot)
		{
			this.angle = Quaternion.Angle(base.transform.rotation, RedBow.instance.Direction.rotation);
			this.MoveX = base.transform.position.x - RedBow.instance.Direction.position.x;
			this.MoveY = base.transform.position.y - RedBow.instance.Direction.position.y;
		}
	}

	[HideInInspector]
	public float MoveX;

	[HideInInspector]
	public float MoveY;

	public Transform Self;

	public static RedArcher instance;

	public Transform Spawn;

	public Transform MoveSpawn;

	public Transform ShootSpawn;

	public GameObject Move;

	public GameObject Shoot;

	public GameObject stick;

	public GameObject Bow;

	public bool move;

	public bool Sodliermove;

	public bool ArcherShoot;

	public bool ArcherMove;

	public AudioClip[] audios;

	public int BowSound;

	public int i;

	public float angle;

	public float moveTime = 0.4f;
}
