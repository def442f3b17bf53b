// Stands in for the Google Play Games plug-in so the scripts run here. Written from the scripts'
// calls, not the maker's code: signing in always succeeds; achievements are only recorded.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		class User : ILocalUser
		{
			internal PlayGamesPlatform platform;
			public bool authenticated { get; internal set; }
			public string userName { get { return authenticated ? "Player" : ""; } }
			public void Authenticate(Action<bool> callback) { platform.Authenticate(this, callback); }
		}

		readonly User user;
		/// <summary>Achievements reported once signed in, in order.</summary>
		public readonly List<string> achievements = new List<string>();

		PlayGamesPlatform()
		{
			user = new User { platform = this };
		}

		/// <summary>Makes Play Games the Social platform (kept if it already is) and returns it.</summary>
		public static PlayGamesPlatform Activate()
		{
			if (!(Social.Active is PlayGamesPlatform))
				Social.Active = new PlayGamesPlatform();
			return (PlayGamesPlatform)Social.Active;
		}

		public ILocalUser localUser { get { return user; } }

		public void Authenticate(ILocalUser who, Action<bool> callback)
		{
			user.authenticated = true;
			Debug.Log("Play Games: signed in");
			if (callback != null) callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (user.authenticated)
				achievements.Add(achievementID);
			if (callback != null) callback(user.authenticated);
		}
	}
}
