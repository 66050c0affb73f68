using System.Windows.Controls;

namespace DalsaTor.Animations
{
	/// <summary>
	/// Blank placeholder for the TappingSpeed illustration, whose art is missing.
	/// </summary>
	public class TappingSpeed : UserControl
	{
	}
}
