/*
 * A Unity component with no behaviour of its own.
 */
using UnityEngine;

namespace Tanks
{
	public class CommercialBreakPopup : MonoBehaviour
	{
	}
}
