// Not part of Unity: the host's controls, doing the engine's part (frames, levels) and the player's (taps, keys).
// Part of the stand-in for Unity's engine; not Unity's code.
using System;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Host
	{
		public static float step = 0.02f;
		public static NetworkReachability reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static bool quit;
		public static ShowResult adResult = ShowResult.Finished;
		public static List<string> androidCalls = new List<string>();

		internal static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		internal static readonly List<AsyncOperation> asyncOps = new List<AsyncOperation>();
		internal static readonly List<Action> later = new List<Action>();
		internal static int pendingLevel = -1;
		static bool press, release;
		static Vector3 pressAt;
		static KeyCode? keyDown, keyUp;
		static GameObject mouseTarget;

		public static void Reset()
		{
			foreach (GameObject go in Engine.objects) { go.destroyed = true; foreach (Component c in go.comps) c.destroyed = true; }
			Engine.objects.Clear(); Engine.destroys.Clear(); Engine.invokes.Clear(); Engine.coroutines.Clear(); Engine.frame = 0;
			levels.Clear(); asyncOps.Clear(); later.Clear(); pendingLevel = -1; loadingOp = null;
			Application.level = -1; Application.levelName = "";
			PlayerPrefs.DeleteAll();
			Time.t = Time.ut = Time.sinceLoad = 0; Time.dt = Time.udt = 0; Time.timeScale = 1;
			Input.down.Clear(); Input.up.Clear(); Input.mouse = Vector3.zero;
			press = release = false; keyDown = keyUp = null; mouseTarget = null;
			reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Advertisement.initialized = false; Advertisement.shows.Clear(); adResult = ShowResult.Finished;
			AndroidJavaObject.adObject = null; androidCalls.Clear();
			Social.Active = new Local(); Social.reported.Clear();
			AudioSource.clipsPlayedAtPoint.Clear();
			quit = false;
			GUI.Reset();
			QualitySettings.quality = 3;
			Physics.Clear();
			Random.rng = new System.Random(1);
			// the plug-in stand-ins' records
			OnePF.OpenIAB.requested.Clear();
			GoogleAnalyticsV3.hits.Clear(); GoogleAnalyticsV3.inSession = false;
			GoogleMobileAds.Api.BannerView.requests = GoogleMobileAds.Api.BannerView.shows = 0;
			GoogleMobileAds.Api.InterstitialAd.requests = GoogleMobileAds.Api.InterstitialAd.shows = 0;
		}

		// Levels are numbered in the order they are registered.
		public static void RegisterLevel(string name, Action build)
		{
			int i = levels.FindIndex(l => l.Key == name);
			if (i >= 0) levels[i] = new KeyValuePair<string, Action>(name, build);
			else levels.Add(new KeyValuePair<string, Action>(name, build));
		}
		internal static int LevelIndex(string name)
		{
			int i = levels.FindIndex(l => l.Key == name);
			if (i < 0) throw new ArgumentException("Level '" + name + "' is not registered");
			return i;
		}
		internal static int CheckLevel(int index)
		{
			if (index < 0 || index >= levels.Count) throw new ArgumentException("Level " + index + " is not registered");
			return index;
		}

		// The first frame loads the level asked for before it, or level 0, as the game starts with its first scene.
		public static void Frame()
		{
			if (Application.level < 0 && levels.Count > 0)
			{
				int first = pendingLevel >= 0 ? pendingLevel : 0;
				pendingLevel = -1;
				LoadNow(first);
			}
			Engine.frame++;
			// Unity's deltaTime is the real time each frame took. Here every frame advances by
			// exactly step, scaled by timeScale for the scaled clock: at step 0.02 and timeScale
			// 0.5 that is 0.01 s.
			Time.udt = step; Time.ut += step;
			Time.dt = step * Time.timeScale; Time.t += Time.dt; Time.sinceLoad += Time.dt;

			// Physics runs once per frame here, with the frame's scaled deltaTime. Unity steps
			// physics on its own fixed timestep, so one of its frames may hold several physics
			// steps or none.
			Physics.Step();
			DoInput();
			foreach (Action a in later.ToArray()) { later.Remove(a); a(); }

			for (bool any = true; any;)
			{
				any = false;
				foreach (MonoBehaviour mb in Live(null, false))
					if (!mb.started && mb.isEnabled && !mb.destroyed && mb.go.activeInHierarchy)
					{
						mb.started = any = true;
						if (Engine.Call(mb, "Start") is System.Collections.IEnumerator e) Engine.StartCoroutine(mb, e);
					}
			}
			Broadcast("Update");
			Engine.RunInvokes();
			Engine.RunCoroutines();
			Broadcast("LateUpdate");
			// OnGUI runs once per frame here. Unity may call it several times a frame, once per
			// GUI event such as layout, repaint and input.
			Broadcast("OnGUI");

			foreach (AsyncOperation op in asyncOps.ToArray())
			{
				// Load progress rises by a fixed 0.3 each frame, not with real loading work as in
				// Unity. For example, from 0 it goes 0.3, 0.6, 0.9 over three frames; on the next
				// frame, with activation allowed, the level is queued and loaded at that frame's
				// end.
				if (op.prog < 0.9f) op.prog = Math.Min(0.9f, op.prog + 0.3f);
				else if (op.allowSceneActivation && pendingLevel < 0) { pendingLevel = op.level; asyncOps.Remove(op); loadingOp = op; }
			}
			Engine.RunDestroys();
			if (pendingLevel >= 0)
			{
				int l = pendingLevel;
				pendingLevel = -1;
				LoadNow(l);
			}
		}
		static AsyncOperation loadingOp;

		public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }
		public static void Run(float seconds) { Frames((int)Math.Round(seconds / step)); }

		// Frame 1: pressed at the point; frame 2: released.
		public static void Tap(float x, float y)
		{
			press = true; pressAt = new Vector3(x, y, 0);
			Frame();
			release = true;
			Frame();
		}
		public static void Tap(GameObject target)
		{
			Camera cam = Camera.main;
			Vector3 p = cam ? cam.WorldToScreenPoint(target.transform.position) : Vector3.zero;
			Tap(p.x, p.y);
		}
		public static void Press(KeyCode key)
		{
			keyDown = key;
			Frame();
			keyUp = key;
			Frame();
		}

		public static void Background(bool paused)
		{
			foreach (GameObject go in Engine.objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.comps.ToArray())
						if (c is MonoBehaviour && !c.destroyed) Engine.Call(c, "OnApplicationPause", paused, true);
		}

		static void DoInput()
		{
			Input.down.Clear(); Input.up.Clear();
			if (keyDown != null) { Input.down.Add(keyDown.Value); keyDown = null; }
			if (keyUp != null) { Input.up.Add(keyUp.Value); keyUp = null; }
			if (press)
			{
				press = false;
				Input.mouse = pressAt;
				Input.down.Add(KeyCode.Mouse0);
				mouseTarget = null;
				Camera cam = Camera.main;
				if (cam && Physics.Raycast(cam.ScreenPointToRay(pressAt), out RaycastHit hit))
				{
					mouseTarget = hit.collider.gameObject;
					mouseTarget.SendMessage("OnMouseDown");
				}
			}
			else if (release)
			{
				release = false;
				Input.up.Add(KeyCode.Mouse0);
				GameObject t = mouseTarget;
				mouseTarget = null;
				if (t && t.activeInHierarchy) t.SendMessage("OnMouseUp");
			}
		}

		static List<MonoBehaviour> Live(string msg, bool started)
		{
			var l = new List<MonoBehaviour>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.comps)
						if (c is MonoBehaviour mb && mb.awoken && mb.isEnabled && !mb.destroyed && (!started || mb.started) && (msg == null || Engine.Has(mb, msg))) l.Add(mb);
			return l;
		}

		static void Broadcast(string msg)
		{
			foreach (MonoBehaviour mb in Live(msg, true))
				if (mb.isEnabled && !mb.destroyed && mb.go.activeInHierarchy) Engine.Call(mb, msg);
		}

		static void LoadNow(int index)
		{
			foreach (GameObject go in Engine.objects.ToArray())
				if (!go.destroyed && go.tr.parentT == null && !go.keep) Engine.DestroyNow(go, true);
			Engine.destroys.RemoveAll(p => !p.Key);
			Application.level = index;
			Application.levelName = levels[index].Key;
			Time.sinceLoad = 0;
			Engine.loading++;
			try { levels[index].Value(); }
			finally { Engine.loading--; }
			Engine.WakeAll();
			if (loadingOp != null) { loadingOp.prog = 1; loadingOp.done = true; loadingOp = null; }
		}
	}
}
