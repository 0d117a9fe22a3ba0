/*
 * A click plays this object's sound, sends the chooser camera left and clears right.
 */
using UnityEngine;

public class Choose_left : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnMouseDown()
	{
		Choose_Camera.instance.left = true;
		base.GetComponent<AudioSource>().Play();
		Choose_Camera.instance.right = false;
	}

	private void Update()
	{
	}
}
