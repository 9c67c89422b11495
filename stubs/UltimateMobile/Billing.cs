// Stand-in for the billing plug-in (UM_* / SA_*): the store is reachable and answers unpaid. No
// purchase succeeds and no product is owned; only a test's own call to MarkPaidForTest changes that.
using System;
using System.Collections.Generic;

public class SA_Singleton<T> where T : new()
{
	static T mInstance;

	public static T instance
	{
		get
		{
			if (mInstance == null) mInstance = new T();
			return mInstance;
		}
	}
}

public class UM_BillingConnectionResult
{
	public bool isSuccess;
}

public class UM_InAppProduct
{
	public string id;
}

public class UM_PurchaseResult
{
	public bool isSuccess;
	public UM_InAppProduct product = new UM_InAppProduct();
}

public class UM_InAppPurchaseManager
{
	public static event Action<UM_BillingConnectionResult> OnBillingConnectFinishedAction;
	public static event Action<UM_PurchaseResult> OnPurchaseFlowFinishedAction;

	HashSet<string> paid = new HashSet<string>();

	public void Init()
	{
		UM_BillingConnectionResult result = new UM_BillingConnectionResult();
		result.isSuccess = true;
		if (OnBillingConnectFinishedAction != null) OnBillingConnectFinishedAction(result);
	}

	public void Purchase(string id)
	{
		UM_PurchaseResult result = new UM_PurchaseResult();
		result.isSuccess = paid.Contains(id);
		result.product.id = id;
		if (OnPurchaseFlowFinishedAction != null) OnPurchaseFlowFinishedAction(result);
	}

	public bool IsProductPurchased(string id) { return paid.Contains(id); }

	public void MarkPaidForTest(string id, bool isPaid)
	{
		if (isPaid) paid.Add(id);
		else paid.Remove(id);
	}
}
