using UnityEngine;

/// <summary>
/// Simple script that sends the specified message to the target when the trigger mode is met.
/// </summary>

public class CheckPlayerPref : MonoBehaviour
{
	/// <summary>
	/// Enum names match NGUI event messages.
	/// </summary>
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnDoubleClick,
	}

	public enum eOperation
	{
		LESS,
		GREATER,
		EQUAL,
		LESSEQUAL,
		GREATEREQUAL,
	}

	//PlayerPref To Check:
	public string playerPref;
	public int value;
	public eOperation operation;

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;
	public bool includeChildren = false;

	bool mStarted = false;
	bool mHighlighted = false;

	/// <summary>
	/// Compares the stored int to value, e.g. LESS with value 3 passes while the pref is 0 to 2.
	/// </summary>
	bool Check()
	{
		switch(operation)
		{
		case eOperation.LESS:
			if(CryptoPlayerPrefs.GetInt(playerPref) < value)
				return true;
			break;
		case eOperation.GREATER:
			if(CryptoPlayerPrefs.GetInt(playerPref) > value)
				return true;
			break;
		case eOperation.EQUAL:
			if(CryptoPlayerPrefs.GetInt(playerPref) == value)
				return true;
			break;
		case eOperation.LESSEQUAL:
			if(CryptoPlayerPrefs.GetInt(playerPref) <= value)
				return true;
			break;
		case eOperation.GREATEREQUAL:
			if(CryptoPlayerPrefs.GetInt(playerPref) >= value)
				return true;
			break;
		}

		return false;
	}

	void Start ()
	{
		mStarted = true;
	}

	/// <summary>
	/// If the object is highlighted, we should be receiving an OnHover event.
	/// </summary>

	void OnEnable()
	{
		// Sends the hover state again on re-enable, since it may have changed while disabled.
		if (mStarted && mHighlighted) OnHover(UICamera.IsHighlighted(gameObject));
	}

	/// <summary>
	/// Call the notify function when the mouse hovers over this object.
	/// </summary>

	void OnHover (bool isOver)
	{
		if (enabled)
		{
			if (isOver && trigger == Trigger.OnMouseOver || !isOver && trigger == Trigger.OnMouseOut)
			{
				Send();
			}
			mHighlighted = isOver;
		}
	}

	/// <summary>
	/// Call the notify function when the object gets pressed.
	/// </summary>

	void OnPress (bool isPressed)
	{
		if (enabled)
		{
			if (isPressed && trigger == Trigger.OnPress || !isPressed && trigger == Trigger.OnRelease)
				Send();
		}
	}

	/// <summary>
	/// Call the notify function on the click event.
	/// </summary>

	void OnClick ()
	{
		if (enabled && trigger == Trigger.OnClick) Send();
	}

	/// <summary>
	/// Call the notify function on the double-click event.
	/// </summary>

	void OnDoubleClick ()
	{
		if (enabled && trigger == Trigger.OnDoubleClick) Send();
	}

	/// <summary>
	/// Send the notification.
	/// </summary>

	void Send ()
	{
		// Does nothing unless the stored value passes the check.
		if( !Check() )
			return;

		if (string.IsNullOrEmpty(functionName)) return;
		// Targets this object when none is set.
		if (target == null) target = gameObject;

		if (includeChildren)
		{
			Transform[] transforms = target.GetComponentsInChildren<Transform>();

			for (int i = 0, imax = transforms.Length; i < imax; ++i)
			{
				Transform t = transforms[i];
				// Passes this object as the message argument; DontRequireReceiver skips objects
				// lacking the method.
				t.gameObject.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
		}
	}
}
