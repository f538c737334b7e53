/*
 * Plays randomly picked clips on one source in a repeating Invoke chain.
 */
using UnityEngine;

public class RandomSounds : MonoBehaviour {

	public AudioClip[] clips;
	public AudioSource source;

	public float fDelayBetweenClips;
	public float fRandomDelayBetweenClips;
	public bool bDelayedStart = true;

	// Use this for initialization
	void Start () 
	{
		if(bDelayedStart)
			Invoke("RandomSound", fDelayBetweenClips);
		else
			RandomSound();
	}
	
	void RandomSound()
	{
		if(clips.Length == 0)
			return;

		source.clip = clips[Random.Range(0, clips.Length)];
		source.Play();

		// The next clip starts fDelayBetweenClips plus up to fRandomDelayBetweenClips after this
		// one starts, e.g. 5 and 3 give 5 to 8 s.
		Invoke("RandomSound", fDelayBetweenClips + Random.Range(0.0f, fRandomDelayBetweenClips));
	}
}
