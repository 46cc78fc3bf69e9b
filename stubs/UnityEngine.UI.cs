// Stand-in for Unity's UI module (namespaces UnityEngine.UI and UnityEngine.EventSystems): the
// components hold what the scripts set on them; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
	public class Image : Component { public Sprite sprite; public Color color = Color.white; }
	public class Button : Component { public bool interactable = true; public Image image; }
	public class Slider : Component { public float value; }
	public class Scrollbar : Component { public float value; }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
