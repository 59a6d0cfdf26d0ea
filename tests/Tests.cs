/*
 * xUnit tests that drive the example scene through Example.Run and check the status lines, the
 * captured console log and the saved prefs. The constructor sends console output to a fresh
 * StringWriter and builds the scene. Tests that rebuild rely on Find returning the newest object
 * with a given name. Prefs and static state carry over between tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Tanks;
using Tanks.BackEndRequests;
using Tanks.Managers;
using UnityEngine;
using Xunit;

public class Tests
{
	private readonly StringWriter log = new StringWriter();

	private string Log => this.log.ToString();

	public Tests()
	{
		Console.SetOut(this.log);
		Example.Build();
	}

	[Fact]
	public void AfterBurnerPulsesAndFlickers()
	{
		// Each wait 0.1 runs six frames, so the two lines sample the flame after 6 and 12 frames.
		Assert.Contains("flame 1.32x0.82 sprite off", Example.Run("wait 0.1"));
		Assert.Contains("flame 1.01x0.92 sprite on", Example.Run("wait 0.1"));
	}

	[Fact]
	public void CustomerServiceShowsAndHidesTips()
	{
		Assert.Contains("tips shown", Example.Run("click CustomerService/btnCustomerService"));
		Assert.Contains("tips hidden", Example.Run("click CustomerService/btnHideCS"));
	}

	[Fact]
	public void PrivacyPolicyIsAgreedOnceOrQuits()
	{
		// Reset before rebuilding, so the new panel starts unagreed.
		PlayerPrefs.SetInt("hasAgree", 0);
		Example.Build();
		Assert.Contains("policy shown", Example.Run("click PrivacyPolicyPanel/Content/btnPrivacyPolicy"));
		Assert.Contains("panel shown, policy hidden", Example.Run("click PrivacyPolicyPanel/btnHide_PP"));
		Example.Run("click PrivacyPolicyPanel/Content/btnDisagree");
		// The disagree path shows up as a logged Java call, because the stub only logs such calls.
		Assert.Contains("currentActivity.Exit()", this.Log);
		Assert.Contains("panel hidden", Example.Run("click PrivacyPolicyPanel/Content/btnAgree"));
		Example.Build();
		// wait 0 runs no frames, so the new panel must be hidden as soon as it is built.
		Assert.Contains("panel hidden", Example.Run("wait 0"));
	}

	[Fact]
	public void RewardVideoGrantsOnlyASuccess()
	{
		Example.Run("reward 0");
		Example.Run("notify hello");
		Assert.Contains("currentActivity.RewardVideo(0)", this.Log);
		Assert.Contains("currentActivity.ADNotify(hello)", this.Log);
		// A reward of 0 and a notice must not trigger the callback set in Build.
		Assert.DoesNotContain("Reward granted", this.Log);
		Example.Run("reward 1");
		Assert.Contains("Reward granted", this.Log);
	}

	[Fact]
	public void OneUICommunicatorPausesAndContinuesTheGame()
	{
		Example.Build();
		Assert.Same(UICommunicator.instance.gameObject, GameObject.Find("UICommunicator"));
		Example.Run("wait 0.1");
		string paused = Example.Run("send UICommunicator GamePause x");
		Assert.EndsWith("time scale 0", paused);
		// At time scale 0 every deltaTime is 0, so waiting changes nothing in the status.
		Assert.Equal(paused, Example.Run("wait 0.2"));
		Assert.EndsWith("time scale 1", Example.Run("send UICommunicator GameContinue x"));
	}

	[Fact]
	public void InterstitialsArePacedAndWaitForPurchasesAndPauses()
	{
		PlayerPrefs.SetInt("totalInterstitialsShown", 9);
		PlayerPrefs.SetInt("noAdsPopupShown", 0);
		// Based on the static count, which outlives a single test.
		PlayerDataManager.GamesThisSession = 3 * AdsManager.InterstitialsShown + 1;
		Example.Run("game");
		Assert.Equal(9, PlayerDataManager.GetTotalInterstitialsShown());
		Example.Run("game");
		Assert.Contains("AdsWatched 10", this.Log);
		// A shown interstitial pushes the next one at least 3.9 minutes out.
		Assert.True(AdsManager.NextInterstitialTime > DateTime.Now.AddMinutes(3.9));
		DateTime next = AdsManager.NextInterstitialTime = DateTime.Now;
		IAPManager.SomeIAPBought = true;
		Example.Run("game");
		IAPManager.SomeIAPBought = false;
		Example.Run("send AdsManager OnApplicationPause true");
		Thread.Sleep(100);
		Example.Run("send AdsManager OnApplicationPause false");
		// A 100 ms pause moves the next time forward by at least that much.
		Assert.True(AdsManager.NextInterstitialTime >= next.AddMilliseconds(100));
		AdsManager.NextInterstitialTime = DateTime.Now;
		Example.Run("game");
		Assert.Equal(11, PlayerDataManager.GetTotalInterstitialsShown());
		// Splitting on the marker and skipping the first part counts its occurrences, which must
		// be exactly one.
		Assert.Single(this.Log.Split("ShowMenu NoAdsPopup").Skip(1));
	}

	[Fact]
	public void PlacementsAreNamedAndCrossPromoIsRemembered()
	{
		VideoAdPlacement[] placements = Enum.GetValues<VideoAdPlacement>();
		// Every placement needs a distinct, non-empty name.
		Assert.Equal(placements.Length, placements.Select(AdsManager.GetPlacementName).Where(name => name != "").Distinct().Count());
		PlayerPrefs.SetInt("crossPromoShown", 0);
		AdsManager.SetCrossPromoShown();
		Assert.True(AdsManager.GetCrossPromoShown());
	}

	[Fact]
	public void ChallengeRequestGoesToItsRoute()
	{
		BackendRequest request = new AdminInsertChallengeRequest();
		Assert.Equal(AdminInsertChallengeRequest.RequestRoute, request.Route);
	}
}
