/*
 * A button click asks Menu to slide the menu back out and plays this object's sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_togame : MonoBehaviour
{
	private void Start()
	{
		base.GetComponent<Button>().onClick.AddListener(this.OnClick);
	}

	private void OnClick()
	{
		Menu.instance.disMenu = true;
		base.GetComponent<AudioSource>().Play();
	}

	private void Update()
	{
	}
}
