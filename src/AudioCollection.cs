using UnityEngine;

// The scene's menu sound clips.
public class AudioCollection : MonoBehaviour {
	
	public static AudioCollection Instance;
	
	public AudioClip menu_next, menu_clic, menu_back, menu_music;
	
	void Awake(){ Instance = this; }
}
