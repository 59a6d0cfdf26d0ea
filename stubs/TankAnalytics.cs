// Stand-in for the analytics service: logs each event.
using UnityEngine;

namespace Tanks
{
	public static class TankAnalytics
	{
		public enum AttributionEvent
		{
			AdsWatched
		}

		public static void NewAttributionEvent(TankAnalytics.AttributionEvent attributionEvent, int? value, string label) => Debug.Log("Attribution event " + attributionEvent + " " + value + " " + label);
	}
}
