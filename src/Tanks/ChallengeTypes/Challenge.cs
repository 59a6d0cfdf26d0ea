/*
 * Serializable challenge type that holds no data.
 */
using System;

namespace Tanks.ChallengeTypes
{
	[Serializable]
	public class Challenge
	{
	}
}
