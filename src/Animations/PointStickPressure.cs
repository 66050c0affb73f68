using System.Windows.Controls;

namespace DalsaTor.Animations
{
	/// <summary>
	/// Blank placeholder for the PointStickPressure illustration, whose art is missing.
	/// </summary>
	public class PointStickPressure : UserControl
	{
	}
}
