// Stand-in for Unity's UI (namespace UnityEngine.UI): the components the game's scripts use, each
// telling the renderer's stand-in what it would draw.
namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public Color color = Color.white;

		public RectTransform rectTransform { get { return (RectTransform)transform; } }

		/// <summary>Placeholder sprites have no pixel size, so the rect keeps its size.</summary>
		public void SetNativeSize()
		{
		}

		internal override string Describe()
		{
			return "sprite=" + (sprite == null ? "none" : sprite.name) + " color=" + color;
		}
	}

	public class Text : Component
	{
		public string text = "";
		public Color color = Color.white;

		internal override string Describe()
		{
			return "text=\"" + text + "\" color=" + color;
		}
	}

	public class InputField : Component
	{
		public string text = "";

		internal override string Describe()
		{
			return "input=\"" + text + "\"";
		}
	}

	public class CanvasScaler : Component
	{
		public float matchWidthOrHeight;

		internal override string Describe()
		{
			return "match=" + matchWidthOrHeight;
		}
	}
}
