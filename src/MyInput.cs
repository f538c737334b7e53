/*
 * Keeps shared static input state for up to g_MaxInputs slots. The mouse always uses slot 0, and
 * touches are bound to slots by fingerId. Start must run before anything else because it allocates
 * every array. After that, Update runs once per frame: it copies the current press and point
 * values into the Prev arrays, refreshes the press, drag and finger-to-slot state from the mouse
 * or touches, then reads a screen point for each slot. Callers compare a slot with its Prev value
 * to detect presses and movement.
 */
using UnityEngine;

public class MyInput{

	public static bool [] g_KeyDown;		//Stores if a key is pressed for each input SINGLE PRESS
	public static bool [] g_KeyDownPrev;	//Stores the key state of the previous frame for each input
	public static bool [] g_KeyDrag;		//Stores if a key is pressed for each input for multiple frames
	public static Ray [] g_Ray;				//Stores projected rays for each input
	public static Vector2 [] g_ScreenPoint;	//Stores the clicked location for each input
	public static Vector2 [] g_ScreenPointPrev;	//Stores the location of the previous frame for each input
	public static Vector3 [] g_CollisionPoint;	//Stores the point of collision is rays hit anything
	public static RaycastHit [] g_CollisionHit;

	public static int g_MaxInputs = 5;
	public static bool g_CollectDataOnCollision = true;

	public static Camera thisCamera;

	//mouse check
	public static bool b_usingMouse = false;
	static public int[] n_fingerIDs;

	//CAM CALLERS
	public static void SetCamera(Camera cam)
	{
		thisCamera = cam;
	}
	
	
	public static void Awake()
	{
		thisCamera = Camera.main;
	}
	
	public static void Start()
	{
		g_KeyDown = new bool[g_MaxInputs];	
		g_KeyDownPrev = new bool[g_MaxInputs];
		g_KeyDrag = new bool[g_MaxInputs];
		g_Ray = new Ray[g_MaxInputs];
		g_ScreenPoint = new Vector2[g_MaxInputs];
		g_ScreenPointPrev = new Vector2[g_MaxInputs];
		g_CollisionPoint = new Vector3[g_MaxInputs];
		g_CollisionHit = new RaycastHit[g_MaxInputs];
		
		// A value of -1 marks a slot that no finger has claimed yet.
		n_fingerIDs = new int[g_MaxInputs];
		for(int i = 0; i < g_MaxInputs; i++)
		{
			g_KeyDown[i] = false;
			g_KeyDownPrev[i] = false;
			g_KeyDrag[i] = false;
			g_ScreenPoint[i] = new Vector2(0.0f, 0.0f);
			g_CollisionPoint[i] = new Vector3(0.0f, 0.0f, 0.0f);
			n_fingerIDs[i] = -1;
		}
	}
	
	public static void OnMouseDown()
	{
		g_KeyDown[0] = true;
		b_usingMouse = true;
		n_fingerIDs[0] = 0;
	}
	
	public static void OnMouseDrag()
	{
		g_KeyDrag[0] = true;
	}
	public static void OnMouseUp()
	{
		g_KeyDown[0] = false;
		
		g_KeyDrag[0] = false;
	}
	
	public static void Update() {
		
		for(int i = 0; i < g_MaxInputs; i++){
			// Previous-frame values must be saved before CheckInput overwrites the current ones.
			g_KeyDownPrev[i] = g_KeyDown[i];
			g_ScreenPointPrev[i] = g_ScreenPoint[i];
		}
		
		CheckInput();
		
		for(int i = 0; i < g_MaxInputs; i++){
			CollectData(i);
		}
	}
	
	static void CheckMouseInput()
	{
		if(Input.GetMouseButtonDown(0))
		{
			b_usingMouse = true;
			g_KeyDown[0] = true;
			n_fingerIDs[0] = 0;
		}
		
		if(b_usingMouse)
		{
			if(Input.GetMouseButtonUp(0))
			{
				g_KeyDown[0] = false;
				g_KeyDrag[0] = false;
			}
			if(Input.GetMouseButton(0))
			{
				g_KeyDrag[0] = true;
			}
		}
	}
	
	static void CheckInput()
	{
		// Touches take over from the mouse, so its flag is cleared once any touch is down.
		if(Input.touchCount > 0)
			b_usingMouse = false;

		for(int i = 0; i < Input.touchCount && i < g_MaxInputs; i++)
		{
			CheckTouchDown(i);
			CheckTouchMove(i);
			CheckTouchEnded(i);
		}
		
		// With no mouse and no touches, every slot's press, drag, point and collision values are
		// cleared.
		if(!b_usingMouse && Input.touchCount == 0)
		{
			for(int i = 0; i < g_MaxInputs; i++)
			{
				g_KeyDown[i] = false;
				g_KeyDownPrev[i] = false;
				g_KeyDrag[i] = false;
				g_ScreenPoint[i] = new Vector2(0.0f, 0.0f);
				g_CollisionPoint[i] = new Vector3(0.0f, 0.0f, 0.0f);
				
			}
		}
	}
	
	static void CheckTouchMove(int i)
	{
		Touch theTouch = Input.GetTouch(i);
		int j = 0;
		
		// Moved sets drag on the finger's slot and Stationary clears it, so g_KeyDrag reflects
		// motion in this frame only.
		if(theTouch.phase == TouchPhase.Moved)
		{
			for(j = 0; j < g_MaxInputs; j++)
			{
				if(theTouch.fingerId == n_fingerIDs[j])
				{
					g_KeyDrag[j] = true;
				}
			}
		}
		else if(theTouch.phase == TouchPhase.Stationary)
		{
			for(j = 0; j < g_MaxInputs; j++)	
			{
				if(theTouch.fingerId == n_fingerIDs[j])
				{
					g_KeyDrag[j] = false;
				}
			}
		}
		
	}
	
	static void CheckTouchDown(int i)
	{		
		if(Input.GetTouch(i).phase == TouchPhase.Began)
		{
			for(int j = 0; j < g_MaxInputs; j++)
			{
				// && binds tighter than ||, so the first slot that is either unpressed and
				// unclaimed or already holds this finger wins. If no slot matches, the touch is
				// dropped.
				if(!g_KeyDown[j] && n_fingerIDs[j] == -1 || 
					(n_fingerIDs[j] == Input.GetTouch(i).fingerId))
				{
					g_KeyDown[j] = true;
					n_fingerIDs[j] = Input.GetTouch(i).fingerId;
					break;
				}
			}
		}
	}
	
	static void CheckTouchEnded(int i)
	{
		Touch theTouch = Input.GetTouch(i);
		
		if((theTouch.phase == TouchPhase.Ended) || (theTouch.phase == TouchPhase.Canceled))
		{	
			for(int j = 0; j < g_MaxInputs; j++)
			{
				if(theTouch.fingerId == n_fingerIDs[j])
				{
					g_KeyDown[j] = false;
					g_KeyDrag[j] = false;
				}
			}
		}
	}

	static int FindInputIndexGivenArrayID(int i)
	{
		int fingerId = n_fingerIDs[i];
		for(int j = 0; j < Input.touchCount; j++)
		{
			if(Input.GetTouch(j).fingerId == fingerId)
			{
				return j;
			}
		}
		// -666 means the slot's finger is not among the current touches.
		return -666;
	}

	static void SetScreenPoint(int i)
	{
		if(!b_usingMouse)
		{
			int inputIndex = FindInputIndexGivenArrayID(i);
			// If the finger is not found, the slot keeps its last screen point.
			if(inputIndex != -666)
			{
				g_ScreenPoint[i] = Input.GetTouch(inputIndex).position;
			}
		}
		else
		{
			// The mouse position is used for whichever slot is asked for.
			g_ScreenPoint[i] = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		}
	}
	
	public static Vector2 GetInputLocation(int ind)
	{
		if(!b_usingMouse)
			return new Vector2(g_ScreenPoint[ind].x, g_ScreenPoint[ind].y);
		
		return new Vector2(g_ScreenPoint[ind].x, g_ScreenPoint[ind].y);
	}
	/// <summary>
	/// x is previous minus current, and y reduces to current minus previous. For example, a move
	/// from (100,200) to (110,250) gives (-10, 50).
	/// </summary>
	public static Vector2 GetInputLocationDiff(int ind)
	{
		if(!b_usingMouse)
			return new Vector2(g_ScreenPointPrev[ind].x - g_ScreenPoint[ind].x, 
								Screen.height - g_ScreenPointPrev[ind].y - (Screen.height - g_ScreenPoint[ind].y));
		
		return new Vector2(g_ScreenPointPrev[ind].x - g_ScreenPoint[ind].x, 
								Screen.height - g_ScreenPointPrev[ind].y - (Screen.height - g_ScreenPoint[ind].y));
	}
	private static void CollectData(int i)
	{
		SetScreenPoint(i);
	}
}
