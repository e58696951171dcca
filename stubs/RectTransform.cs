// Stand-in for UnityEngine.RectTransform: its values are kept, not laid out.
namespace UnityEngine;

public class RectTransform : Transform
{
	public Vector2 anchoredPosition, sizeDelta, offsetMin, offsetMax;
}
