using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using DalsaTor.Devices;
using DalsaTor.Views;
using Torritix.Framework.Library.ViewModels;

namespace DalsaTor.ViewModels
{
	/// <summary>
	/// The devices that the main window lists, each with its settings page and that page's view
	/// model.
	/// </summary>
	public class DevicesViewModel : ViewModel
	{
		public List<Device> Devices { get; private set; }

		public DevicesViewModel()
		{
			// The device art is missing: one blank placeholder stands for every image.
			var image = new BitmapImage(new Uri("pack://application:,,,/Resources/Device.png"));
			var margin = new Thickness(4);

			Devices = new List<Device>
			          {
			          	new Device("Touchpad", "Pointer, tapping, buttons, scrolling and gestures",
			          	           new TouchpadViews.BasicView { DataContext = new TouchpadViewModel() }, image, image, image, margin),
			          	new Device("Pointing stick", "Pointer, tapping and buttons",
			          	           new PointstickViews.BasicView { DataContext = new PointstickViewModel() }, image, image, image, margin),
			          	new Device("Mouse", "The touchpad and pointing stick while a USB mouse is in",
			          	           new MouseView { DataContext = new MouseViewModel() }, image, image, image, margin)
			          };
		}
	}
}
