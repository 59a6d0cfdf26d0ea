/*
 * Serializable request whose payload is a Challenge, sent on the fixed route
 * "adminForceInsertChallenge".
 */
using System;
using Tanks.ChallengeTypes;

namespace Tanks.BackEndRequests
{
	[Serializable]
	public class AdminInsertChallengeRequest : BackendRequest
	{
		public const string RequestRoute = "adminForceInsertChallenge";

		public Challenge payload;

		public override string Route
		{
			get
			{
				return AdminInsertChallengeRequest.RequestRoute;
			}
		}
	}
}
