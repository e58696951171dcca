// Stand-in for UnityEngine.Mathf.
namespace UnityEngine;

public static class Mathf
{
	public static int RoundToInt(float f) => (int)Math.Round(f);
}
