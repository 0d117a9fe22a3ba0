/*
 * Resolves hits from a blue weapon on blue's turn. A red foot piece is destroyed outright and
 * RedCount drops by one. The rider and the king each lose one blood, play their attacked animation
 * and are flagged as hurt, but only while hurt is true. Every frame of BlueEnd sets hurt true
 * again.
 */
using System;
using UnityEngine;

public class BlueSword3 : MonoBehaviour
{
	private void Awake()
	{
		BlueSword3.instance = this;
	}

	private void Start()
	{
		this.hurt = true;
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		// The foot-piece branch does not check hurt, so it fires whether or not the sword is
		// armed.
		if (game.instance.blue && collision.gameObject.tag == "RedPlayer")
		{
			base.GetComponent<AudioSource>().Play();
			UnityEngine.Object.Instantiate<GameObject>(this.explosion, base.transform.position, base.transform.rotation);
			UnityEngine.Object.Destroy(collision.gameObject);
			game.instance.RedCount--;
		}
		if (game.instance.blue && collision.gameObject.tag == "RedRider" && this.hurt)
		{
			base.GetComponent<AudioSource>().Play();
			RedRider.instance.blood--;
			RedRider.instance.anim.SetBool("attacked", true);
			RedRider.instance.ishurted = true;
			UnityEngine.Object.Instantiate<GameObject>(this.explosion, base.transform.position, base.transform.rotation);
		}
		if (game.instance.blue && collision.gameObject.tag == "RedKing" && this.hurt)
		{
			base.GetComponent<AudioSource>().Play();
			RedKing.instance.blood--;
			UnityEngine.Object.Instantiate<GameObject>(this.explosion, base.transform.position, base.transform.rotation);
			RedKing.instance.anim.SetBool("attacked", true);
			RedKing.instance.ishurted = true;
		}
	}

	private void Update()
	{
		if (game.instance.BlueEnd)
		{
			this.hurt = true;
		}
	}

	public GameObject explosion;

	public static BlueSword3 instance;

	public bool hurt;
}
