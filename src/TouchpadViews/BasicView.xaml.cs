using System.Windows;
using System.Windows.Controls;
using DalsaTor.Domain;
using Torritix.Framework.Library.Domain;
using DalsaTor.ViewModels;
using Torritix.Framework.Library.Utility.TransitionPresenter;

namespace DalsaTor.TouchpadViews
{
	/// <summary>
	/// Interaction logic for BasicView.xaml
	/// </summary>
	public partial class BasicView : UserControl
	{
		private VisualTreePerfHelper _pageLoader;
		private TouchpadViewModel _viewModel;

		private TranslateTransition _translateTransition = new TranslateTransition
		                                                   {
		                                                   	Duration = new Duration(System.TimeSpan.FromMilliseconds(400))
		                                                   };

		/// <summary>
		/// The page loader wraps the presenter, so it must be built after InitializeComponent
		/// creates _transition.
		/// </summary>
		public BasicView()
		{
			InitializeComponent();

			_pageLoader = new VisualTreePerfHelper(_transition);
			DataContextChanged += OnDataContextChanged;
		}

		/// <summary>
		/// Assumes the data context is a TouchpadViewModel or null; any other type throws here. The
		/// sub screen event moves from the old view model to the new one, and a null data context
		/// leaves the page shown as it is.
		/// </summary>
		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (_viewModel != null)
				_viewModel.TransitionSubScreen -= OnTransitionSubScreen;
			_viewModel = (TouchpadViewModel)DataContext;
			if (_viewModel == null)
				return;
			_viewModel.TransitionSubScreen += OnTransitionSubScreen;
			_transition.Content = _pageLoader.CacheVisual(_viewModel.CurrentView);
		}

		private void OnTransitionSubScreen(object sender, EventArgs<DalsaTor.Domain.TransitionEventArgs> e)
		{
			// The new page slides in from the left when moving left to right and from the right
			// otherwise; the point is in units of the control's own size.
			_translateTransition.StartPoint = e.Data.LeftToRight ? new Point(-1, 0) : new Point(1, 0);
			_transition.Transition = _translateTransition;
			_transition.Content = _pageLoader.CacheVisual(e.Data.View);
		}
	}
}
