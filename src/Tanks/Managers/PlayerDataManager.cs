/*
 * Keeps a per-session game count and, in TankPrefs, lasting counters for interstitials and the
 * no-ads popup. The static constructor reads beenInAppBefore and then sets it, so BeenInAppBefore
 * is false only on a first run.
 */
namespace Tanks.Managers
{
	public static class PlayerDataManager
	{
		static PlayerDataManager()
		{
			PlayerDataManager.BeenInAppBefore = TankPrefs.GetInt("beenInAppBefore", 0) == 1;
			TankPrefs.SetInt("beenInAppBefore", 1);
		}

		public static int GamesThisSession { get; set; }

		public static bool BeenInAppBefore { get; private set; }

		public static int GetTotalInterstitialsShown() => TankPrefs.GetInt("totalInterstitialsShown", 0);

		public static void InterstitialShown() => TankPrefs.SetInt("totalInterstitialsShown", PlayerDataManager.GetTotalInterstitialsShown() + 1);

		public static bool HasNoAdsPopupBeenShown() => TankPrefs.GetInt("noAdsPopupShown", 0) == 1;

		public static void NoAdsPopupShown() => TankPrefs.SetInt("noAdsPopupShown", 1);

		/// <summary>
		/// Due once three interstitials have been shown in total.
		/// </summary>
		public static bool IsTimeForNoAdsPopup() => PlayerDataManager.GetTotalInterstitialsShown() >= 3;
	}
}
