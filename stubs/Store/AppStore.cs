// Stand-in for the App Store's billing (in-app purchases), which is a billing service and is not rebuilt.
// Every purchase answers unpaid; only a test's own call (Paid, visible to the tests alone) makes one succeed.
using System.Collections.Generic;

public static class AppStore
{
	internal static bool Paid;
	internal static List<string> Asked = new List<string>();

	/// <summary>Asks the store to buy a product; true when it was paid for.</summary>
	public static bool Buy(string product)
	{
		Asked.Add(product);
		return Paid;
	}
}
