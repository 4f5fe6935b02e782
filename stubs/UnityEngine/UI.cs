// Stand-in for the Unity engine's UI, scene loading and post-processing helpers.
namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public UnityEvent onClick = new UnityEvent();

		internal override Component CopyTo(GameObject owner)
		{
			var copy = (Button)base.CopyTo(owner);
			copy.onClick = new UnityEvent();
			return copy;
		}
	}

	public class Slider : Behaviour
	{
		float _value;

		public UnityEvent onValueChanged = new UnityEvent();

		public float value
		{
			get => _value;
			set
			{
				if (_value == value) return;
				_value = value;
				onValueChanged.Invoke();
			}
		}
	}

	public class Text : Behaviour { public string text; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string RequestedScene { get; private set; }
		/// <summary>
		/// Only records the name, which demos and tests read back; Unity actually loads the scene.
		/// </summary>
		public static void LoadScene(string sceneName) => RequestedScene = sceneName;
	}
}

namespace UnityEngine.PostProcessing
{
	public static class GraphicsUtils
	{
		public static void Destroy(Object obj)
		{
			if (obj != null) Object.Destroy(obj);
		}
	}
}
