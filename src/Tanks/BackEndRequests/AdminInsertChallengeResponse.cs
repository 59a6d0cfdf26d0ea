/*
 * Serializable backend response carrying a single success flag.
 */
using System;

namespace Tanks.BackEndRequests
{
	[Serializable]
	public class AdminInsertChallengeResponse : BackendResponse
	{
		public bool success;
	}
}
