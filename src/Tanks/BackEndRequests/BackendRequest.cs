/*
 * Base for serializable backend requests; each subclass gives its own route.
 */
using System;

namespace Tanks.BackEndRequests
{
	[Serializable]
	public abstract class BackendRequest
	{
		public abstract string Route { get; }
	}
}
