// Replaces the maker's framework library (Torritix.Framework.Library): written from its callers.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Torritix.Framework.Library.Utility.TransitionPresenter
{
	/// <summary>
	/// Shows its content; while a Transition is set, new content slides in from the transition's
	/// start point to its place.
	/// </summary>
	public class TransitionPresenter : ContentControl
	{
		public TranslateTransition Transition { get; set; }

		public TransitionPresenter()
		{
			ClipToBounds = true;
		}

		protected override void OnContentChanged(object oldContent, object newContent)
		{
			base.OnContentChanged(oldContent, newContent);

			var element = newContent as UIElement;
			if (Transition == null || element == null)
				return;

			// The start point is in units of the presenter's own size.
			var offset = new TranslateTransform(Transition.StartPoint.X * ActualWidth, Transition.StartPoint.Y * ActualHeight);
			element.RenderTransform = offset;
			offset.BeginAnimation(TranslateTransform.XProperty, new DoubleAnimation(0, Transition.Duration));
			offset.BeginAnimation(TranslateTransform.YProperty, new DoubleAnimation(0, Transition.Duration));
		}
	}

	/// <summary>
	/// A slide from StartPoint, in units of the presenter's size, to the content's place.
	/// </summary>
	public class TranslateTransition
	{
		public Point StartPoint { get; set; }

		public Duration Duration { get; set; }
	}

	/// <summary>
	/// Prepares the pages that a presenter shows: each page is cached as a bitmap at the
	/// presenter's display scale, so that sliding it does not redraw its whole tree.
	/// </summary>
	public class VisualTreePerfHelper
	{
		private readonly TransitionPresenter _presenter;

		public VisualTreePerfHelper(TransitionPresenter presenter)
		{
			_presenter = presenter;
		}

		public object CacheVisual(FrameworkElement page)
		{
			if (page != null && page.CacheMode == null)
				page.CacheMode = new BitmapCache(VisualTreeHelper.GetDpi(_presenter).DpiScaleX);
			return page;
		}
	}
}
