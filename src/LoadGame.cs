/*
 * A click plays this object's sound and asks LevelLoader to load the game.
 */
using UnityEngine;

public class LoadGame : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnMouseDown()
	{
		base.GetComponent<AudioSource>().Play();
		LevelLoader.instance.Loadgame = true;
	}

	private void Update()
	{
	}
}
