/*
 * Deals damage from a blue piece on blue's turn only. Contact destroys a RedPlayer and lowers
 * game.RedCount. Contact with a RedRider or RedKing, only while hurt holds, removes one blood and
 * sets its attacked animation and ishurted flag.
 */
using UnityEngine;

public class BlueSword1 : MonoBehaviour
{
	public GameObject explosion;

	public static BlueSword1 instance;
	/// <summary>
	/// BlueSodlier1's Stop clears this once its move ends; Start and every frame with game.BlueEnd
	/// set it again. The RedPlayer branch never checks it.
	/// </summary>
	public bool hurt;

	void Awake()
	{
		instance = this;
	}
	// Start is called before the first frame update
	void Start()
	{
		hurt = true;
	}

	void OnTriggerEnter2D(Collider2D collision)
	{
		if (game.instance.blue == true && collision.gameObject.tag == "RedPlayer")
		{
			GetComponent<AudioSource>().Play();
			Instantiate(explosion, transform.position, transform.rotation);
			Destroy(collision.gameObject);
			game.instance.RedCount--;
		}
		if (game.instance.blue == true && collision.gameObject.tag == "RedRider" && hurt == true)
		{
			GetComponent<AudioSource>().Play();
			RedRider.instance.blood -= 1;
			RedRider.instance.anim.SetBool("attacked", true);
			RedRider.instance.ishurted = true;
			Instantiate(explosion, transform.position, transform.rotation);
		}
		if (game.instance.blue == true && collision.gameObject.tag == "RedKing" && hurt == true)
		{
			GetComponent<AudioSource>().Play();
			RedKing.instance.blood--;
			Instantiate(explosion, transform.position, transform.rotation);
			RedKing.instance.anim.SetBool("attacked", true);
			RedKing.instance.ishurted = true;
		}
	}
	void Update()
	{
		if (game.instance.BlueEnd == true)
		{
			hurt = true;
		}
	}
}
