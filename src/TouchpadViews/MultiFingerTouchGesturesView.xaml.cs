using System.Windows.Controls;

namespace DalsaTor.TouchpadViews
{
	/// <summary>
	/// Interaction logic for MultiFingerTouchGesturesView.xaml
	/// </summary>
	public partial class MultiFingerTouchGesturesView : UserControl
	{
		public MultiFingerTouchGesturesView()
		{
			InitializeComponent();
		}
	}
}
