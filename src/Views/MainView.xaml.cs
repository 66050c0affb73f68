/*
 * Hosts the main window: the constructor gives the devices view a new DevicesViewModel and sets
 * the tray checkbox from TPSettings. Header events drag, minimize and close the window. Once the
 * window handle exists, the desktop composition state chooses between glass over the whole window
 * and StyleForXP, and later composition changes repeat that choice. The tray checkbox writes back
 * to TPSettings, and the version button starts TorritixTPad.exe with the About argument from a
 * folder read from the registry.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Torritix.Framework.Library.Utility.DWMHelper;
using DalsaTor.ViewModels;
using Microsoft.Win32;
using TPSettingsNS;

namespace DalsaTor.Views
{
	/// <summary>
	/// Interaction logic for MainView.xaml
	/// </summary>
	public partial class MainView : Window
	{
		public MainView()
		{
			InitializeComponent();

			_devicesView.DataContext = new DevicesViewModel();
			DisplayInSysTray.IsChecked = TPSettings.bShowTaskBarIcon;
		}

		private void Header_Drag(object sender, EventArgs e)
		{
			DragMove();
		}

		private void Header_Close(object sender, EventArgs e)
		{
			Close();
		}

		private void Header_Help(object sender, EventArgs e)
		{
		}

		private void Header_Minimize(object sender, EventArgs e)
		{
			WindowState = WindowState.Minimized;
		}

		//This is the first method called once the Window is constructed.  We can tell if the OS has DWM enabled.
		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);

			if (Dwm.Composition.Enabled)
			{
				// Margins of -1 extend the glass frame over the entire client area.
				Dwm.Glass[this].Margins = new DwmMargins(-1);

				// The composition handler is attached only when composition starts out enabled.
				Dwm.Events[this].AddHandlers();
				Dwm.Events[this].CompositionChanged += new DwmEventHandler(MainWindow_CompositionChanged);
			}
			else
			{
				StyleForXP();
			}
		}

		private void MainWindow_CompositionChanged(object sender, DwmEventArgs e)
		{
			if (e.CompositionEnabled)
			{
				Dwm.Glass[this].Margins = new DwmMargins(-1);
			}
			else
			{
				StyleForXP();
			}
		}

		private void StyleForXP()
		{
		}

		/// <summary>
		/// IsChecked is a nullable bool, so a null state differs from either stored value and is
		/// written as false; SetShowTaskBarIcon runs only when the box and the stored setting
		/// differ.
		/// </summary>
		private void DisplayInSysTray_Click(object sender, RoutedEventArgs e)
		{
			//if state changed
			if(DisplayInSysTray.IsChecked != TPSettings.bShowTaskBarIcon)
			{
				//change state
				if(DisplayInSysTray.IsChecked == true)
				{
					TPSettings.bShowTaskBarIcon = true;
				}
				else
				{
					TPSettings.bShowTaskBarIcon = false;
				}

				//process the change
				TPSettings.SetShowTaskBarIcon();
			}		
		}

		private void ButtonVersion_Click(object sender, RoutedEventArgs e)
		{
			RegistryKey apointHandle = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Veltafen\\Apoint");

			string progFilesPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles)
							 + "\\TorritixTPad";
			string tpadFolder = "";

			try
			{
				// The value names the folder holding TorritixTPad.exe; if it is missing, the
				// default under Program Files is used.
				tpadFolder = (string)apointHandle.GetValue("EnableMultiGesture", progFilesPath);
			}
			catch (Exception)
			{
				// OpenSubKey returns null when the key is absent, so GetValue throws and the
				// Program Files default is used; a value that is not a string ends here too.
				tpadFolder = progFilesPath;
			}

			if (apointHandle != null)
				apointHandle.Close();

			// An empty registry value leaves no folder to launch from, so nothing is started.
			if (tpadFolder.Length > 0)
			{
				System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(tpadFolder
							 + "\\TorritixTPad.exe")
				{
					UseShellExecute = true,
					Verb = "open",
					Arguments = " About"
				};

				System.Diagnostics.Process.Start(startInfo);
			}
		}
	}
}
