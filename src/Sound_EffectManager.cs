/*
 * Plays button clips once through one AudioSource; Awake publishes the instance statically for
 * callers.
 */
using UnityEngine;

public class Sound_EffectManager : MonoBehaviour
{
	public static Sound_EffectManager _effectSoundManager;

	public AudioSource _audioSource;
	public AudioClip _ButtonBase01;
	public AudioClip _ButtonBase02;

	void Awake ()
	{
		_effectSoundManager = this;
	}

	public void PlaySound(AudioClip _clip)
	{
		_audioSource.PlayOneShot(_clip);
	}
}
