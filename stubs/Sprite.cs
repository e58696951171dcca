// Stand-in for UnityEngine.Sprite.
namespace UnityEngine;

public class Sprite : Object
{
	public Texture2D texture;
	public Rect rect;

	/// <summary>
	/// Pivot is dropped; Unity keeps it.
	/// </summary>
	public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
}
