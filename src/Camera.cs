/*
 * Moves the board camera along y. When blue's turn starts it slides down at 10 units per second
 * for one second, and when red's turn starts it slides up for one second. In between, the vertical
 * axis or a one-finger drag scrolls it. CameraMove records which slide ran last: it is false after
 * a blue slide and true after a red one, and a win sets it false. Every frame ends by clamping y
 * to 0..yMax and fixing z at -14.
 */
using System.Collections;
using UnityEngine;

public class Camera : MonoBehaviour
{
	private void Start()
	{
		this.CameraMove = true;
		this.m_Camera = base.GetComponent<Camera>();
		this.m_CameraPosition = this.m_Camera.transform.position;
	}

	private IEnumerator Stop()
	{
		yield return new WaitForSeconds(1f);
		this.CameraMove = false;
	}

	private IEnumerator stop()
	{
		yield return new WaitForSeconds(1f);
		this.CameraMove = true;
	}

	private void Update()
	{
		if (game.instance.blue)
		{
			if (this.CameraMove)
			{
				base.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -1f) * 10f;
				base.StartCoroutine(this.Stop());
			}
			else
			{
				base.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, Input.GetAxis("Vertical")) * 10f;
				if (Input.touchCount == 1)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Began)
					{
						this.m_screenpoint1 = Input.GetTouch(0).position;
					}
					if (Input.GetTouch(0).phase == TouchPhase.Moved)
					{
						// A drag moves y by the finger's travel times the frame time times
						// MoveSpeed, so with MoveSpeed at -1 the camera moves against the finger.
						// For example, a delta of 200 at 0.02 s gives 4, and y 5 becomes 1.
						this.v.y = Input.GetTouch(0).deltaPosition.y * Time.deltaTime;
						this.m_CameraPosition = base.transform.position + new Vector3(this.v.x, this.v.y, 0f) * this.MoveSpeed;
						this.m_CameraPosition = new Vector3(0f, Mathf.Clamp(this.m_CameraPosition.y, 0f, this.yMax), -14.79633f);
						base.transform.position = this.m_CameraPosition;
					}
				}
			}
		}
		if (game.instance.red)
		{
			if (!this.CameraMove)
			{
				base.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 1f) * 10f;
				base.StartCoroutine(this.stop());
			}
			else
			{
				base.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, Input.GetAxis("Vertical")) * 10f;
				if (Input.touchCount == 1)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Began)
					{
						this.m_screenpoint1 = Input.GetTouch(0).position;
					}
					if (Input.GetTouch(0).phase == TouchPhase.Moved)
					{
						this.v.y = Input.GetTouch(0).deltaPosition.y * Time.deltaTime;
						this.m_CameraPosition = base.transform.position + new Vector3(this.v.x, this.v.y, 0f) * this.MoveSpeed;
						this.m_CameraPosition = new Vector3(0f, Mathf.Clamp(this.m_CameraPosition.y, 0f, this.yMax), -14.79633f);
						base.transform.position = this.m_CameraPosition;
					}
				}
			}
		}
		if (game.instance.BlueWin)
		{
			this.CameraMove = false;
		}
		if (game.instance.RedWin)
		{
			this.CameraMove = false;
		}
		base.transform.position = new Vector3(0f, Mathf.Clamp(base.transform.position.y, 0f, this.yMax), -14f);
	}

	public float MoveSpeed = -1f;

	private Vector2 m_screenpoint1;

	private float yMax = 7f;

	private Vector2 v;

	private Camera m_Camera;

	private Vector3 m_CameraPosition;

	private bool CameraMove;
}
