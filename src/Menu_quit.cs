/*
 * A button click loads the Main scene by name and plays this object's sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu_quit : MonoBehaviour
{
	private void Start()
	{
		base.GetComponent<Button>().onClick.AddListener(this.OnClick);
	}

	private void OnClick()
	{
		SceneManager.LoadScene("Main");
		base.GetComponent<AudioSource>().Play();
	}

	private void Update()
	{
	}
}
