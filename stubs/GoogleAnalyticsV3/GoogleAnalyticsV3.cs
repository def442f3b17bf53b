// Stands in for the Google Analytics v3 plug-in so the scripts run here. Written from the scripts'
// calls, not the maker's code: hits are recorded and logged, nothing is sent.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	/// <summary>Every hit in order, e.g. "StartSession", "Screen Gameplay", "Event Pause/Pause/Pause/1".</summary>
	public static List<string> hits = new List<string>();
	/// <summary>True between StartSession and StopSession.</summary>
	public static bool inSession;

	static void Hit(string hit)
	{
		hits.Add(hit);
		Debug.Log("Analytics: " + hit);
	}

	public void StartSession()
	{
		inSession = true;
		Hit("StartSession");
	}

	public void StopSession()
	{
		inSession = false;
		Hit("StopSession");
	}

	public void LogScreen(string title)
	{
		Hit("Screen " + title);
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		Hit("Event " + eventCategory + "/" + eventAction + "/" + eventLabel + "/" + value);
	}
}
