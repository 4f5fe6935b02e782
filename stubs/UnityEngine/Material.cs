// Stand-in for the Unity engine's materials, shaders and colours: values kept, nothing drawn.
using System.Collections.Generic;

namespace UnityEngine;

public enum MaterialGlobalIlluminationFlags { None, RealtimeEmissive }

public class Material : Object
{
	Dictionary<int, object> _values = new Dictionary<int, object>();

	public MaterialGlobalIlluminationFlags globalIlluminationFlags;

	/// <summary>
	/// The shader argument is ignored here, while Unity builds the material from it.
	/// </summary>
	public Material(Shader shader) { }

	public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
	public void SetColor(string name, Color value) => _values[Shader.PropertyToID(name)] = value;
	public Color GetColor(string name) => _values.TryGetValue(Shader.PropertyToID(name), out var value) ? (Color)value : default;
	public void SetFloat(int nameID, float value) => _values[nameID] = value;
	public float GetFloat(string name) => _values.TryGetValue(Shader.PropertyToID(name), out var value) ? (float)value : 0f;

	internal override Object Copy()
	{
		var copy = (Material)base.Copy();
		copy._values = new Dictionary<int, object>(_values);
		return copy;
	}
}

public class Shader : Object
{
	static readonly Dictionary<string, Shader> _loaded = new Dictionary<string, Shader>();
	static readonly Dictionary<string, int> _ids = new Dictionary<string, int>();

	/// <summary>
	/// Unity has no Load; here Find returns only shaders registered by Load, and null for any other
	/// name.
	/// </summary>
	public static Shader Load(string name) => _loaded[name] = new Shader { name = name };
	public static Shader Find(string name) => _loaded.GetValueOrDefault(name);

	public static int PropertyToID(string name)
	{
		if (!_ids.TryGetValue(name, out int id))
			_ids[name] = id = _ids.Count + 1;
		return id;
	}
}

public struct Color
{
	public float r, g, b, a;

	public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

	public static Color red => new(1, 0, 0);
	public static Color green => new(0, 1, 0);
	public static Color blue => new(0, 0, 1);
	public static Color yellow => new(1, 1, 0);
	public static Color cyan => new(0, 1, 1);
	public static Color magenta => new(1, 0, 1);
	public static Color white => new(1, 1, 1);
	public static Color clear => new(0, 0, 0, 0);

	public static Color operator *(Color c, float f) => new(c.r * f, c.g * f, c.b * f, c.a * f);
	public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
}

public static class DynamicGI
{
	public static void SetEmissive(Renderer renderer, Color color) { }
	public static void UpdateEnvironment() { }
}
