/*
 * Drives MyInput from Unity's lifecycle, survives scene loads, and forwards mouse events on its
 * collider. It also stores the camera's starting pose and field of view.
 */
using System;
using UnityEngine;

public class MyInputBehavior : MonoBehaviour {
	
	public Camera cam;
	public static Action doLateInput;
	public Vector3 originalPos;
	public Quaternion originalRotation;
	public float originalFOV;
	
	// Use this for initialization
	void Awake() {
		
		DontDestroyOnLoad(this);
		MyInput.Awake();
		MyInput.SetCamera(cam);
		
		originalPos = cam.transform.position;
		originalRotation = cam.transform.rotation;
		originalFOV = cam.fieldOfView;
	}
	
	void Start()
	{
		MyInput.Start();
	}
	
	void LateUpdate () {
		
		// doLateInput runs before MyInput.Update, so it sees the state computed in the previous
		// frame.
		if(doLateInput != null)
			doLateInput();
			
		MyInput.Update();
	}
	
	void OnMouseDown()
	{
		MyInput.OnMouseDown();
	}
	
	void OnMouseDrag()
	{
		MyInput.OnMouseDrag();
	}
	
	void OnMouseUp()
	{
		MyInput.OnMouseUp();
	}
}
