/*
 * Adds up loading progress through AddProgress, its only setter, and logs each new total.
 */
using UnityEngine;

namespace Tanks
{
	public static class LoadingScreen
	{
		public static float Progress { get; private set; }

		public static void AddProgress(float progress)
		{
			LoadingScreen.Progress += progress;
			Debug.Log("Loading progress " + LoadingScreen.Progress);
		}
	}
}
