using System.Windows;
using System.Windows.Controls;


namespace DalsaTor.PointstickViews
{
	/// <summary>
	/// Interaction logic for SensitivityView.xaml
	/// </summary>
	public partial class SensitivityView : UserControl
	{
		/// <summary>
		/// Hosts only the tapping speed animation, so the pointing stick sensitivity page shows the
		/// same control as the touchpad tapping page.
		/// </summary>
		public SensitivityView()
		{
			InitializeComponent();
		}
	}
}
