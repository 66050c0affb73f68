using System.Windows.Controls;

namespace DalsaTor.Animations
{
	/// <summary>
	/// Blank placeholder for the PalmBlocker illustration, whose art is missing.
	/// </summary>
	public class PalmBlocker : UserControl
	{
	}
}
