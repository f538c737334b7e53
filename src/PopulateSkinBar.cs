/*
 * Builds a bar of character previews from every prefab in a Resources folder, one per interval.
 * Each is cloned under a copy of the template item, posed like templateObjectPlacement, stripped
 * to its visible parts, untagged and moved to this object's layer. objIndex lets OnEnable resume
 * after a disable; at the end both the template and this component are destroyed.
 */
using UnityEngine;
using System.Collections;

public class PopulateSkinBar : MonoBehaviour {

	public GameObject templateItem;
	public GameObject templateObjectPlacement;
	public string characterPrefFolder;
	public UITable table;
	public ClickedSkin templateClickedScript;

	int objIndex;

	public float fInterval = 0.2f;
	bool bStarted;

	Object[] objs;

	// Use this for initialization
	void Start () 
	{
		objs = Resources.LoadAll(characterPrefFolder);
		StartCoroutine(SpawnObjects(objs, fInterval, objIndex));
		bStarted = true;
	}

	void OnEnable()
	{
		if(bStarted)
			StartCoroutine(SpawnObjects(objs, fInterval, objIndex));
	}

	IEnumerator SpawnObjects(Object[] objs, float fTimeToPause, int indx)
	{
		templateItem.SetActive(false);
		for(int i = indx; i < objs.Length; i++)
		{
			yield return new WaitForSeconds(fTimeToPause);
			Object t = objs[i];

			GameObject prefObj = (GameObject)Instantiate(t);

			templateClickedScript.characterToSpawn = (GameObject)t;
			GameObject go = (GameObject)Instantiate(templateItem);
			go.name = t.name;

			go.transform.parent = transform;
			go.transform.localScale = templateItem.transform.localScale;
			go.transform.localRotation = templateItem.transform.localRotation;
			go.transform.localPosition = templateItem.transform.localPosition;

			prefObj.transform.parent = go.transform;
			prefObj.transform.localPosition = templateObjectPlacement.transform.localPosition;
			prefObj.transform.localScale = templateObjectPlacement.transform.localScale;
			prefObj.transform.localRotation = templateObjectPlacement.transform.localRotation;

			prefObj.layer = gameObject.layer;
			// Untagging keeps tag lookups, such as the Player searches in Lightning and
			// DecapitateCharacter, from finding a preview.
			prefObj.tag = "Untagged";
			// Joints go before rigidbodies, because a joint requires a Rigidbody and the body
			// can't be removed while a joint still needs it.
			Joint[] joints = prefObj.GetComponentsInChildren<Joint>(true);
			foreach(Joint j in joints)
				DestroyImmediate(j);

			Rigidbody[] rbs = prefObj.GetComponentsInChildren<Rigidbody>(true);
			foreach(Rigidbody rigid in rbs)
				DestroyImmediate(rigid);

			Collider[] cols = prefObj.GetComponentsInChildren<Collider>(true);
			foreach(Collider c in cols)
				DestroyImmediate(c);

			// Anything left other than transforms, meshes and renderers is removed, leaving only
			// what draws the character.
			Component[] comps = prefObj.GetComponentsInChildren<Component>(true);
			foreach(Component comp in comps)
			{
				if(comp.GetType() != typeof(Transform) && comp.GetType() != typeof(MeshFilter) && comp.GetType() != typeof(MeshRenderer) &&
				   comp.GetType() != typeof(SkinnedMeshRenderer) && comp.GetType() != typeof(Material) &&
				   comp.GetType() != typeof(Renderer))
				{
					DestroyImmediate(comp);
				}
			}

			if(prefObj.rigidbody != null)
				prefObj.rigidbody.isKinematic = true;

			Transform[] transforms = prefObj.GetComponentsInChildren<Transform>(true);
			foreach(Transform child in transforms)
			{
				child.gameObject.layer = gameObject.layer;
				child.gameObject.tag = "Untagged";
			}

			go.SetActive(true);
			table.repositionNow = true;

			objIndex++;
		} //foreach object

		// The template is destroyed only after the last item, since each copy is made from it.
		Destroy(templateItem);
		Destroy(this);
		
	}//spawn items coroutine

}
