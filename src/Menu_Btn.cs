/*
 * A button click asks Menu to slide the menu in and plays this object's sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_Btn : MonoBehaviour
{
	private void Start()
	{
		base.GetComponent<Button>().onClick.AddListener(this.OnClick);
	}

	private void OnClick()
	{
		Menu.instance.isMenu = true;
		base.GetComponent<AudioSource>().Play();
	}

	private void Update()
	{
	}
}
