using System.Windows.Controls;

namespace DalsaTor.Views
{
	/// <summary>
	/// Interaction logic for DevicesView.xaml
	/// </summary>
	public partial class DevicesView : UserControl
	{
		public DevicesView()
		{
			InitializeComponent();
		}
	}
}
