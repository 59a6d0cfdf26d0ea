/*
 * Empty serializable base for responses from the backend.
 */
using System;

namespace Tanks.BackEndRequests
{
	[Serializable]
	public class BackendResponse
	{
	}
}
