// Stand-in for the store (billing): ready at once; nothing is bought unless a test says so.
namespace Tanks.Managers
{
	public static class IAPManager
	{
		public static bool SomeIAPBought;

		public static readonly bool PurchasingInitialized = true;

		public static bool GetSomeIAPBought() => IAPManager.SomeIAPBought;
	}
}
