using UnityEngine;

/// <summary>
/// Holds a turret, paired start and end location arrays, and a prefab reference. It defines no
/// behaviour.
/// </summary>
public class Tank : MonoBehaviour {
	
	public Transform[] startLocations;
	public Transform[] endLocations;

	public Transform turret;
	public GameObject launchPref;
	
	private Transform player;
	
	private int index = 0;
}
