// Stand-in for Unity's UI package (UnityEngine.UI): the widgets keep their state; nothing is drawn.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour { }

	public class Button : Behaviour {
		public bool interactable = true;
	}

	public class Slider : Behaviour {
		public float value;
	}
}
