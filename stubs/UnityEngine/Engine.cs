// Stands in for Unity's engine (object lists, messages, cloning, destroying) so the scripts here can run without Unity; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public float due, rate; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static int frame, loading;
		const float Eps = 1e-4f;

		// ---- messages (found by name, private ones too, cached per type) ----
		static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		static MethodInfo[] Methods(Type type, string name)
		{
			if (cache.TryGetValue((type, name), out var ms)) return ms;
			ms = new MethodInfo[2];
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int n = m.GetParameters().Length;
					if (m.Name == name && n < 2 && !m.IsGenericMethodDefinition && ms[n] == null) ms[n] = m;
				}
			return cache[(type, name)] = ms;
		}

		internal static bool Has(Component c, string name) { var ms = Methods(c.GetType(), name); return ms[0] != null || ms[1] != null; }

		// Calls the named method; with an argument the one-parameter form is preferred, else the bare one.
		internal static object Call(Component c, string name, object arg = null, bool hasArg = false)
		{
			var ms = Methods(c.GetType(), name);
			MethodInfo m = hasArg && ms[1] != null ? ms[1] : ms[0] ?? ms[1];
			if (m == null) return null;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			// An exception thrown by the called method passes straight out to the caller here and
			// ends whatever loop sent the message. Unity logs an exception from an event function
			// and goes on with the other scripts.
			return m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void SendAll(GameObject go, string name, object arg, bool hasArg)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.comps.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Call(c, name, arg, hasArg);
		}

		internal static Type FindType(string name)
		{
			if (types.TryGetValue(name, out var t)) return t;
			foreach (Type x in typeof(Object).Assembly.GetTypes())
				if (x.Name == name && typeof(Component).IsAssignableFrom(x)) t = x;
			return types[name] = t;
		}

		// ---- life cycle ----
		internal static void Wake(MonoBehaviour mb)
		{
			if (mb.awoken || loading > 0) return;
			mb.awoken = true;
			Call(mb, "Awake");
			if (mb.isEnabled && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, "OnEnable");
		}

		static void Subtree(Transform t, List<GameObject> list)
		{
			list.Add(t.go);
			foreach (Transform k in t.kids) Subtree(k, list);
		}

		internal static List<KeyValuePair<GameObject, bool>> ActiveStates(GameObject root)
		{
			var l = new List<GameObject>();
			Subtree(root.tr, l);
			return l.ConvertAll(g => new KeyValuePair<GameObject, bool>(g, g.activeInHierarchy));
		}

		// Sends OnEnable/Awake or OnDisable to the objects whose activeInHierarchy changed.
		internal static void ActivationChanged(List<KeyValuePair<GameObject, bool>> before)
		{
			foreach (var p in before)
			{
				GameObject g = p.Key;
				bool now = g.activeInHierarchy;
				if (now == p.Value || g.destroyed) continue;
				foreach (Component c in g.comps.ToArray())
				{
					if (!(c is MonoBehaviour mb) || c.destroyed) continue;
					if (now)
					{
						if (!mb.awoken) Wake(mb);
						else if (mb.isEnabled) Call(mb, "OnEnable");
					}
					else if (mb.awoken)
					{
						foreach (Coroutine co in coroutines) if (co.owner == mb) co.done = true;
						if (mb.isEnabled) Call(mb, "OnDisable");
					}
				}
			}
		}

		internal static void WakeAll()
		{
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy)
					foreach (Component c in g.comps.ToArray())
						if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed && g.activeInHierarchy) Wake(mb);
		}

		internal static bool PathMatches(Transform t, string path)
		{
			string[] parts = path.Split('/');
			int i = parts.Length - 1;
			for (; i >= 0 && parts[i] != ""; i--, t = t.parentT)
				if (t == null || t.go.name != parts[i]) return false;
			return i < 0 || t == null;
		}

		// ---- destroying ----
		internal static void DestroyNow(Object o, bool messages)
		{
			if (o.destroyed) return;
			// A Transform passed here matches neither branch below and is silently left in place.
			// Unity refuses to destroy a Transform component and logs an error instead.
			if (o is GameObject go)
			{
				var all = new List<GameObject>();
				Subtree(go.tr, all);
				if (messages)
				{
					foreach (GameObject g in all)
						if (g.activeInHierarchy)
							foreach (Component c in g.comps.ToArray())
								if (c is MonoBehaviour mb && mb.awoken && mb.isEnabled && !mb.destroyed) Call(mb, "OnDisable");
					foreach (GameObject g in all)
						foreach (Component c in g.comps.ToArray())
							if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Call(mb, "OnDestroy");
				}
				foreach (GameObject g in all)
				{
					g.destroyed = true;
					foreach (Component c in g.comps) c.destroyed = true;
					objects.Remove(g);
				}
				if (go.tr.parentT != null) go.tr.parentT.kids.Remove(go.tr);
			}
			else if (o is Component c && !(c is Transform))
			{
				if (messages && c is MonoBehaviour mb && mb.awoken)
				{
					if (mb.isEnabled && mb.go.activeInHierarchy) Call(mb, "OnDisable");
					Call(mb, "OnDestroy");
				}
				c.destroyed = true;
				c.go.comps.Remove(c);
			}
			else if (!(o is Component)) o.destroyed = true;
		}

		internal static void RunDestroys()
		{
			for (bool any = true; any;)
			{
				any = false;
				foreach (var p in destroys.ToArray())
					if (p.Value <= Time.time + Eps)
					{
						destroys.Remove(p);
						if (!p.Key) continue;
						DestroyNow(p.Key, true);
						any = true;
					}
			}
			destroys.RemoveAll(p => !p.Key);
		}

		// ---- cloning ----
		internal static Object Clone(Object original, GameObject src, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root;
			loading++;
			try
			{
				root = CloneTree(src, null, map);
				root.name = src.name + "(Clone)";
				foreach (var p in map)
					if (p.Key is Component a && !(a is Transform)) CopyFields(a, (Component)p.Value, map);
			}
			finally { loading--; }
			root.tr.lp = position;
			root.tr.lr = rotation;
			if (root.activeInHierarchy && loading == 0)
			{
				var l = new List<GameObject>();
				Subtree(root.tr, l);
				foreach (GameObject g in l)
					foreach (Component c in g.comps.ToArray())
						if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed && g.activeInHierarchy) Wake(mb);
			}
			return original is GameObject ? root : map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name) { tag = src.tag, layer = src.layer, selfActive = src.selfActive };
			map[src] = g;
			map[src.tr] = g.tr;
			g.tr.lp = src.tr.lp; g.tr.lr = src.tr.lr; g.tr.ls = src.tr.ls;
			if (parent != null) { g.tr.parentT = parent; parent.kids.Add(g.tr); }
			foreach (Component c in src.comps)
				if (!(c is Transform) && !c.destroyed)
				{
					var n = (Component)Activator.CreateInstance(c.GetType(), true);
					n.go = g;
					g.comps.Add(n);
					map[c] = n;
				}
			foreach (Transform k in src.tr.kids) CloneTree(k.go, g.tr, map);
			return g;
		}

		/// <summary>
		/// Every instance field not marked NonSerialized or readonly is copied here, private ones
		/// included, and plain class objects are shared by reference. Unity's Instantiate copies
		/// only serialized fields, so there a private field without SerializeField starts at its
		/// default and a serializable class value is duplicated.
		/// </summary>
		static void CopyFields(Component a, Component b, Dictionary<Object, Object> map)
		{
			for (Type t = a.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsNotSerialized && !f.IsInitOnly) f.SetValue(b, Remap(f.GetValue(a), map));
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
			if (v is Array arr)
			{
				var copy = (Array)arr.Clone();
				if (typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
					for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				var copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in list) copy.Add(Remap(x, map));
				return copy;
			}
			return v;
		}

		// ---- coroutines and timers ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			co.lastFrame = frame;
			if (!co.routine.MoveNext()) { co.done = true; return; }
			object cur = co.routine.Current;
			if (cur is WaitForSeconds w) co.wait = Time.time + w.seconds;
			else if (cur is IEnumerator e) co.wait = StartCoroutine(co.owner, e);
			else if (cur is Coroutine || cur is AsyncOperation) co.wait = cur;
			else co.wait = null;
		}

		static bool Ready(Coroutine co)
		{
			if (co.lastFrame == frame) return false;
			switch (co.wait)
			{
				case float t: return Time.time + Eps >= t;
				case Coroutine c: return c.done;
				case AsyncOperation op: return op.isDone;
				default: return true;
			}
		}

		internal static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
				if (Ready(co)) Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (Time.time + Eps < i.due || !invokes.Contains(i)) continue;
				if (i.rate < 0) invokes.Remove(i);
				else i.due = Math.Max(i.due + i.rate, Time.time + (i.rate > 0 ? 0 : Eps * 2));
				Call(i.owner, i.method);
			}
		}
	}
}
