using UnityEngine;

/// <summary>
/// Stores the player's cash in CryptoPlayerPrefs under CASH_PREF and shows it as "$" plus the
/// amount. Awake copies the inspector references into statics so static callers can update the
/// label and spawn floating text. Any static method used before an Awake has run finds those
/// statics null.
/// </summary>
public class UpdateCash : MonoBehaviour {
	
	public const string CASH_PREF = "CurrentCash";
	
	public UILabel cashLabel;
	
	public GameObject spawnCashTemplate;
	public Transform SpawnerRoot;
		
	public Camera gameCamera;	
	public Camera guiCamera;
	
	static UILabel s_cashLabel;
	static GameObject s_spawnCashTemplate;
	
	static Transform s_SpawnerRoot;
	
	static Camera s_gameCamera;
	static Camera s_guiCamera;
	
	void Awake()
	{
		// These statics are shared, so the instance whose Awake runs last supplies the references.
		s_cashLabel = cashLabel;
		s_spawnCashTemplate = spawnCashTemplate;
		s_SpawnerRoot = SpawnerRoot;
		s_gameCamera = gameCamera;
		s_guiCamera = guiCamera;
		
		_UpdateSelf();
	}
	
	void _UpdateSelf()
	{
		cashLabel.text = "$" + GetCash();
	}
	
	public static void UpdateSelf()
	{
		s_cashLabel.text = "$" + GetCash();
	}
	
	public static int GetCash()
	{
		return CryptoPlayerPrefs.GetInt(CASH_PREF);	
	}
	
	public static void SetCash(int c)
	{
		CryptoPlayerPrefs.SetInt(CASH_PREF, c);
		
		UpdateSelf();
	}
	
	public static void Purchase(int cost)
	{
		// Nothing stops the balance from going negative: 10 minus a cost of 30 gives -20.
		SetCash(GetCash() - cost);
	}
	
	public static void AddCash(int c)
	{
		// Adding is a purchase of the negated amount: from 100, AddCash(25) runs SetCash(100 -
		// (-25)), which gives 125.
		Purchase(-c);
		
		UpdateSelf();
	}
	
	public static void SpawnTextToCash(string text, Vector3 location)
	{
		MoveToPosition mtp = s_spawnCashTemplate.GetComponent<MoveToPosition>();
		
		// The template itself is configured before cloning, so the clone inherits its end point
		// and text.
		if(mtp)
		{
			mtp.endPoint = s_cashLabel.transform;
		}
		
		UILabel label = s_spawnCashTemplate.GetComponent<UILabel>();
		
		if(label)
		{
			label.text = text;
		}
		
		// The world point becomes viewport coordinates in the game camera, then a world point in
		// the GUI camera.
		Vector3 vPosition = s_gameCamera.WorldToViewportPoint(location);
		Vector3 screenPos = s_guiCamera.ViewportToWorldPoint(vPosition);
		
		GameObject template = (GameObject)Instantiate(s_spawnCashTemplate, 
			screenPos, s_spawnCashTemplate.transform.rotation);
		
		// Local values are captured before parenting, because assigning parent keeps the world
		// transform and changes the local ones.
		Vector3 localPosition = template.transform.localPosition;
		Vector3 localScale = template.transform.localScale;
		Quaternion localRotation = template.transform.localRotation;
		
		template.transform.parent = s_SpawnerRoot;
		template.transform.localRotation = localRotation;
		template.transform.localScale = localScale;
		
		template.SetActive(true);
	}
}
