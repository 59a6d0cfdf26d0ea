/*
 * Marks the no-ads popup as shown whenever it is enabled.
 */
using Tanks.Managers;
using UnityEngine;

namespace Tanks
{
	public class NoAdsPopup : MonoBehaviour
	{
		private void OnEnable() => PlayerDataManager.NoAdsPopupShown();
	}
}
