using System.Windows.Controls;

namespace DalsaTor.TouchpadViews
{
	/// <summary>
	/// Interaction logic for TouchpadSensitivityTappingView.xaml
	/// </summary>
	public partial class TouchpadSensitivityTappingView : UserControl
	{
		/// <summary>
		/// Hosts only the tapping speed animation; the same control appears on the pointing stick
		/// sensitivity page.
		/// </summary>
		public TouchpadSensitivityTappingView()
		{
			InitializeComponent();
		}
	}
}
