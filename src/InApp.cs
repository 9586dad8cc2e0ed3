using UnityEngine;

/// <summary>
/// In applictaion Purchase
/// </summary>
public class InApp : MonoBehaviour {

	void Awake()
	{
	}
	
	/// <summary>
	/// Call to remove Adds.
	/// </summary>
	public void RemoveAdds()
	{
		// This only starts the purchase; the result arrives through SmartIAP.
		SmartIAP.Instance ().Purchase ("com.spy.car.road.riot.traffic.rivals.removeads");
	}
	
	/// <summary>
	/// Restore this instance.
	/// </summary>	
	public void Restore()
	{
		// Asks SmartIAP to restore earlier purchases.
		SmartIAP.Instance ().RestoreCompletedTransactions ();
	}
}
