/*
 * A button click reloads the currently loaded level by its index and plays this object's sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_restart : MonoBehaviour
{
	private void Start()
	{
		base.GetComponent<Button>().onClick.AddListener(this.OnClick);
	}

	private void OnClick()
	{
		Application.LoadLevel(Application.loadedLevel);
		base.GetComponent<AudioSource>().Play();
	}

	private void Update()
	{
	}
}
