using UnityEngine;

// Plays sound effects once, and one music clip in a loop.
public class SoundEventManager : MonoBehaviour {
	
	public static SoundEventManager I;
	
	private AudioSource effects;
	private AudioSource music;
	
	void Awake(){
		I = this;
		effects = gameObject.AddComponent<AudioSource>();
		music = gameObject.AddComponent<AudioSource>();
		music.loop = true;
	}
	
	public void Play(AudioClip clip){ effects.PlayOneShot(clip); }
	
	public void PlayLoop(AudioClip clip){ music.clip = clip; music.Play(); }
	
	public void StopLoopNow(AudioClip clip){ if( music.clip == clip ) music.Stop(); }
}
