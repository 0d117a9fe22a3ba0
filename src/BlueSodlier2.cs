/*
 * Handles one blue piece's click, aim and launch cycle on blue's turn, with the int i as its
 * state. A release at 0 spawns the stick prefab and claims game.Choose. Update reads angle and
 * offset from Bluedirection2 while i is 1, and a press followed by a release sends the body toward
 * the aim point. After launch, Stop halts the body and clears BlueSword2's hurt flag, and Next may
 * hand the turn to red.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueSodlier2 : MonoBehaviour
{
		private float MoveX;
		private float MoveY;
		public Transform Self;
		public static BlueSodlier2 instance;
		public Transform Spawn;
		public GameObject stick;
		public float moveTime = 0.58f;
		public bool move;
		public bool Sodliermove;

		public float angle;
		public int i;
		private void Awake()
        {
			instance = this;
        }

        // Start is called before the first frame update
        void Start()
    {
			Sodliermove = true;
			i = 0;
			move = false;
    }

		IEnumerator Stop()
		{
			yield return new WaitForSeconds(moveTime);
			Vector2 velocity = new Vector2(0f,0f);
			GetComponent<Rigidbody2D>().velocity = velocity;
			// The paired sword stops hurting the red rider or king until game.BlueEnd sets hurt
			// again.
			BlueSword2.instance.hurt = false;
		}

		private void OnMouseDown()
		{
			if (game.instance.blue == true)
			{
				if (i == -1)
				{
					i++;
				}
				// This runs after the -1 step, so a press from -1 only reaches 0.
				if (i == 1)
				{
					i++;
				}
			}
		}
		private void OnMouseUp()
		{
			if (game.instance.blue == true && game.instance.Blueround > 0 && Sodliermove == true)
			{
				// game.Choose lets one piece at a time aim; it is freed again at launch.
				if (i == 0 && game.instance.Choose == false)
				{
					move = false;
					Instantiate(stick, Spawn.position, Spawn.rotation);
					i++;
					game.instance.Choose = true;
				}
				if (i == 2)
				{
					GetComponent<AudioSource>().Play();
					// The offset is the piece minus the aim point, so its negation aims at the
					// point: a piece at (0,1) with the aim at (0,3) gets velocity (0,40).
					Vector2 velocity = new Vector2(-MoveX, -MoveY);
					GetComponent<Rigidbody2D>().velocity = velocity * 20;
					if (Bluedirection2.instance.i > 0)
					{
						transform.Rotate(0, 0, angle);
					}
					if (Bluedirection2.instance.i < 0)
					{
						transform.Rotate(0, 0, -angle);
					}
					move = true;
					game.instance.Blueround--;
					Sodliermove = false;
					// i is reset at launch, so the next press only returns it to 0, and
					// Sodliermove blocks relaunching this turn.
					i = -1;
					StartCoroutine(Stop());
					StartCoroutine(Next());
					game.instance.Choose = false;
				}
			}
		}
		private void OnTriggerEnter2D(Collider2D collision)
		{
			if (collision.gameObject.tag == "wall" || collision.gameObject.tag == "RedShield")
			{
				Vector2 velocity = new Vector2(0, 0);
				GetComponent<Rigidbody2D>().velocity = velocity;
			}
			if (collision.gameObject.tag == "river")
			{
				Instantiate(game.instance.explosion, transform.position, transform.rotation);
				Destroy(this.gameObject);
				game.instance.BlueCount--;
				// After this loss, the turn passes to red in three cases: no moves left; two left
				// with one piece; or one left with one or two pieces while BlueAssasion's
				// Sodliermove is true.
				if (game.instance.Blueround == 0 || ((game.instance.Blueround == 2 && game.instance.BlueCount == 1) || ((game.instance.Blueround == 1 && game.instance.BlueCount == 2 && BlueAssasion.instance.Sodliermove == true) || (game.instance.Blueround == 1 && game.instance.BlueCount == 1 && BlueAssasion.instance.Sodliermove == true))))
				{
					game.instance.blue = false;
					game.instance.red = true;
					game.instance.RedEnd = false;
					game.instance.BlueEnd = true;
				}
			}
		}

		IEnumerator Next()
		{
			// With the default moveTime of 0.58 s, Stop has already halted the body when this
			// check runs.
			yield return new WaitForSeconds(0.6f);
			// Ends the turn with no moves left, or when the only piece left has moved (two or one
			// moves left).
			if (game.instance.Blueround == 0 || game.instance.Blueround == 2 && game.instance.BlueCount == 1 || game.instance.Blueround == 1 && game.instance.BlueCount == 1)
			{
				game.instance.blue = false;
				game.instance.red = true;
				game.instance.RedEnd = false;
				game.instance.BlueEnd = true;
			}
		}

		// Update is called once per frame
		void Update()
    {
			// Every frame that game.BlueEnd holds, Blueround is set back to 3.
			if (game.instance.BlueEnd == true)
			{
				Sodliermove = true;
				game.instance.Blueround = 3;
			}
			if (game.instance.blue == true)
			{
				// Clamps the piece to ±game.MoveX and to the 18.4-unit band below game.MoveY; z is
				// -1 on blue's turn and 0 otherwise.
				transform.position = new Vector3(Mathf.Clamp(transform.position.x, -(game.instance.MoveX), game.instance.MoveX), Mathf.Clamp(transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), -1);
			}
			else
			{
				transform.position = new Vector3(Mathf.Clamp(transform.position.x, -(game.instance.MoveX), game.instance.MoveX), Mathf.Clamp(transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), 0);
			}
			if (i == 1)
			{
				angle = Quaternion.Angle(transform.rotation, Bluedirection2.instance.Direction.rotation);
				MoveX = transform.position.x - Bluedirection2.instance.Direction.position.x;
				MoveY = transform.position.y - Bluedirection2.instance.Direction.position.y;
			}
		}
}
