// Stand-in for UnityEngine.Screen.
namespace UnityEngine;

public static class Screen
{
	public static int width = 1080, height = 1920;
}
