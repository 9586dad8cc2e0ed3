// Stand-in for the SmartIAP in-app purchase plug-in (billing service, not rebuilt here): it always
// answers unpaid, and nothing marks a product bought.
using UnityEngine;

public class SmartIAP
{
	private static readonly SmartIAP instance = new SmartIAP ();

	public static SmartIAP Instance ()
	{
		return instance;
	}

	public void Purchase (string productId)
	{
		Debug.Log ("SmartIAP: the purchase of " + productId + " was not completed");
	}

	public void RestoreCompletedTransactions ()
	{
		Debug.Log ("SmartIAP: nothing was restored");
	}
}
