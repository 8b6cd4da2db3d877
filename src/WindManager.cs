using UnityEngine;

public class WindManager : MonoBehaviour
{
	[Header("Android")]
	public float noTouchTop = 100f;
	public float noTouchBottom = 100f;
	public float minSwipe = 0.2f;

	Rect swipeRect;
	Vector3 touchPosition;
	Vector3 startPosition;
	Vector3 endPosition;
	bool isSwipping;
	int controlType;

	void Start()
	{
		isSwipping = false;
		// The strips noTouchTop and noTouchBottom pixels high are left out, so swipes there never
		// start.
		swipeRect = new Rect(0, noTouchBottom, Screen.width, Screen.height - noTouchTop - noTouchBottom);
		controlType = SettingsManager.instance.GetControlType();
	}

	// Update is called once per frame
	void Update()
	{
		if (Input.touchCount > 0)
		{
			Touch t = Input.GetTouch(0);
			// Taken relative to the camera with z zeroed, so the swipe delta lies in the screen
			// plane, in world units.
			touchPosition = Camera.main.ScreenToWorldPoint(t.position) - Camera.main.transform.position;
			touchPosition.z = 0;

			if (controlType == 0)
			{
				//if click starts in touch rect
				if (swipeRect.Contains(t.position))
				{
					//if swipe START happens
					if (t.phase == TouchPhase.Began && !isSwipping)
					{
						isSwipping = true;
						startPosition = touchPosition;
					}

					//if during swipe OR out of touch range
					if (isSwipping)
					{
						//if swipe END happens
						if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
						{
							isSwipping = false;
							CalculateSwipe();
						}
					}
				}
				//if click is out of touch range and swipe is happening
				else if (isSwipping)
				{
					isSwipping = false;
					CalculateSwipe();
				}
			}
		}
	}

	void CalculateSwipe()
	{
		endPosition = touchPosition;

		Vector3 delta = endPosition - startPosition;

		float magnitude = delta.magnitude;

		// minSwipe is in world units, not pixels.
		if (magnitude > minSwipe)
		{
			// Degrees counterclockwise from +x: a straight upward swipe gives 90.
			float angle = Mathf.Atan2(delta.y, delta.x) * Mathf.Rad2Deg;

			BackgroundManager.instance.SpawnWindZone(magnitude, angle);
		}
	}
}
