/*
 * Generic Unity component base that has one static instance field per type argument.
 */
using UnityEngine;

namespace Tanks.Managers
{
	public class Manager<T> : MonoBehaviour
	{
		protected static T instance;
	}
}
