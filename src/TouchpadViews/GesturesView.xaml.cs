using System.Windows.Controls;

namespace DalsaTor.TouchpadViews
{
	/// <summary>
	/// Interaction logic for GesturesView.xaml
	/// </summary>
	public partial class GesturesView : UserControl
	{
		public GesturesView()
		{
			InitializeComponent();
		}
	}
}
