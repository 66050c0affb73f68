// Replaces the maker's framework library (Torritix.Framework.Library): written from its callers.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Torritix.Framework.Library.Utility.DWMHelper
{
	/// <summary>
	/// Desktop composition (dwmapi.dll): whether it is on, glass margins and change events, each
	/// for a window.
	/// </summary>
	public static class Dwm
	{
		public static readonly DwmComposition Composition = new DwmComposition();
		public static readonly DwmWindowMap<DwmGlass> Glass = new DwmWindowMap<DwmGlass>(w => new DwmGlass(w));
		public static readonly DwmWindowMap<DwmEvents> Events = new DwmWindowMap<DwmEvents>(w => new DwmEvents(w));

		internal static IntPtr Handle(Window window)
		{
			return new WindowInteropHelper(window).Handle;
		}

		[DllImport("dwmapi.dll", PreserveSig = false)]
		internal static extern bool DwmIsCompositionEnabled();

		[DllImport("dwmapi.dll", PreserveSig = false)]
		internal static extern void DwmExtendFrameIntoClientArea(IntPtr hwnd, ref DwmMargins margins);
	}

	public class DwmComposition
	{
		/// <summary>
		/// False where the system has no desktop composition, dwmapi.dll included.
		/// </summary>
		public bool Enabled
		{
			get
			{
				try
				{
					return Dwm.DwmIsCompositionEnabled();
				}
				catch (DllNotFoundException)
				{
					return false;
				}
			}
		}
	}

	/// <summary>
	/// One object a window, made on first use.
	/// </summary>
	public class DwmWindowMap<T>
	{
		private readonly Func<Window, T> _create;
		private readonly Dictionary<Window, T> _items = new Dictionary<Window, T>();

		internal DwmWindowMap(Func<Window, T> create)
		{
			_create = create;
		}

		public T this[Window window]
		{
			get
			{
				T item;
				if (!_items.TryGetValue(window, out item))
				{
					item = _create(window);
					_items[window] = item;
				}
				return item;
			}
		}
	}

	public class DwmGlass
	{
		private readonly Window _window;

		internal DwmGlass(Window window)
		{
			_window = window;
		}

		/// <summary>
		/// Extends the glass frame into the window by these margins; -1 covers the whole window.
		/// </summary>
		public DwmMargins Margins
		{
			set
			{
				Dwm.DwmExtendFrameIntoClientArea(Dwm.Handle(_window), ref value);
			}
		}
	}

	public delegate void DwmEventHandler(object sender, DwmEventArgs e);

	public class DwmEventArgs : EventArgs
	{
		public bool CompositionEnabled { get; set; }
	}

	public class DwmEvents
	{
		private const int WM_DWMCOMPOSITIONCHANGED = 0x031E;
		private readonly Window _window;

		internal DwmEvents(Window window)
		{
			_window = window;
		}

		public event DwmEventHandler CompositionChanged;

		/// <summary>
		/// Hooks the window's messages, so that CompositionChanged is raised when composition is
		/// switched on or off.
		/// </summary>
		public void AddHandlers()
		{
			HwndSource.FromHwnd(Dwm.Handle(_window)).AddHook(WndProc);
		}

		private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			if (msg == WM_DWMCOMPOSITIONCHANGED && CompositionChanged != null)
				CompositionChanged(_window, new DwmEventArgs { CompositionEnabled = Dwm.Composition.Enabled });
			return IntPtr.Zero;
		}
	}

	/// <summary>
	/// The glass margins of a window, laid out as dwmapi's MARGINS.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DwmMargins
	{
		public int Left;
		public int Right;
		public int Top;
		public int Bottom;

		public DwmMargins(int all)
		{
			Left = Right = Top = Bottom = all;
		}
	}
}
