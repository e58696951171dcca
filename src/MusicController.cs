/*
 * Publishes itself statically on Awake; SetVolumn sets its AudioSource's volume.
 */
using UnityEngine;

public class MusicController : MonoBehaviour
{
	public static MusicController music;
	public AudioSource audioSource;

	void Awake()
	{
		music = this;
	}

	public void SetVolumn(float volume)
	{
		audioSource.volume = volume;
	}
}
