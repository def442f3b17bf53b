// Stands in for Unity's social API (Social and the SocialPlatforms types used here) so the scripts here can run; not Unity's code.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		string userName { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void Authenticate(ILocalUser user, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
	}

	// The plain platform used until another one is made active: signs in at once, reports succeed once signed in.
	public class Local : ISocialPlatform
	{
		class User : ILocalUser
		{
			internal Local platform;
			public bool authenticated { get; internal set; }
			public string userName { get { return authenticated ? "Player" : ""; } }
			public void Authenticate(Action<bool> callback) { platform.Authenticate(this, callback); }
		}
		readonly User user;
		public Local() { user = new User { platform = this }; }
		public ILocalUser localUser { get { return user; } }
		public void Authenticate(ILocalUser u, Action<bool> callback) { user.authenticated = true; if (callback != null) callback(true); }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) { if (callback != null) callback(user.authenticated); }
	}
}

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active = new Local();
		// Every ReportProgress call (achievement id, progress), for tests to read.
		public static readonly List<KeyValuePair<string, double>> reported = new List<KeyValuePair<string, double>>();
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			reported.Add(new KeyValuePair<string, double>(achievementID, progress));
			Active.ReportProgress(achievementID, progress, callback);
		}
	}
}
