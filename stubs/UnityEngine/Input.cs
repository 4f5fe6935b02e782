// Stand-in for the Unity engine's input, maths, logging, events and attributes; the host sets keys.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public enum KeyCode { Space, UpArrow, DownArrow }

public static class Input
{
	static readonly HashSet<KeyCode> _held = new HashSet<KeyCode>();

	public static bool anyKeyDown { get; set; }
	public static bool GetKey(KeyCode key) => _held.Contains(key);

	/// <summary>
	/// SetKey has no Unity counterpart; GetKey here reports only keys set through it, never a real
	/// keyboard.
	/// </summary>
	public static void SetKey(KeyCode key, bool held)
	{
		if (held) _held.Add(key);
		else _held.Remove(key);
	}
}

public struct Vector2
{
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public static class Mathf
{
	public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Random
{
	public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
}

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
}

public class HeaderAttribute : Attribute
{
	public HeaderAttribute(string header) { }
}

public class UnityEvent
{
	readonly List<Action> _listeners = new List<Action>();

	public void AddListener(Action call) => _listeners.Add(call);

	public void Invoke()
	{
		foreach (var call in _listeners.ToArray())
			call();
	}
}
