// Stands in for Unity's Android bridge (AndroidJavaClass/AndroidJavaObject) and the game's activity with its video-ad calls; not Unity's code.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		// The activity: ADInit remembers the object to answer, ADShow answers it with OnVungleEnd at the next frame.
		internal static string adObject;
		protected readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public void Call(string methodName, params object[] args) { Activity(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return Activity(methodName, args) is T t ? t : default(T); }
		public T GetStatic<T>(string fieldName)
		{
			if (fieldName == "currentActivity" && typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject("activity");
			return default(T);
		}

		static object Activity(string method, object[] args)
		{
			Host.androidCalls.Add(method);
			switch (method)
			{
				case "ADInit": adObject = args.Length > 1 ? args[1] as string : null; return null;
				case "isAdAvailable": return adObject != null;
				case "ADShow":
				case "ADIncentivized":
					string name = adObject;
					if (name != null) Host.later.Add(() => { GameObject go = GameObject.Find(name); if (go) go.SendMessage("OnVungleEnd"); });
					return null;
				default: return null;
			}
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
