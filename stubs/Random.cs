// Stand-in for UnityEngine.Random.
namespace UnityEngine;

public static class Random
{
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}
