using System.Windows.Controls;

namespace DalsaTor.Views
{
	/// <summary>
	/// Interaction logic for MouseView.xaml
	/// </summary>
	public partial class MouseView : UserControl
	{
		public MouseView()
		{
			InitializeComponent();
		}
	}
}
