using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The scripts share static state, as in one Unity process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh start of the game would: the host reset, the scripts' static fields
/// back to their first values, the example's levels registered.
/// </summary>
public abstract class GameTest
{
	static Dictionary<FieldInfo, object> firstValues;

	protected GameTest()
	{
		Host.Reset();
		if (firstValues == null) firstValues = SaveStatics();
		foreach (var f in firstValues)
		{
			object v = f.Value;
			if (v is IList && !(v is Array)) v = Activator.CreateInstance(v.GetType());
			f.Key.SetValue(null, v);
		}
		Scenes.Register();
	}

	// A returning player (past the tutorial, which saves these two keys) on the gameplay level's
	// start screen.
	protected static void Gameplay()
	{
		PlayerPrefs.SetInt("tutorial", 0);
		PlayerPrefs.SetInt("pet4", 1);
		Application.LoadLevel("gameplay");
		Host.Run(1);
	}

	static Dictionary<FieldInfo, object> SaveStatics()
	{
		var saved = new Dictionary<FieldInfo, object>();
		foreach (Type t in typeof(player).Assembly.GetTypes())
		{
			if (t.Namespace != null || t.ContainsGenericParameters) continue;
			RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsInitOnly && !f.IsLiteral) saved[f] = f.GetValue(null);
		}
		return saved;
	}
}
