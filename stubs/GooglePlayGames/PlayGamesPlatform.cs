// Stands in for the Google Play Games plug-in so the scripts run here. Written from the scripts'
// calls, not the maker's code: signing in always succeeds; reports succeed once signed in, as on
// the engine stand-in's plain platform; nothing is sent.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : Local
	{
		/// <summary>Makes Play Games the Social platform (kept if it already is) and returns it.</summary>
		public static PlayGamesPlatform Activate()
		{
			if (!(Social.Active is PlayGamesPlatform))
				Social.Active = new PlayGamesPlatform();
			return (PlayGamesPlatform)Social.Active;
		}
	}
}
