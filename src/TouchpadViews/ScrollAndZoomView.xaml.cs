using System.Windows.Controls;

namespace DalsaTor.TouchpadViews
{
	/// <summary>
	/// Interaction logic for ScrollAndZoomView.xaml
	/// </summary>
	public partial class ScrollAndZoomView : UserControl
	{
		public ScrollAndZoomView()
		{
			InitializeComponent();
		}
	}
}
