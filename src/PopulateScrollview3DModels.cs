/*
 * Fills a UI table with preview copies of every prefab in a Resources folder, one per interval.
 * Each clone is stripped of colliders, physics and gameplay scripts, moved to the item's layer and
 * posed inside a copy of the template, and the table is told to reposition. objIndex counts
 * finished items, so re-enabling resumes where a stopped coroutine left off; once all are done the
 * component removes itself.
 */
using UnityEngine;
using System.Collections;

public class PopulateScrollview3DModels : MonoBehaviour {

	public string folderWithPrefs;
	public GameObject template;
	public UISprite templateSprite;
	public ClickedItem templateItemScript;
	public ClickedSkin templateSkinScript;
	public UITable table;

	int objIndex;

	public float fInterval = 0.2f;
	bool bStarted;

	Object[] objs;

	// Use this for initialization
	void Start () 
	{
		objs = Resources.LoadAll(folderWithPrefs);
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
		// The template is only a source for copies, so it is kept hidden.
		template.SetActive(false);
		for(int i = indx; i < objs.Length; i++)
		{
			Object t = objs[i];
			yield return new WaitForSeconds(fTimeToPause);

			templateSprite.alpha = 0.0f;


			if(templateItemScript)
			{
				templateItemScript.objToActiveOnClick = (GameObject)t;



				// The price is the run of digits at the start of the prefab name, e.g. 250Rocket
				// gives 250; with no leading digit the string is empty and TryParse sets 0.
				string strNum = t.name;
				string finalNum = string.Empty;
				foreach(char c in strNum)
				{
					if(c >= '0' && c <= '9')
						finalNum += c;
					else
						break;
				}

				int.TryParse(finalNum,out templateItemScript.nPrice);
			}

            GameObject go = (GameObject)Instantiate(template);

            GameObject goChild = (GameObject)Instantiate(t);
			Collider[] cols = goChild.GetComponentsInChildren<Collider>(true);
			foreach(Collider c in cols)
				DestroyImmediate(c);

			go.SetActive(true);
			goChild.SetActive(true); // since inactive so we dont bake lighting

			WeaponLaunch weaponLauncher = goChild.GetComponent<WeaponLaunch>();
			WeaponExplode weaponExplode = goChild.GetComponent<WeaponExplode>();
			Car carScript = goChild.GetComponent<Car>();
			Lightning lightning = goChild.GetComponent<Lightning>();
			ExplodeBot explodeBot = goChild.GetComponent<ExplodeBot>();

			// These scripts are disabled so they don't run on the preview.
			if(weaponLauncher != null)
				weaponLauncher.enabled = false;
			if(weaponExplode != null)
				weaponExplode.enabled = false;
			if(carScript != null)
				carScript.enabled = false;
			if(lightning != null)
				lightning.enabled = false;
			if(explodeBot != null)
				explodeBot.enabled = false;

			goChild.layer = go.layer;
			Transform[] transforms = goChild.GetComponentsInChildren<Transform>(true);
			foreach(Transform child in transforms)
				child.gameObject.layer = go.layer;

			goChild.transform.parent = go.transform;
			goChild.transform.localPosition = new Vector3(0, 0, 0.0f);
			goChild.transform.localRotation = Quaternion.identity;
			goChild.transform.localScale = new Vector3(80.0f, 80.0f, 80.0f);

			go.transform.parent = gameObject.transform;
			go.transform.localScale = template.transform.localScale;
			go.transform.localRotation = template.transform.localRotation;
			go.transform.localPosition = template.transform.localPosition;

			Renderer[] renders = goChild.GetComponentsInChildren<Renderer>(true);
			Vector3 point = Vector3.zero;
			// The pivot is the average of the renderers' bound centres, used below to turn the
			// model about its visual middle.
			foreach(Renderer r in renders)
				point += r.bounds.center;

			Rigidbody[] rigidbodies = goChild.GetComponentsInChildren<Rigidbody>(true);
			foreach(Rigidbody r in rigidbodies)
			{
				// It is made kinematic first, since Destroy only removes the body at the end of
				// the frame.
				r.isKinematic = true;
				Destroy(r);
			}

			point /= renders.Length;

			goChild.transform.RotateAround(point, Vector3.up, 90);
			goChild.transform.localPosition += new Vector3(0, 0, 60);
			goChild.transform.RotateAround(point, Vector3.forward, 45);

			

			go.name = goChild.name;
			// Instantiate appends (Clone), seven characters, which are cut so the item carries the
			// prefab's name.
			if(go.name.EndsWith("(Clone)"))
				go.name = go.name.Substring(0, go.name.Length-7);

			if(weaponLauncher != null)
			{
				switch(weaponLauncher.scaleType)
				{
				case WeaponLaunch.eScale.SMALL:
					// Small weapons are shown at twice the preview scale, 80 becoming 160.
					goChild.transform.localScale = goChild.transform.localScale * 2.0f;
					break;
				}
			}

			// Strips every component other than transforms, mesh filters and renderers, leaving only
			// the visuals.
			Component[] comps = goChild.GetComponentsInChildren<Component>(true);
			foreach(Component comp in comps)
			{
				if(comp.GetType() != typeof(Transform) && comp.GetType() != typeof(MeshFilter) && comp.GetType() != typeof(MeshRenderer) &&
				   comp.GetType() != typeof(SkinnedMeshRenderer) && comp.GetType() != typeof(Material) &&
				   comp.GetType() != typeof(Renderer))
				{
					DestroyImmediate(comp);
				}
			}

			table.repositionNow = true;

			objIndex++;
		} //foreach object

		// Removing this component means OnEnable can no longer restart spawning.
		Destroy(this);
		
	}//spawn items coroutine
}
