/*
 * Decides when an interstitial ad break may be shown and keeps the static timers behind that
 * choice. Initialize registers the instance and waits until purchasing is initialized, then sets
 * the first forced-ad time: immediately for buyers, otherwise four minutes ahead. ShowInterstitial
 * passes a chain of gates, resets the timers, shows the commercial break menu, may offer the
 * no-ads popup and records analytics milestones. Pausing and resuming shift the next ad time by
 * the time spent paused, so background time does not count.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Tanks.Managers
{
	public class AdsManager : Manager<AdsManager>
	{
		private const int ForcedAdIntervalMinutes = 4;

		private const int ForcedAdIntervalSessions = 3;

		private const int ForcedPromoIntervalMinutes = 10;

		public static DateTime NextInterstitialTime { get; set; }

		public static DateTime ApplicationPausedAt { get; private set; }

		public static int InterstitialsShown { get; private set; }

		public static bool ShowingAd { get; private set; }

		private static bool IsTimeForInterstitial
		{
			get
			{
				// Either the clock has passed, or the session has played enough games: with 3
				// games per ad, an ad is forced at 3, 6 and 9 games as InterstitialsShown goes 0,
				// 1, 2.
				return DateTime.Now > AdsManager.NextInterstitialTime || PlayerDataManager.GamesThisSession >= AdsManager.ForcedAdIntervalSessions * (AdsManager.InterstitialsShown + 1);
			}
		}

		public void Initialize()
		{
			Manager<AdsManager>.instance = this;
			base.StartCoroutine(this.InitRoutine());
		}

		private IEnumerator InitRoutine()
		{
			while (!IAPManager.PurchasingInitialized)
			{
				yield return null;
			}
			DateTime nextAdTime = IAPManager.GetSomeIAPBought() ? DateTime.Now : DateTime.Now + TimeSpan.FromMinutes(AdsManager.ForcedAdIntervalMinutes);
			this.SetNextForcedAdTime(nextAdTime);
			LoadingScreen.AddProgress(0.15f);
		}

		private void SetNextForcedAdTime(DateTime when)
		{
			AdsManager.NextInterstitialTime = when;
		}

		public static bool VideoAdAvailable(VideoAdPlacement placement)
		{
			// Every placement is reported as available.
			return true;
		}

		public static bool IsInterstitialReady(VideoAdPlacement placement)
		{
			return AdsManager.VideoAdAvailable(VideoAdPlacement.PromoPlacement);
		}

		public static void ShowInterstitial()
		{
			if (IAPManager.GetSomeIAPBought())
			{
				return;
			}
			if (!AdsManager.IsInterstitialReady(VideoAdPlacement.PromoPlacementWithAds))
			{
				return;
			}
			if (!AdsManager.IsTimeForInterstitial)
			{
				return;
			}
			// Players new to the app see no ad until they have played more than one game this
			// session.
			if (!PlayerDataManager.BeenInAppBefore && PlayerDataManager.GamesThisSession <= 1)
			{
				return;
			}
			AdsManager.ResetForcedAdTimers();
			MenuController.ShowMenu<CommercialBreakPopup>();
			MenuController.HideMenu<CommercialBreakPopup>();
			AdsManager.ShowingAd = false;
			if (!PlayerDataManager.HasNoAdsPopupBeenShown() && PlayerDataManager.IsTimeForNoAdsPopup())
			{
				MenuController.ShowMenu<NoAdsPopup>();
			}
			int totalInterstitialsShown = PlayerDataManager.GetTotalInterstitialsShown();
			foreach (int milestone in new int[] { 10, 20, 30 })
			{
				// Fires once for each milestone this ad crosses: with 19 shown before, only the 20
				// event is sent.
				if (totalInterstitialsShown < milestone && totalInterstitialsShown + 1 >= milestone)
				{
					TankAnalytics.NewAttributionEvent(TankAnalytics.AttributionEvent.AdsWatched, milestone, "Interstitial");
				}
			}
			PlayerDataManager.InterstitialShown();
			AdsManager.ShowingAd = true;
			LeanTween.delayedCall(2f, delegate()
			{
			});
		}

		public static void ResetForcedAdTimers()
		{
			// The count still rises for buyers, but their next ad time is left unchanged.
			AdsManager.InterstitialsShown++;
			if (IAPManager.GetSomeIAPBought())
			{
				return;
			}
			Manager<AdsManager>.instance.SetNextForcedAdTime(DateTime.Now + TimeSpan.FromMinutes(AdsManager.ForcedAdIntervalMinutes));
		}

		public static void ShowPromo()
		{
		}

		public static void SetCrossPromoShown()
		{
			TankPrefs.SetInt("crossPromoShown", 1);
		}

		public static bool GetCrossPromoShown()
		{
			return TankPrefs.GetInt("crossPromoShown", 0) == 1;
		}

		public static string GetPlacementName(VideoAdPlacement placement)
		{
			switch (placement)
			{
			case VideoAdPlacement.BoosterUpgrade:
				return "boosterUpgrade";
			case VideoAdPlacement.Interstitial:
				return "interstitial";
			case VideoAdPlacement.Revive:
				return "revive";
			case VideoAdPlacement.Upgrade:
				return "upgrade";
			case VideoAdPlacement.GarageCoinBonus:
				return "garageCoinBonus";
			case VideoAdPlacement.PromoPlacement:
				return "promoPlacement";
			case VideoAdPlacement.PromoPlacementWithAds:
				return "promoPlacementWithAds";
			case VideoAdPlacement.DailyChest:
				return "dailyChest";
			default:
				// Placements not listed map to an empty name.
				return string.Empty;
			}
		}

		private void OnApplicationPause(bool pause)
		{
			if (pause)
			{
				AdsManager.ApplicationPausedAt = DateTime.Now;
				return;
			}
			// Example: paused for 5 minutes with the ad due in 2, it becomes due 2 minutes after
			// resuming.
			TimeSpan elapsed = DateTime.Now - AdsManager.ApplicationPausedAt;
			AdsManager.NextInterstitialTime += elapsed;
		}
	}

}
