// Stand-in for UnityEngine.AudioSource: nothing is played.
namespace UnityEngine;

public class AudioSource : Component
{
	public float volume = 1;
}
