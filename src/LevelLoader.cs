/*
 * When another script sets Loadgame, fires the animator's Start trigger and loads the Game scene
 * one second later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour
{
	private void Awake()
	{
		LevelLoader.instance = this;
	}

	private void LoadGame()
	{
		base.StartCoroutine(this.LoadLevel());
	}

	private IEnumerator LoadLevel()
	{
		this.anim.SetTrigger("Start");
		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene("Game");
	}

	private void Update()
	{
		if (this.Loadgame)
		{
			// Clearing the flag before starting the coroutine keeps it to one run per request.
			this.Loadgame = false;
			this.LoadGame();
		}
	}

	public Animator anim;

	public bool Loadgame;

	public static LevelLoader instance;
}
