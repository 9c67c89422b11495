/*
 * Sells 50, 100 and 300 coin packs through UM_InAppPurchaseManager and adds the coins to playdata.
 * Start subscribes to the billing connect event and then initializes the manager. Once billing
 * connects successfully, the next Update runs Checkbuyitems a single time. Each buy button
 * subscribes to the purchase-finished event just before it starts a purchase, and the handler
 * credits coins by product id.
 */
using UnityEngine;

public class panel4script : MonoBehaviour {

	public Playerdata playdata;

	ceb Bbuy50;
	ceb Bbuy100;
	ceb Bbuy300;

	bool apppause;
	
	bool inited;
	
	
	void Start () {
		Bbuy50 = transform.Find("buy50").GetComponent<ceb>();
		Bbuy100 = transform.Find("buy100").GetComponent<ceb>();
		Bbuy300 = transform.Find("buy300").GetComponent<ceb>();
		
		UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnBillingConnectFinishedAction;

		SA_Singleton<UM_InAppPurchaseManager>.instance.Init();
	}
	

	void Update () {

		// inited is cleared inside Checkbuyitems, so the check runs once for each successful
		// connection.
		if(inited)
		{
			Checkbuyitems();
		}
		
		if(Bbuy50.push)
		{
			UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction += OnPurchaseFlowFinishedAction;
			SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase ("50gold");
			Bbuy50.push = false;
		}
		if(Bbuy100.push)
		{
			UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction += OnPurchaseFlowFinishedAction;
			SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase ("100gold");

			Bbuy100.push = false;
		}
		if(Bbuy300.push)
		{
			UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction += OnPurchaseFlowFinishedAction;
			SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase ("300gold");
			
			Bbuy300.push = false;
		}
	}
	private void OnBillingConnectFinishedAction(UM_BillingConnectionResult result) {
		// The handler detaches itself, so it reacts to a single connection result.
		UM_InAppPurchaseManager.OnBillingConnectFinishedAction -= OnBillingConnectFinishedAction;
		if(result.isSuccess) {
			inited = true;
		}
	}
	private void OnPurchaseFlowFinishedAction(UM_PurchaseResult result) {
		// Detaching here pairs with the subscription made for each button press, so each finished
		// purchase is handled once.
		UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction -= OnPurchaseFlowFinishedAction;
		
		
		if(result.isSuccess) {
			// Product ids are compared as plain strings and must match the ones passed to
			// Purchase.
			if(result.product.id == "50gold")
			{
				playdata.mycoins = playdata.mycoins + 50;
			}
			if(result.product.id == "100gold")
			{
				playdata.mycoins = playdata.mycoins + 100;
			}
			if(result.product.id == "300gold")
			{
				playdata.mycoins = playdata.mycoins + 300;
			}
		}
	}	
	
	/// <summary>
	/// Adds each pack's coins for every product id the manager reports as purchased.
	/// </summary>
	void Checkbuyitems()
	{
		if(SA_Singleton<UM_InAppPurchaseManager>.instance.IsProductPurchased("50gold"))
		{
			playdata.mycoins = playdata.mycoins + 50;
		}
		if(SA_Singleton<UM_InAppPurchaseManager>.instance.IsProductPurchased("100gold"))
		{
			playdata.mycoins = playdata.mycoins + 100;
		}
		if(SA_Singleton<UM_InAppPurchaseManager>.instance.IsProductPurchased("300gold"))
		{
			playdata.mycoins = playdata.mycoins + 300;
		}
		inited = false;
	}
}
