/*
 * Builds a scene of UI panels, buttons, a flame sprite and ad objects, then runs text commands
 * from standard input and prints a status line after each. Each behaviour is added after its
 * children and sprite, because AddComponent runs Awake and OnEnable at once. Run acts on the first
 * word of the command, then reports visibility, flame scale and time scale.
 */
using System;
using System.Globalization;
using Tanks.Managers;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
	public static void Main()
	{
		Example.Build();
		// Starts empty, so the first pass matches no command and only prints the built state.
		string line = "";
		do
		{
			Console.WriteLine(Example.Run(line));
		}
		while ((line = Console.ReadLine()) != null);
	}

	public static void Build()
	{
		GameObject panel = new GameObject("PrivacyPolicyPanel");
		GameObject content = Example.Add(panel, "Content");
		Example.Add(content, "btnPrivacyPolicy");
		Example.Add(content, "btnAgree");
		Example.Add(content, "btnDisagree");
		Example.Add(panel, "btnHide_PP", false);
		Example.Add(panel, "PrivacyPolicy", false);
		panel.AddComponent<PrivacyPolicyPanel>();

		GameObject service = new GameObject("CustomerService");
		Example.Add(service, "btnCustomerService");
		Example.Add(service, "btnHideCS", false);
		Example.Add(service, "imgTips_CS", false);
		service.AddComponent<CustomerService>();

		GameObject flame = new GameObject("AfterBurner");
		flame.AddComponent<SpriteRenderer>();
		flame.AddComponent<AfterBurner>();

		new GameObject("UICommunicator").AddComponent<UICommunicator>();
		new GameObject("AdsManager").AddComponent<AdsManager>().Initialize();
		SDK.GetInstence().ADCallBack = str => Debug.Log("Reward granted");
	}

	/// <summary>
	/// Moves the object from the scene root to under parent, so Find needs a path such as
	/// PrivacyPolicyPanel/Content/btnAgree.
	/// </summary>
	private static GameObject Add(GameObject parent, string name, bool shown = true)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		if (name.StartsWith("btn"))
		{
			go.AddComponent<Button>();
		}
		go.SetActive(shown);
		return go;
	}

	public static string Run(string line)
	{
		// A command without its argument throws IndexOutOfRangeException.
		string[] words = line.Split(' ');
		switch (words[0])
		{
			case "wait":
				// For example, wait 0.1 runs Math.Round(6) = 6 frames.
				Time.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "click":
				// An unknown path makes Find return null, so this line throws.
				GameObject.Find(words[1]).GetComponent<Button>().onClick.Invoke();
				break;
			case "send":
				// The third word is passed as text, and the stub converts it to the receiver's
				// parameter type.
				GameObject.Find(words[1]).SendMessage(words[2], words[3]);
				break;
			case "game":
				PlayerDataManager.GamesThisSession++;
				AdsManager.ShowInterstitial();
				break;
			case "reward":
				SingletonNoMono<SystemCaller>.Instance.RewardVideo(words[1]);
				break;
			case "notify":
				SingletonNoMono<SystemCaller>.Instance.ADNotify(words[1]);
				break;
		}
		Transform flame = GameObject.Find("AfterBurner").transform;
		return $"panel {Example.Shown("PrivacyPolicyPanel")}, policy {Example.Shown("PrivacyPolicyPanel/PrivacyPolicy")}, tips {Example.Shown("CustomerService/imgTips_CS")}, flame {flame.localScale.x:0.00}x{flame.localScale.y:0.00} sprite {(flame.GetComponent<SpriteRenderer>().enabled ? "on" : "off")}, time scale {Time.timeScale}";
	}

	/// <summary>
	/// Reads only the object's own flag, so a child counts as shown even under a hidden parent.
	/// </summary>
	private static string Shown(string path) => GameObject.Find(path).activeSelf ? "shown" : "hidden";
}
