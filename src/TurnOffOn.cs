using UnityEngine;

/// <summary>
/// Deactivates its object after delay seconds. The timer starts in Awake, in Start, or in both,
/// depending on the flags.
/// </summary>
public class TurnOffOn : MonoBehaviour {

	public bool bAwake = false;
	public bool bStart;
	
	public float delay = 0.0f;
	
	void Start()
	{
		if(bStart)
			Invoke("TurnOff", delay);
	}
	
	void Awake()
	{
		if(bAwake)
			Invoke("TurnOff", delay);
	}
	
	void TurnOff()
	{
		gameObject.SetActive(false);
	}
}
