/*
 * Moves one blue piece through click, aim and launch on blue's turn, using i as its state. A
 * release at 0 spawns the stick prefab and claims game.Choose. Update copies the aim angle and
 * offset from Bluedirection3 while i is 1, and a press followed by a release launches the body at
 * that aim point. After launch, Stop halts the body and clears BlueSword3's hurt flag, and Next
 * may switch the turn to red.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueSodlier3 : MonoBehaviour
{
		private float MoveX;
		private float MoveY;
		public Transform Self;
		public static BlueSodlier3 instance;

		public Transform Spawn;
		public GameObject stick;
		public float moveTime = 0.58f;

		public bool move;

		public bool Sodliermove;

		public int i;

		public float angle;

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
			// BlueSword3's rider and king damage stays off until game.BlueEnd sets hurt again.
			BlueSword3.instance.hurt = false;
		}

		private void OnMouseDown()
		{
			if (game.instance.blue == true)
			{
				if (i == -1)
				{
					i++;
				}
				// Because the -1 step comes first, one press from -1 stops at 0.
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
				// Only one piece may hold game.Choose while aiming; launch releases it.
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
					// The negated offset heads toward the aim point: a piece at (1,1) with the aim
					// at (0,0) gets velocity (-20,-20).
					Vector2 velocity = new Vector2(-MoveX, -MoveY);
					GetComponent<Rigidbody2D>().velocity = velocity * 20;
					if (Bluedirection3.instance.i > 0)
					{
						transform.Rotate(0, 0, angle);
					}
					if (Bluedirection3.instance.i < 0)
					{
						transform.Rotate(0, 0, -angle);
					}
					move = true;
					game.instance.Blueround--;
					Sodliermove = false;
					// After this reset, a press only brings i back to 0, and Sodliermove prevents
					// another launch this turn.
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
				// Destroy happens at the end of the frame, so the bookkeeping after it still runs.
				Destroy(this.gameObject);
				game.instance.BlueCount--;
				if (game.instance.Blueround == 0 || (game.instance.Blueround == 1 && game.instance.BlueCount == 1))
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
			yield return new WaitForSeconds(0.6f);
			// After 0.6 s this ends blue's turn in three cases: no moves left; two left with one
			// piece; or one left with one or two pieces while BlueAssasion's Sodliermove is true.
			if (game.instance.Blueround == 0 || ((game.instance.Blueround == 2 && game.instance.BlueCount == 1) || ((game.instance.Blueround == 1 && game.instance.BlueCount == 2 && BlueAssasion.instance.Sodliermove == true) || (game.instance.Blueround == 1 && game.instance.BlueCount == 1 && BlueAssasion.instance.Sodliermove == true))))
			{
				game.instance.blue = false;
				game.instance.red = true;
				game.instance.BlueEnd = true;
				game.instance.RedEnd = false;
			}
		}

		// Update is called once per frame
		void Update()
    {
			// While game.BlueEnd holds, this puts Blueround back to 3 on every frame.
			if (game.instance.BlueEnd == true)
			{
				Sodliermove = true;
				game.instance.Blueround = 3;
			}
			if (game.instance.blue == true)
			{
				// Limits the piece to ±game.MoveX and the 18.4-unit band below game.MoveY; z is -1
				// on blue's turn and 0 otherwise.
				transform.position = new Vector3(Mathf.Clamp(transform.position.x, -(game.instance.MoveX), game.instance.MoveX), Mathf.Clamp(transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), -1);
			}
			else
			{
				transform.position = new Vector3(Mathf.Clamp(transform.position.x, -(game.instance.MoveX), game.instance.MoveX), Mathf.Clamp(transform.position.y, game.instance.MoveY - 18.4f, game.instance.MoveY), 0);
			}
			if (i == 1)
			{
				angle = Quaternion.Angle(transform.rotation, Bluedirection3.instance.Direction.rotation);
				MoveX = transform.position.x - Bluedirection3.instance.Direction.position.x;
				MoveY = transform.position.y - Bluedirection3.instance.Direction.position.y;
			}
		}
}
