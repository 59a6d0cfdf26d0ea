/*
 * Passes integer settings straight through to Unity PlayerPrefs.
 */
using UnityEngine;

namespace Tanks
{
	public static class TankPrefs
	{
		public static int GetInt(string key, int defaultValue) => PlayerPrefs.GetInt(key, defaultValue);

		public static void SetInt(string key, int value) => PlayerPrefs.SetInt(key, value);
	}
}
