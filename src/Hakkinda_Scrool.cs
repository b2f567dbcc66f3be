/*
 * Scrolls a panel vertically by pointer drag: each drag frame moves it by the pointer's
 * world-space y change since the last frame, then clamps its local y to 0–10.65.
 */
using UnityEngine;

public class Hakkinda_Scrool : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void OnMouseDown()
	{
		if (this.basıldı)
		{
			this.Mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			this.basıldı = false;
		}
	}

	public void OnMouseDrag()
	{
		this.basıldı = false;
		// A pointer moving from y 2.0 to 1.5 gives 0.5, and translating by -0.5 makes the panel
		// follow the pointer down.
		this.hız = this.Mouse.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		if (this.Roket_Screen.transform.localPosition.y >= 0f && this.Roket_Screen.transform.localPosition.y <= 10.65f)
		{
			this.Roket_Screen.transform.Translate(0f, -this.hız, 0f);
		}
		// Pulls back any step that overshot a limit.
		if (this.Roket_Screen.transform.localPosition.y < 0f)
		{
			this.Roket_Screen.transform.localPosition = new Vector3(this.Roket_Screen.transform.localPosition.x, 0f, this.Roket_Screen.transform.localPosition.z);
		}
		else if (this.Roket_Screen.transform.localPosition.y > 10.65f)
		{
			this.Roket_Screen.transform.localPosition = new Vector3(this.Roket_Screen.transform.localPosition.x, 10.65f, this.Roket_Screen.transform.localPosition.z);
		}
		this.Mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	public void OnMouseUp()
	{
		this.basıldı = true;
	}

	public GameObject Roket_Screen;

	private Vector2 Mouse;

	private bool basıldı = true;

	private float hız;
}
