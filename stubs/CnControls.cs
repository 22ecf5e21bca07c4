// A small replacement of the CnControls on-screen joystick asset, which is not in the repository:
// it keeps the stick's position on both axes, and ResetVal puts it back at the centre.
using UnityEngine;

namespace CnControls
{
	public class SimpleJoystick : MonoBehaviour
	{
		public float Horizontal, Vertical;

		public void ResetVal ()
		{
			Horizontal = 0;
			Vertical = 0;
		}
	}
}
