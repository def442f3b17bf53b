/*
 * Holds the shared scrolling speed read by the movers. Start opens a Google Analytics session only
 * once per run, using a static flag. On narrow screens it widens the orthographic view and moves
 * the camera to (0, 1). For example, 1080x1920 gives an aspect of 0.5625, which is below 0.57, so
 * the size becomes 28.4.
 */
using UnityEngine;

public class staticSpeed : MonoBehaviour
{
	public static Vector3 scrollingSpeed;

	public static float currentY = 0;

	public int hero;

	public static int startsession;

	public GoogleAnalyticsV3 googleAnalytics;

	private void Start()
	{
		if (staticSpeed.startsession == 0)
		{
			staticSpeed.startsession = 1;
			this.googleAnalytics.StartSession();
		}
		// The float cast avoids integer division, which would make the aspect 0 for any portrait
		// screen.
		float aspect = (float)Screen.width / Screen.height;
		Camera cam = GetComponent<Camera>();
		if (aspect < 0.61)
		{
			Debug.Log("resize");
			cam.orthographicSize = 26.7f;
			if (aspect < 0.57)
			{
				cam.orthographicSize = 28.4f;
			}
			cam.transform.position = new Vector3(0f, 1f, cam.transform.position.z);
		}
	}

	private void Update()
	{
	}
}
