// Stand-in for the Unibill billing plug-in: it answers unpaid, so every purchase fails unless a test says otherwise.
using System;

public enum UnibillState { SUCCESS }

public enum PurchaseType { Consumable, NonConsumable }

public class PurchasableItem {
	public string Id, name;
	public PurchaseType PurchaseType;

	public PurchasableItem(string szId) {
		Id = name = szId;
	}
}

public static class Unibiller {
	public static event Action<UnibillState> onBillerReady;
	public static event Action<PurchasableItem> onPurchaseComplete, onPurchaseFailed, onPurchaseCancelled;
	public static event Action<bool> onTransactionsRestored;
	static bool s_bPaid;

	/// <summary>
	/// Unibill lists the items configured in its inventory; this stub always returns none.
	/// </summary>
	public static PurchasableItem[] AllPurchasableItems => new PurchasableItem[0];

	public static void Initialise() {
		if(onBillerReady != null) onBillerReady(UnibillState.SUCCESS);
	}

	public static void initiatePurchase(string id) {
		// Unibill runs the store's purchase flow and reports later; here it answers at once.
		Action<PurchasableItem> result = s_bPaid ? onPurchaseComplete : onPurchaseFailed;
		if(result != null) result(new PurchasableItem(id));
	}

	public static void restoreTransactions() {
		if(onTransactionsRestored != null) onTransactionsRestored(true);
	}

	// Test-only: makes later purchases complete as if paid.
	public static void SetPaidForTest(bool bPaid) {
		s_bPaid = bPaid;
	}

	internal static void Reset() {
		onBillerReady = null;
		onPurchaseComplete = onPurchaseFailed = onPurchaseCancelled = null;
		onTransactionsRestored = null;
		s_bPaid = false;
	}
}
