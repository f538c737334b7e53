using UnityEngine;

/// <summary>
/// Records a tagged object's starting pose, and restores it when clicked.
/// </summary>
public class ResetTransformOnClick : MonoBehaviour {
	
	public string objectsTag;
	public Transform targetTransform;
	
	private Vector3 copyPos;
	private Vector3 copyScale;
	private Quaternion copyRot;
	
	// Use this for initialization
	void Start () {
		
		// The tag is used only when no target is assigned in the inspector.
		if(targetTransform == null)
		{
			GameObject thisObject = GameObject.FindGameObjectWithTag(objectsTag);
			
			if(thisObject != null)
			{
				targetTransform = thisObject.transform;
			}
		}
		
		if(targetTransform != null)
		{
			copyPos = targetTransform.position;
			copyScale = targetTransform.localScale;
			copyRot = targetTransform.rotation;
		}
	}
	
	void Clicked()
	{
		// The object is found by tag again, not through targetTransform, and gets the saved world
		// position, local scale and rotation.
		GameObject thisObject = GameObject.FindGameObjectWithTag(objectsTag);
		
		if(thisObject != null)
		{
			thisObject.transform.position = copyPos;
			thisObject.transform.localScale = copyScale;
			thisObject.transform.rotation = copyRot;
		}
	}
}
