// Plain stand-in for Unity's UI module (not rebuilt here): the members of Text, Image and Button
// that src/ calls. Nothing is drawn.
namespace UnityEngine.UI {
	public class Graphic : Behaviour {
		public Color color = Color.white;
	}

	public class Text : Graphic {
		public string text;
	}

	public class Image : Graphic {
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}
}
