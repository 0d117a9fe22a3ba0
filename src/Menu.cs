using System.Collections;
using UnityEngine;

public class Menu : MonoBehaviour
{
	private void Awake()
	{
		Menu.instance = this;
	}

	private void Start()
	{
		this.isMenu = false;
		this.disMenu = false;
	}

	/// <summary>
	/// After 0.34 seconds the slide halts and both request flags clear; at 1200 units per second
	/// that is about 408 units of travel.
	/// </summary>
	private IEnumerator stop()
	{
		yield return new WaitForSeconds(0.34f);
		base.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
		this.isMenu = false;
		this.disMenu = false;
	}

	private void Update()
	{
		// A request starts the slide and one stop coroutine, then clears, so no stop is left over
		// to cut the next slide short.
		if (this.isMenu)
		{
			base.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -1200f);
			base.StartCoroutine(this.stop());
			this.isMenu = false;
		}
		if (this.disMenu)
		{
			base.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 1200f);
			base.StartCoroutine(this.stop());
			this.disMenu = false;
		}
		// On a win the panel snaps to a fixed spot; for red it is rotated 180 degrees so it faces
		// the red player.
		if (game.instance.BlueWin)
		{
			base.transform.position = new Vector2(550f, 1500f);
			base.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		}
		if (game.instance.RedWin)
		{
			base.transform.position = new Vector2(550f, 400f);
			base.transform.rotation = Quaternion.Euler(0f, 0f, 180f);
		}
	}

	public static Menu instance;

	public bool isMenu;

	public bool disMenu;
}
