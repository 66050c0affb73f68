/*
 * Shows the pointing stick's pages in the presenter _transition and slides between them on
 * request. On each DataContext change the view moves its TransitionSubScreen subscription to the
 * new PointstickViewModel and shows that model's CurrentView. Each later event sets the slide
 * direction and shows the page the event carries, and every page passes through
 * _pageLoader.CacheVisual first.
 */
using System.Windows;
using System.Windows.Controls;
using Torritix.Framework.Library.Domain;
using DalsaTor.ViewModels;
using Torritix.Framework.Library.Utility.TransitionPresenter;

namespace DalsaTor.PointstickViews
{
	/// <summary>
	/// Interaction logic for BasicView.xaml: hosts the pointing stick's pages, made the way the
	/// touchpad's BasicView is.
	/// </summary>
	public partial class BasicView : UserControl
	{
		private VisualTreePerfHelper _pageLoader;
		private PointstickViewModel _viewModel;

		private TranslateTransition _translateTransition = new TranslateTransition
		                                                   {
		                                                   	Duration = new Duration(System.TimeSpan.FromMilliseconds(400))
		                                                   };

		public BasicView()
		{
			InitializeComponent();

			_pageLoader = new VisualTreePerfHelper(_transition);
			DataContextChanged += OnDataContextChanged;
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Detaching from the previous view model first keeps it from switching pages in this
			// view after it is replaced.
			if (_viewModel != null)
				_viewModel.TransitionSubScreen -= OnTransitionSubScreen;
			// A null DataContext passes the cast and leaves the view unsubscribed, while any other
			// type throws InvalidCastException.
			_viewModel = (PointstickViewModel)DataContext;
			if (_viewModel == null)
				return;
			_viewModel.TransitionSubScreen += OnTransitionSubScreen;
			_transition.Content = _pageLoader.CacheVisual(_viewModel.CurrentView);
		}

		private void OnTransitionSubScreen(object sender, EventArgs<DalsaTor.Domain.TransitionEventArgs> e)
		{
			// The point is in units of the control's own size.
			_translateTransition.StartPoint = e.Data.LeftToRight ? new Point(-1, 0) : new Point(1, 0);
			_transition.Transition = _translateTransition;
			_transition.Content = _pageLoader.CacheVisual(e.Data.View);
		}
	}
}
