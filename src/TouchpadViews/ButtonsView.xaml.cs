using System.Windows.Controls;

namespace DalsaTor.TouchpadViews
{
	/// <summary>
	/// Interaction logic for ButtonsView.xaml
	/// </summary>
	public partial class ButtonsView : UserControl
	{
		public ButtonsView()
		{
			InitializeComponent();
		}
	}
}
