using System.Windows.Controls;

namespace DalsaTor.Animations
{
	/// <summary>
	/// Blank placeholder for the EnableZoom illustration, whose art is missing.
	/// </summary>
	public class EnableZoom : UserControl
	{
	}
}
