/*
 * A click plays this object's sound, sends the chooser camera right and clears left.
 */
using UnityEngine;

public class Choose_right : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnMouseDown()
	{
		Choose_Camera.instance.right = true;
		base.GetComponent<AudioSource>().Play();
		Choose_Camera.instance.left = false;
	}

	private void Update()
	{
	}
}
