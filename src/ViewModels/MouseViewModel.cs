/*
 * Exposes one setting, read from and written back to TPSettings, and a command that opens the
 * Windows mouse control panel. The constructor loads the setting from TPSettings.bDisableForUSB
 * before registering the change handler, so that first assignment is not handled; later changes go
 * to the handler, which writes the setting back.
 */
using System.Diagnostics;
using Torritix.Framework.Library.Commands;
using Torritix.Framework.Library.Domain;
using Torritix.Framework.Library.ViewModels;
using TPSettingsNS;

namespace DalsaTor.ViewModels
{
	public class MouseViewModel : ViewModel
	{
		private DelegateCommand _launchMouseControlPanelCommand;
		private bool _isDisableTouchpadPointstickWithUsbMouseOn;

		public DelegateCommand LaunchMouseControlPanelCommand
		{
			get
			{
				// Created on first read and then reused, so every binding gets the same command
				// instance.
				if (_launchMouseControlPanelCommand == null)
				{
					_launchMouseControlPanelCommand = new DelegateCommand(LaunchMouseControlPanel);
				}

				return _launchMouseControlPanelCommand;
			}
		}

		public bool IsDisableTouchpadPointstickWithUSBMouseOn
		{
			get
			{
				return _isDisableTouchpadPointstickWithUsbMouseOn;
			}
			set
			{
				_isDisableTouchpadPointstickWithUsbMouseOn = value;
				RaisePropertyChanged(() => IsDisableTouchpadPointstickWithUSBMouseOn);
			}
		}

		public MouseViewModel()
		{
			IsDisableTouchpadPointstickWithUSBMouseOn = TPSettings.bDisableForUSB;
			var handler = new PropertyChangedHandler(this);
			handler.RegisterHandler(() => IsDisableTouchpadPointstickWithUSBMouseOn,
			                        OnIsDisableTouchpadPointstickWithUSBMouseOnChanged);
		}

		private void OnIsDisableTouchpadPointstickWithUSBMouseOnChanged(object obj)
		{
			// The setter raises a change even for an equal value, so this comparison keeps
			// SetDisabledForUSB from running when the stored setting already matches.
			if (IsDisableTouchpadPointstickWithUSBMouseOn != TPSettings.bDisableForUSB)
			{
				TPSettings.bDisableForUSB = IsDisableTouchpadPointstickWithUSBMouseOn;
				TPSettings.SetDisabledForUSB();
			}
		}

		private void LaunchMouseControlPanel()
		{
			// Opens main.cpl through rundll32 and shell32's Control_RunDLL entry; Process.Start
			// returns without waiting for the panel to close.
			var startInfo = new ProcessStartInfo("rundll32.exe")
			                {
			                	UseShellExecute = true,
			                	Verb = "open",
			                	Arguments = " shell32.dll,Control_RunDLL main.cpl,,0"
			                };

			Process.Start(startInfo);
		}
	}
}
