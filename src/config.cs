using UnityEngine;

/// <summary>
/// Difficulty settings for a run, one band per elo range. Scroll speed (speedY) rises by accel
/// per 1000 points; enemies come enemypersecond + acelenemy per 1000 points, at most maxenemy a
/// second. The fields start at the first band, since the intro scene reads them without a band.
/// </summary>
public class config {
	public static float speedY, accel, enemypersecond, acelenemy, maxenemy;

	static config(){
		elo1();
	}

	public static void elo1(){
		speedY = 20f;
		accel = 2f;
		enemypersecond = 1f;
		acelenemy = 0.5f;
		maxenemy = 3f;
	}

	public static void elo2(){
		speedY = 25f;
		accel = 2.5f;
		enemypersecond = 1.2f;
		acelenemy = 0.6f;
		maxenemy = 3.5f;
	}

	// Starts at 30 and reaches the 40 of the fastest enemies after 4000 points.
	public static void elo3(){
		speedY = 30f;
		accel = 2.5f;
		enemypersecond = 1.5f;
		acelenemy = 0.7f;
		maxenemy = 4f;
	}
}
