using System.Windows.Controls;

namespace DalsaTor.Animations
{
	/// <summary>
	/// Blank placeholder for the AllScroll illustration, whose art is missing.
	/// </summary>
	public class AllScroll : UserControl
	{
	}
}
