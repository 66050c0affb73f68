// Plain stand-in for the touchpad driver's settings assembly: it holds the settings that the
// program reads and writes in memory, and each Set... call, where the driver would apply the
// stored values, only writes a Trace line naming the call. No device is touched.
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace TPSettingsNS
{
	public enum BUTTON_LOCATION
	{
		LEFT,
		RIGHT,
		MIDDLE
	}

	public static class TPSettings
	{
		// Each current group is an object apart from its defaults and starts with their values.
		public static TouchpadSettingsGroup TouchpadSettings = new TouchpadSettingsGroup();
		public static TouchpadSettingsGroup TouchpadSettingsDefaults = new TouchpadSettingsGroup();
		public static PointingStickSettingsGroup PointingStickSettings = new PointingStickSettingsGroup();
		public static PointingStickSettingsGroup PointingStickSettingsDefaults = new PointingStickSettingsGroup();
		public static ButtonSettingsGroup ButtonSettings = new ButtonSettingsGroup();
		public static ButtonSettingsGroup ButtonSettingsDefaults = new ButtonSettingsGroup();
		public static ScrollSettingsGroup ScrollSettings = new ScrollSettingsGroup();
		public static ScrollSettingsGroup ScrollSettingsDefaults = new ScrollSettingsGroup();
		public static GestureSettingsGroup GestureSettings = new GestureSettingsGroup();
		public static GestureSettingsGroup GestureSettingsDefaults = new GestureSettingsGroup();

		public static bool bDisableForUSB = false;
		public static bool bShowTaskBarIcon = true;
		public static bool bHasThreeButtons = true;

		public static void SetDevicesEnable() { Applied(); }
		public static void SetDisabledForUSB() { Applied(); }
		public static void SetShowTaskBarIcon() { Applied(); }

		internal static void Applied(string detail = "", [CallerMemberName] string call = "")
		{
			Trace.WriteLine("TPSettings." + call + "(" + detail + ")");
		}
	}

	public class TouchpadSettingsGroup
	{
		public bool bTouchpadEnabled = true;
		public bool bTapsEnabled = true;
		public bool bDragLockEnabled = false;
		public bool bTouchGuardEnabled = true;
		public int nTouchGuardValue = 5;
		public int nTouchPressure = 5;
		public int nPointerSpeed = 5;
		public int nTappingSpeed = 5;
		public int nDoubleClickSpeed = 5;

		public void SetDoubleClickSpeed() { TPSettings.Applied(); }
		public void SetDragLock_TapSpeed() { TPSettings.Applied(); }
		public void SetPointerSpeed() { TPSettings.Applied(); }
		public void SetTapToClick() { TPSettings.Applied(); }
		public void SetTouchGuardEnable() { TPSettings.Applied(); }
		public void SetTouchGuardValue() { TPSettings.Applied(); }
		public void SetTouchSensitivity() { TPSettings.Applied(); }
	}

	public class PointingStickSettingsGroup
	{
		public bool bStickEnabled = true;
		public bool bTapToClickEnabled = true;
		public int nPointerSpeed = 5;
		public int nTappingSpeed = 5;

		public void SetPointerSpeed() { TPSettings.Applied(); }
		public void SetTappingEnabled() { TPSettings.Applied(); }
		public void SetTappingSpeed() { TPSettings.Applied(); }
	}

	public class ButtonAssignments
	{
		public bool bButtonsEnabled = true;
		// Driver codes: 5 click, 4 shortcut menu, 14 middle button click.
		public int nLeftButtonAssignment = 5;
		public int nRightButtonAssignment = 4;
		public int nMiddleButtonAssignment = 14;
		public string strLeftButtonExePath = "";
		public string strRightButtonExePath = "";
		public string strMiddleButtonExePath = "";
	}

	public class ButtonSettingsGroup
	{
		public ButtonAssignments Touchpad = new ButtonAssignments();
		public ButtonAssignments Stick = new ButtonAssignments();

		public void SetButtonAssignments(int location) { TPSettings.Applied(((BUTTON_LOCATION)location).ToString()); }
	}

	public struct ScrollZoneWidth
	{
		public int Horizontal;
		public int Vertical;
	}

	public class ScrollSettingsGroup
	{
		public bool bScrollingEnabled = true;
		public bool bScrollingCircularEnabled = false;
		public bool bScrollingZoomEnabled = true;
		public bool bInertialScrollEnabled = true;
		public int nScrollZoneSpeed = 5;
		public ScrollZoneWidth nScrollZoneWidth = new ScrollZoneWidth { Horizontal = 75, Vertical = 75 };

		public void SetScrollingEnabled() { TPSettings.Applied(); }
		public void SetScrollingInertial() { TPSettings.Applied(); }
		public void SetScrollingSpeed() { TPSettings.Applied(); }
		public void SetScrollZoneWidth() { TPSettings.Applied(); }
	}

	public class GestureSettingsGroup
	{
		public bool bAllGesturesEnabled = true;
		public bool bPanScrollEnabled = true;
		public bool bInertialPanScrollEnabled = true;
		public bool bPinchZoomEnabled = true;
		public bool bTwistRotateEnabled = true;
		public bool b3FingerVerFlickEnabled = true;
		public bool b3FingerHorFlickEnabled = true;
		public bool b3FingerPressEnabled = true;
		// Driver code 7: minimize all windows.
		public int n3FingerPressAssignment = 7;
		public string str3FingerPressExePathString = "";

		public void SetAllGesturesEnable() { TPSettings.Applied(); }
		public void SetPanScroll() { TPSettings.Applied(); }
		public void SetPanScrollInertial() { TPSettings.Applied(); }
		public void SetPinchZoom() { TPSettings.Applied(); }
		public void SetTwistRotate() { TPSettings.Applied(); }
		public void Set3fingerFlick() { TPSettings.Applied(); }
		public void Set3FingerPress() { TPSettings.Applied(); }
		public void Set3FingerPressAssignment() { TPSettings.Applied(); }
		public void PostDriverRefresh() { TPSettings.Applied(); }
	}
}
