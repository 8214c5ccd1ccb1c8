/// <summary>
/// Stands in for the device's app store, which the "more games" view asks to open a product page.
/// Nothing is opened and nothing is bought (every product stays unpaid); the last page asked for
/// is kept in StorePageRequested so a caller can see the request.
/// </summary>
internal unsafe partial class Module1
{
	internal static string StorePageRequested;

	internal static void GetFullVersionChocChocPop()
	{
		StorePageRequested = nameof(GetFullVersionChocChocPop);
	}

	internal static void GetFullVersioniFighter()
	{
		StorePageRequested = nameof(GetFullVersioniFighter);
	}

	internal static void GetLiteVersionChocChocPop()
	{
		StorePageRequested = nameof(GetLiteVersionChocChocPop);
	}

	internal static void GetLiteVersioniFighter()
	{
		StorePageRequested = nameof(GetLiteVersioniFighter);
	}
}
