/*
 * A click plays a sound and sets quit, after which every Update calls Application.Quit.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnMouseDown()
	{
		base.GetComponent<AudioSource>().Play();
		this.quit = true;
	}

	private void Update()
	{
		if (this.quit)
		{
			Application.Quit();
		}
	}

	private bool quit;
}
