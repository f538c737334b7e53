/*
 * Opens the promotion plugin's more-apps screen when clicked.
 */
using UnityEngine;

public class MoreApps : MonoBehaviour
{
	void Clicked()
	{
		PPPromoBinding.moreGreatApps();
	}
}
