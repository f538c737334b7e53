/*
 * Each click moves the current scene to a far offscreen point and disables its lights and audio.
 * It then activates the next scene, wrapping after the last, at its recorded position and turns
 * its lights and audio back on. Start records these for every scene, so it must run before
 * Clicked.
 */
using UnityEngine;
using System.Collections.Generic;

public class CycleScenes : MonoBehaviour {
	
	public List<GameObject> scenes = new List<GameObject>();
	
	public Transform scenesRoot;
	
	private int nIndex;
	
	private Vector3[] scenePositions;
	private Vector3 offscreenPosition;
	
	private List<Light[]> sceneLights;
	private List<AudioSource[]> sceneAudio;
	
	void Awake() {
		offscreenPosition = new Vector3(5000,5000,0);
	}
	
	// Use this for initialization
	void Start () {
		
		if(scenesRoot != null) {
			foreach(Transform child in scenesRoot) {
				scenes.Add(child.gameObject);
			}
		}
		
		// The last active scene in the list becomes current; if none is active, index 0 is used.
		for(int i = 0 ; i < scenes.Count ; i++) {
			if(scenes[i].activeSelf) {
				nIndex = i;
			}
		}
		
		scenePositions = new Vector3[scenes.Count];
		sceneLights = new List<Light[]>();
		sceneAudio = new List<AudioSource[]>();
		for(int i = 0 ; i < scenes.Count ; i++) {
			scenePositions[i] = scenes[i].transform.position;
			
			// Inactive children are included, so scenes that are inactive at Start still get
			// toggled.
			sceneLights.Add(scenes[i].GetComponentsInChildren<Light>(true));
			sceneAudio.Add(scenes[i].GetComponentsInChildren<AudioSource>(true));
		}
	}
	
	void Clicked() {
		
		scenes[nIndex].transform.position = offscreenPosition;
		foreach(Light l in sceneLights[nIndex]) {
			l.enabled = false;	
		}
		foreach(AudioSource s in sceneAudio[nIndex]) {
			s.enabled = false;	
		}
		
		nIndex++;
		
		if(nIndex >= scenes.Count) {
			nIndex = 0;
		}
		
		scenes[nIndex].SetActive(true);
		
		scenes[nIndex].transform.position = scenePositions[nIndex];
		foreach(Light l in sceneLights[nIndex]) {
			l.enabled = true;	
		}
		foreach(AudioSource s in sceneAudio[nIndex]) {
			s.enabled = true;	
		}
	}
}
