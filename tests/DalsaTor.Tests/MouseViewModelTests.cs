/*
 * Checks that MouseViewModel writes its USB-mouse switch straight into the shared static
 * TPSettings.bDisableForUSB, whatever value it starts with.
 */
using DalsaTor.ViewModels;
using TPSettingsNS;
using Xunit;

namespace DalsaTor.Tests
{
	public class MouseViewModelTests
	{
		[Fact]
		public void SwitchingDisableWithUsbMouseStoresEachValue()
		{
			bool stored = TPSettings.bDisableForUSB;
			var viewModel = new MouseViewModel();

			viewModel.IsDisableTouchpadPointstickWithUSBMouseOn = !stored;
			Assert.Equal(!stored, TPSettings.bDisableForUSB);

			// Setting it back restores the static value that other tests share.
			viewModel.IsDisableTouchpadPointstickWithUSBMouseOn = stored;
			Assert.Equal(stored, TPSettings.bDisableForUSB);
		}
	}
}
