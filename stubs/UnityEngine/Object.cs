// Stand-in for the Unity engine's objects, components and hierarchy; example/ plays the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum HideFlags { None, DontSave }

public class Object
{
	public string name;
	public HideFlags hideFlags;
	bool _destroyed;

	public static implicit operator bool(Object obj) => obj != null && !obj._destroyed;
	public static T Instantiate<T>(T original) where T : Object => (T)original.Copy();
	/// <summary>
	/// Marks the object dead at once, while Unity delays destruction until the end of the current
	/// frame.
	/// </summary>
	public static void Destroy(Object obj) => obj._destroyed = true;
	internal virtual Object Copy() => (Object)MemberwiseClone();
}

public sealed class GameObject : Object
{
	List<Component> _components = new List<Component>();
	bool _active = true;

	public GameObject(string name, params Type[] components)
	{
		this.name = name;
		AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
		foreach (var type in components.Where(t => t != typeof(RectTransform)))
			AddComponent(type);
	}

	public Transform transform => (Transform)_components[0];
	public bool activeInHierarchy => _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
	public void SetActive(bool value) => _active = value;
	public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

	Component AddComponent(Type type)
	{
		var component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		_components.Add(component);
		return component;
	}

	/// <summary>
	/// A component without the named method is skipped silently, while Unity's default logs an
	/// error when no component receives the message.
	/// </summary>
	public void SendMessage(string methodName, object value = null)
	{
		foreach (var component in _components.ToList())
		{
			var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	internal override Object Copy()
	{
		var copy = (GameObject)base.Copy();
		copy._components = _components.Select(c => c.CopyTo(copy)).ToList();
		return copy;
	}
}

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);

	internal virtual Component CopyTo(GameObject owner)
	{
		var copy = (Component)Copy();
		copy.gameObject = owner;
		return copy;
	}
}

public class Transform : Component
{
	List<Transform> _children = new List<Transform>();

	public Transform parent { get; private set; }
	public Transform GetChild(int index) => _children[index];

	public void SetParent(Transform newParent)
	{
		parent?._children.Remove(this);
		parent = newParent;
		newParent?._children.Add(this);
	}

	internal override Component CopyTo(GameObject owner)
	{
		var copy = (Transform)base.CopyTo(owner);
		copy._children = new List<Transform>();
		copy.parent = null;
		foreach (var child in _children)
			Instantiate(child.gameObject).transform.SetParent(copy);
		return copy;
	}
}

public class RectTransform : Transform
{
	public enum Axis { Horizontal, Vertical }

	public Vector2 anchoredPosition, anchorMin, anchorMax, offsetMin, offsetMax, sizeDelta;

	public void SetSizeWithCurrentAnchors(Axis axis, float size)
	{
		if (axis == Axis.Horizontal) sizeDelta.x = size;
		else sizeDelta.y = size;
	}
}

public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour { }
public class Collider : Component { }
public enum ForceMode { VelocityChange }

public class Rigidbody : Component
{
	public float maxAngularVelocity = 7f;
	public Vector3 angularVelocity;

	/// <summary>
	/// The torque is added to angularVelocity at once in world axes, then scaled down to
	/// maxAngularVelocity; Unity applies it in local axes at the next physics step.
	/// </summary>
	public void AddRelativeTorque(Vector3 torque, ForceMode mode)
	{
		var v = new Vector3(angularVelocity.x + torque.x, angularVelocity.y + torque.y, angularVelocity.z + torque.z);
		float length = MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
		float scale = length > maxAngularVelocity ? maxAngularVelocity / length : 1f;
		angularVelocity = new Vector3(v.x * scale, v.y * scale, v.z * scale);
	}
}

public class Renderer : Component
{
	Material _material;

	public Material material => _material ??= new Material(null);

	internal override Component CopyTo(GameObject owner)
	{
		var copy = (Renderer)base.CopyTo(owner);
		copy._material = _material == null ? null : Instantiate(_material);
		return copy;
	}
}
