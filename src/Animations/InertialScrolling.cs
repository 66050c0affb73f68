using System.Windows.Controls;

namespace DalsaTor.Animations
{
	/// <summary>
	/// Blank placeholder for the InertialScrolling illustration, whose art is missing.
	/// </summary>
	public class InertialScrolling : UserControl
	{
	}
}
