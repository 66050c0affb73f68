using System.Windows.Controls;

namespace DalsaTor.Animations
{
	/// <summary>
	/// Blank placeholder for the CircularScrollZoom illustration, whose art is missing.
	/// </summary>
	public class CircularScrollZoom : UserControl
	{
	}
}
