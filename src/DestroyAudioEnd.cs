/*
 * Destroys this object on the first frame its AudioSource isn't playing.
 */
using UnityEngine;

public class DestroyAudioEnd : MonoBehaviour {
	
	void Update() {
		if(!audio.isPlaying) {
			Destroy(gameObject);	
		}
	}
	
}
