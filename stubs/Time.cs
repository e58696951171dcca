// Stand-in for UnityEngine.Time: Engine.Frame moves time on.
namespace UnityEngine;

public static class Time
{
	public static float time, timeScale = 1;
}
