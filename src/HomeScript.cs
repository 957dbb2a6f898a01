using UnityEngine;

// The Home scene: its intro animation sets animIsPlaying while it plays.
public class HomeScript : MonoBehaviour {
	
	public bool animIsPlaying;
}
