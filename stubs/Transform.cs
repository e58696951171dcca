// Stand-in for UnityEngine.Transform: the scene's hierarchy.
namespace UnityEngine;

public class Transform : Component
{
	internal Transform parentTransform;
	internal List<Transform> children = new List<Transform>();

	public Transform parent => parentTransform;
	public int childCount => children.Count;

	public Transform GetChild(int index) => children[index];

	/// <summary>
	/// worldPositionStays is ignored; Unity honours it.
	/// </summary>
	public void SetParent(Transform parent, bool worldPositionStays = true)
	{
		bool was = gameObject.activeInHierarchy;
		parentTransform?.children.Remove(this);
		parentTransform = parent;
		parent?.children.Add(this);
		if (!was)
			Engine.Wake(gameObject);
	}
}
