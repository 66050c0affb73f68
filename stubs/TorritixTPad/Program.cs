// Plain stand-in for the driver's tray program, which the settings program starts with the
// argument About: it shows its name and version and does nothing else.
using System.Windows.Forms;

namespace TorritixTPad
{
	internal static class Program
	{
		private static void Main(string[] args)
		{
			if (args.Length > 0 && args[0] == "About")
				MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, "About");
		}
	}
}
