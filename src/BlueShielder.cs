/*
 * Runs one blue piece's click, aim and launch cycle on blue's turn, with the int i as its state. A
 * release at 0 spawns the stick prefab and claims game.Choose. While i is 1, Update reads angle
 * and offset from BlueShielderdirection, and a press followed by a release launches the body
 * toward the aim point. Stop then halts the body after moveTime and sets i to -1, and Next hands
 * the turn to red when the shared game counters allow. A river hit destroys the piece and can also
 * end the turn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlueShielder : MonoBehaviour
{
		private float MoveX;
		private float MoveY;
		public Transform Self;
		public static BlueShielder instance;
		public Transform Spawn;
		public GameObject stick;
		public float moveTime = 0.5f;

		public bool move;

		public bool Sodliermove;

		public Animator anim;

		/// <summary>
		/// The value is -1 after a move, 0 when ready, 1 while aiming and 2 once launched;
		/// BlueShielderdirection destroys itself when it sees 2 or -1.
		/// </summary>
		public int i;
		/// <summary>
		/// Quaternion.Angle gives 0 to 180 with no sign, so BlueShielderdirection.i supplies the
		/// turn direction at launch.
		/// </summary>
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
			anim = GetComponent<Animator>();
			anim.SetBool("choose", true);
    }

		IEnumerator Stop()
		{
			yield return new WaitForSeconds(moveTime);
			Vector2 velocity = new Vector2(0f,0f);
			GetComponent<Rigidbody2D>().velocity = velocity;
			// i stays 2 during the flight and only drops here, so only a press after this can move
			// it back to 0.
			i = -1;
			anim.SetBool("choose", false);
		}

		private void OnMouseDown()
		{
			if (game.instance.blue == true)
			{
				// This is checked before i == 1, so one press from -1 only reaches 0.
				if (i == -1)
				{
					i++;
				}
				if (i == 1)
				{
					i++;
				}
			}
		}

		private void OnMouseUp()
		{
			if (game.instance.blue == true && game.instance.Blueround > 0)
            {
				if (Sodliermove == true)
				{
					if (i == 0 && game.instance.Choose == false)
					{
						anim.SetBool("choose", true);
						move = false;
						Instantiate(stick, Spawn.position, Spawn.rotation);
						i++;
						game.instance.Choose = true;
					}
					if (i == 2)
					{
						GetComponent<AudioSource>().Play();
						// The offset is the piece minus the aim point, so negating it aims at that
						// point: a piece at (0,0) with the aim at (1,2) gets velocity (12,24).
						Vector2 velocity = new Vector2(-MoveX, -MoveY);
						GetComponent<Rigidbody2D>().velocity = velocity * 12;
						if (BlueShielderdirection.instance.i > 0)
						{
							transform.Rotate(0, 0, angle);
						}
						if (BlueShielderdirection.instance.i < 0)
						{
							transform.Rotate(0, 0, -angle);
						}
						move = true;
						game.instance.Blueround--;
						Sodliermove = false;
						StartCoroutine(Stop());
						StartCoroutine(Next());
						game.instance.Choose = false;
					}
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
				// Destroy is deferred to the end of the frame, so the count updates below still
				// run.
				Instantiate(game.instance.explosion, transform.position, transform.rotation);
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
			if(i == -1)
            {
				anim.SetBool("choose", false);
            }
			if(game.instance.BlueEnd == true)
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
				angle = Quaternion.Angle(transform.rotation, BlueShielderdirection.instance.Direction.rotation);
				MoveX = transform.position.x - BlueShielderdirection.instance.Direction.position.x;
				MoveY = transform.position.y - BlueShielderdirection.instance.Direction.position.y;
			}
    }
}
