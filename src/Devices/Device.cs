/*
 * Holds the data for one device entry: a name and description, a FrameworkElement as its content,
 * three bitmap images (plain, selected and shadow) and a margin offset. Each property reads and
 * writes its backing field directly, with no checks and no change notification, so null values
 * pass through unchanged and bound views are not told of later edits.
 */
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace DalsaTor.Devices
{
	public class Device
	{
		private string name;
		private string description;
		private FrameworkElement data;
		private BitmapImage deviceImage;
		private BitmapImage deviceImageSelected;
		private BitmapImage deviceImageShadow;


		private Thickness offsetMargin;

		public string DeviceName
		{
			get { return name; }
			set { name = value; }
		}

		public string DeviceDescription
		{
			get { return description; }
			set { description = value; }
		}

		public BitmapImage DeviceImage
		{
			get { return deviceImage; }
			set { deviceImage = value; }
		}

		public BitmapImage DeviceImageSelected
		{
			get { return deviceImageSelected; }
			set { deviceImageSelected = value; }
		}

		public BitmapImage DeviceImageShadow
		{
			get { return deviceImageShadow; }
			set { deviceImageShadow = value; }
		}

		public FrameworkElement DeviceData
		{
			get { return data; }
			set { data = value; }
		}

		public Thickness OffsetMargin
		{
			get { return offsetMargin; }
			set { offsetMargin = value; }
		}


		/// <summary>
		/// Stores all seven arguments as given; Thickness is a struct, so the margin is copied,
		/// while the images and the element stay shared references.
		/// </summary>
		public Device(string name, string description, FrameworkElement data, BitmapImage deviceImage,
		              BitmapImage deviceImageSelected, BitmapImage deviceImageShadow, Thickness offsetMargin)
		{
			this.name = name;
			this.description = description;
			this.data = data;
			this.deviceImage = deviceImage;
			this.deviceImageSelected = deviceImageSelected;
			this.deviceImageShadow = deviceImageShadow;
			this.offsetMargin = offsetMargin;
		}
	}
}
