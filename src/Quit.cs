/*
 * Quits the application when its Clicked method is invoked.
 */
using UnityEngine;

public class Quit : MonoBehaviour {


	void Clicked()
	{	
		Application.Quit();
	}
}
