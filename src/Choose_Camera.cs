/*
 * Keeps the chooser camera at y 0 and z -10 with x clamped to 0..5.5. While right or left is set,
 * it moves sideways at 20 units per second in that direction.
 */
using UnityEngine;

public class Choose_Camera : MonoBehaviour
{
	private void Awake()
	{
		Choose_Camera.instance = this;
	}

	private void Start()
	{
	}

	private void Update()
	{
		base.transform.position = new Vector3(Mathf.Clamp(base.transform.position.x, 0f, 5.5f), 0f, -10f);
		if (this.right)
		{
			base.GetComponent<Rigidbody2D>().velocity = new Vector2(20f, 0f);
		}
		if (this.left)
		{
			base.GetComponent<Rigidbody2D>().velocity = new Vector2(-20f, 0f);
		}
	}

	public static Choose_Camera instance;

	public bool right;

	public bool left;
}
