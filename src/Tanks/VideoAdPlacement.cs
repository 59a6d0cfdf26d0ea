/*
 * Lists the video ad placements; the tests expect a distinct name for each.
 */
namespace Tanks
{
	public enum VideoAdPlacement
	{
		BoosterUpgrade,
		Interstitial,
		Revive,
		Upgrade,
		GarageCoinBonus,
		PromoPlacement,
		PromoPlacementWithAds,
		DailyChest
	}
}
