using UnityEngine;

/// <summary>
/// Sets up first-launch cash and ads, and turns taps that reach the world into ClickedInScene
/// calls.
/// </summary>
public class SceneManager : MonoBehaviour {

	public static GameObject objectToSpawn;
	public static ClickedItem clickedItem;
	public GameObject world;
	public TweenPosition[] guiTween;
	public Camera guiCamera;
	// Use this for initialization
	void Start () 
	{
		//reset
		if(CryptoPlayerPrefs.GetInt("FirstEnter") == 0)
		{
			CryptoPlayerPrefs.SetInt("FirstEnter", 1);
			UpdateCash.SetCash(500);
		}

		if(CryptoPlayerPrefs.GetInt("AdRemoval") >= 1)
		{
			PPPromoBinding.applicationDidLaunchDontShowAdPromos();
			PPPromoBinding.userDidPurchaseAdRemoval();
		}
		else
		{
			AdsManager.Init();
		}
	}

	void ClickedInScene(Vector3 point)
	{
		if(clickedItem != null)
		{
			clickedItem.ClickedInScene(point);
		}
	}

	void Update()
	{
		bool bTouch = false;
		foreach(Touch touch in Input.touches)
		{
			bTouch = true;
			if(touch.phase == TouchPhase.Ended)
			{
				Ray ray = camera.ScreenPointToRay(touch.position);
				RaycastHit hit = new RaycastHit();				
				Ray ray2 = guiCamera.ScreenPointToRay(touch.position);
				// Counts a tap only if it hits the world and no GUI collider, so UI touches do not
				// reach the scene.
				if(Physics.Raycast(ray, out hit) && !Physics.Raycast(ray2))
				{
					ClickedInScene(hit.point);
				}
			}
		}

		// Mouse path, used only for the mouse and without touches: a release is down last frame and
		// up now. A touch's slot shows the same release a frame after the touch path took it.
		if( bTouch == false && MyInput.b_usingMouse &&
		   !MyInput.g_KeyDown[0] && MyInput.g_KeyDownPrev[0])
		{
				Ray ray = camera.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit = new RaycastHit();				
				Ray ray2 = guiCamera.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit) && !Physics.Raycast(ray2))
				{
					ClickedInScene(hit.point);
				}
		}

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
