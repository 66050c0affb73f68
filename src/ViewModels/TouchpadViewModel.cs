/*
 * Backs the touchpad settings screens. The constructor copies every value from the static
 * TPSettingsNS.TPSettings object into bindable properties, creates the page views with itself as
 * their DataContext, fills the combo-box lists, and only then registers change handlers.
 * Navigation commands raise TransitionSubScreen with a target view and a slide direction, and the
 * four Navigate methods also record the active page in m_CurrentPageView. Save, Cancel and Default
 * act only on that page: Save writes changed values back and calls the matching TPSettings
 * setters, Cancel reloads the stored values, and Default loads the defaults. The change handlers
 * re-enable the Save, Cancel and Default buttons, and choosing Run opens one shared file picker.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;

using DalsaTor.Domain;
using DalsaTor.TouchpadViews;
using Microsoft.Win32;
using Torritix.Framework.Library.Commands;
using Torritix.Framework.Library.Domain;
using Torritix.Framework.Library.ViewModels;
using Torritix.Framework.Library.Utility;
using Localization = Torritix.Framework.Library.Utility.Localization;

namespace DalsaTor.ViewModels
{
    /// <summary>
    /// One instance holds the editing state for every page, because all six views share it as their
    /// DataContext. A value edited on one page therefore stays in its property until Save, Cancel
    /// or Default runs for that page. The exception is DoubleClickSpeed, which NavigateToButtons
    /// reloads from the stored setting. Nothing reaches TPSettings except through Save.
    /// </summary>
    public class TouchpadViewModel : ViewModel
    {
        #region Events and Event Handlers

        /// <summary>
        /// An event that indicates a subview is trying to transition in/out of view
        /// </summary>
        public event EventHandler<EventArgs<TransitionEventArgs>> TransitionSubScreen;

        #endregion

        #region Private Enums

        /// <summary>
        /// Identifies the active top-level page, and Save, Cancel and Default switch on it to
        /// decide which group of settings they touch. Its numeric values 0 to 3 match the numbers
        /// the Navigate methods store in _currentTabIndex. The tapping and multi-finger sub-screens
        /// have no member of their own, so edits made there count toward whatever page value is
        /// current.
        /// </summary>
        private enum WindowTabEnum
        {
            /// <summary>
            /// Listed first so its value is 0. It is the page the constructor starts on, and in
            /// Save, Cancel and Default it shares its case with default, so any unmatched page
            /// value is handled as the Sensitivity page.
            /// </summary>
            SensitivityView = 0,
            ButtonsView,
            ScrollZoomView,
            GesturesView
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Determines whether palm blocker is on or off.
        /// </summary>
        private bool _isPalmBlockerOn;
        /// <summary>
        /// Like the other setting properties here, the setter stores the value and raises
        /// PropertyChanged without comparing it with the old value. Assigning the same value again
        /// therefore still raises the notification. The constructor registers a handler against
        /// this property name through PropertyChangedHandler.
        /// </summary>
        public bool IsPalmBlockerOn
        {
            get
            {
                return _isPalmBlockerOn;
            }
            set
            {
                _isPalmBlockerOn = value;
                base.RaisePropertyChanged(() => IsPalmBlockerOn);
            }
        }

        /// <summary>
        /// Gets or sets the current View.
        /// </summary>
        public FrameworkElement CurrentView
        {
            // An auto-property that raises no change notification. The constructor sets it once to
            // the sensitivity view. Later screen changes are not made through this property; they
            // are signalled through the TransitionSubScreen event.
            get;
            set;
        }

        /// <summary>
        /// Command to go to the Tapping Settings screen.
        /// </summary>
        private DelegateCommand _goToTappingSettingsCommand;
        /// <summary>
        /// The command is created on first read and cached in its backing field, so every binding
        /// that reads it gets the same DelegateCommand instance. It is built with only an action,
        /// so whether the control is usable is not decided by the command itself.
        /// </summary>
        public DelegateCommand GoToTappingSettingsCommand
        {
            get
            {
                return _goToTappingSettingsCommand ??
                (_goToTappingSettingsCommand = new DelegateCommand(GoToTappingSettings));
            }
        }

        /// <summary>
        /// Command to go back to the Sensitivity Settings screen.
        /// </summary>
        private DelegateCommand _backToSensitivityCommand;
        /// <summary>
        /// Together with GoToTappingSettings, this only slides between the two sensitivity views.
        /// Neither method changes m_CurrentPageView or _currentTabIndex, so Save, Cancel and
        /// Default on the tapping screen act on whichever page the last Navigate method recorded.
        /// </summary>
        public DelegateCommand BackToSensitivityCommand
        {
            get
            {
                return _backToSensitivityCommand ??
                (_backToSensitivityCommand = new DelegateCommand(BackToSensitivity));
            }
        }

        /// <summary>
        /// Determines whether tap to click is on or off.
        /// </summary>
        private bool _isTapToClickOn;
        public bool IsTapToClickOn
        {
            get
            {
                return _isTapToClickOn;
            }
            set
            {
                _isTapToClickOn = value;
                base.RaisePropertyChanged(() => IsTapToClickOn);
            }
        }

        /// <summary>
        /// Determines whether tap drag lock is on or off.
        /// </summary>
        private bool _isTapDragLockOn;
        public bool IsTapDragLockOn
        {
            get
            {
                return _isTapDragLockOn;
            }
            set
            {
                _isTapDragLockOn = value;
                base.RaisePropertyChanged(() => IsTapDragLockOn);
            }
        }

        /// <summary>
        /// Determines whether the touchpad is on or off.
        /// </summary>
        private bool _isTouchpadOn;
        public bool IsTouchpadOn
        {
            get
            {
                return _isTouchpadOn;
            }
            set
            {
                _isTouchpadOn = value;
                base.RaisePropertyChanged(() => IsTouchpadOn);
            }
        }

        /// <summary>
        /// Gets and sets the tapping speed.
        /// </summary>
        private double _tappingSpeed;
        /// <summary>
        /// Held as a double even though it is loaded from and saved to an integer setting. Save
        /// compares the double with the stored integer and writes it back with an (int) cast, which
        /// drops the fraction. For example, a value of 7.8 differs from a stored 7 and is written
        /// back as 7.
        /// </summary>
        public double TappingSpeed
        {
            get
            {
                return _tappingSpeed;
            }
            set
            {
                _tappingSpeed = value;
                base.RaisePropertyChanged(() => TappingSpeed);
            }
        }

        /// <summary>
        /// Gets and sets the pointer speed.
        /// </summary>
        private double _pointerSpeed;
        public double PointerSpeed
        {
            get
            {
                return _pointerSpeed;
            }
            set
            {
                _pointerSpeed = value;
                base.RaisePropertyChanged(() => PointerSpeed);
            }
        }

        /// <summary>
        /// Gets and sets the touch pressure.
        /// </summary>
        private double _touchPressure;
        public double TouchPressure
        {
            get
            {
                return _touchPressure;
            }
            set
            {
                _touchPressure = value;
                base.RaisePropertyChanged(() => TouchPressure);
            }
        }

        /// <summary>
        /// Gets and sets the palm blocker.
        /// </summary>
        private double _palmBlocker;
        public double PalmBlocker
        {
            get
            {
                return _palmBlocker;
            }
            set
            {
                _palmBlocker = value;
                base.RaisePropertyChanged(() => PalmBlocker);
            }
        }

        /// <summary>
        /// Command to save changes.
        /// </summary>
        private DelegateCommand _saveCommand;
        /// <summary>
        /// The command only runs Save. Whether the Save button is enabled is exposed separately
        /// through IsSaveEnabled, which the change handlers set and Save clears.
        /// </summary>
        public DelegateCommand SaveCommand
        {
            get
            {
                return _saveCommand ??
                (_saveCommand = new DelegateCommand(Save));
            }
        }

        /// <summary>
        /// Command to cancel changes.
        /// </summary>
        private DelegateCommand _cancelCommand;
        public DelegateCommand CancelCommand
        {
            get
            {
                return _cancelCommand ??
                (_cancelCommand = new DelegateCommand(Cancel));
            }
        }

        /// <summary>
        /// Command to default all values.
        /// </summary>
        private DelegateCommand _defaultCommand;
        public DelegateCommand DefaultCommand
        {
            get
            {
                return _defaultCommand ??
                (_defaultCommand = new DelegateCommand(Default));
            }
        }

        /// <summary>
        /// IsSaveEnabled
        /// </summary>
        private bool _isSaveEnabled;
        /// <summary>
        /// This is one of three flags, together with IsCancelEnabled and IsDefaultEnabled, that
        /// every registered change handler sets to true at once. Save clears only this flag. Cancel
        /// clears only IsCancelEnabled, and Default clears only IsDefaultEnabled, so each command
        /// disables its own button after running.
        /// </summary>
        public bool IsSaveEnabled
        {
            get
            {
                return _isSaveEnabled;
            }
            set
            {
                _isSaveEnabled = value;
                base.RaisePropertyChanged(() => IsSaveEnabled);
            }
        }

        /// <summary>
        /// IsCancelEnabled
        /// </summary>
        private bool _isCancelEnabled;
        public bool IsCancelEnabled
        {
            get
            {
                return _isCancelEnabled;
            }
            set
            {
                _isCancelEnabled = value;
                base.RaisePropertyChanged(() => IsCancelEnabled);
            }
        }

        /// <summary>
        /// IsDefaultEnabled
        /// </summary>
        private bool _isDefaultEnabled;
        /// <summary>
        /// This is the only one of the three flags the constructor sets. IsSaveEnabled and
        /// IsCancelEnabled keep their false field defaults until the first registered handler runs.
        /// </summary>
        public bool IsDefaultEnabled
        {
            get
            {
                return _isDefaultEnabled;
            }
            set
            {
                _isDefaultEnabled = value;
                base.RaisePropertyChanged(() => IsDefaultEnabled);
            }
        }

        /// <summary>
        /// Command to go navigate to Sensitivity
        /// </summary>
        private DelegateCommand _navigateSensitivityCommand;
        /// <summary>
        /// The four Navigate commands are the only commands that change m_CurrentPageView and
        /// _currentTabIndex. The GoTo, Back and multi-finger commands only raise
        /// TransitionSubScreen for a sub-screen.
        /// </summary>
        public DelegateCommand NavigateSensitivityCommand
        {
            get
            {
                return _navigateSensitivityCommand ??
                (_navigateSensitivityCommand = new DelegateCommand(NavigateToSensitivity));
            }
        }

        /// <summary>
        /// Command to go navigate to Buttons
        /// </summary>
        private DelegateCommand _navigateButtonsCommand;
        public DelegateCommand NavigateButtonsCommand
        {
            get
            {
                return _navigateButtonsCommand ??
                (_navigateButtonsCommand = new DelegateCommand(NavigateToButtons));
            }
        }

        /// <summary>
        /// Determines whether the buttons section is on or off.
        /// </summary>
        private bool _isButtonsOn;
        /// <summary>
        /// Save writes this to ButtonSettings.Touchpad.bButtonsEnabled and then calls
        /// SetDevicesEnable. That is the same call the Sensitivity branch makes after writing
        /// IsTouchpadOn.
        /// </summary>
        public bool IsButtonsOn
        {
            get
            {
                return _isButtonsOn;
            }
            set
            {
                _isButtonsOn = value;
                base.RaisePropertyChanged(() => IsButtonsOn);
            }
        }

        /// <summary>
        /// Gets and sets the double click speed
        /// </summary>
        private double _doubleClickSpeed;
        /// <summary>
        /// Saved and cancelled from the Buttons page, although the value lives in TouchpadSettings.
        /// NavigateToButtons reloads it from the stored value on each visit, which replaces any
        /// unsaved edit made before leaving the page.
        /// </summary>
        public double DoubleClickSpeed
        {
            get
            {
                return _doubleClickSpeed;
            }
            set
            {
                _doubleClickSpeed = value;
                base.RaisePropertyChanged(() => DoubleClickSpeed);
            }
        }

        /// <summary>
        /// Gets and sets the list of Click Actions.
        /// </summary>
        private ObservableCollection<ClickActionItem> _clickActionSelections;
        /// <summary>
        /// The constructor fills this list with six items in a fixed order: Click, ShortcutMenu,
        /// MiddleButtonClick, DoubleClick, Run, DoNothing. Every switch in this class picks items
        /// by positions 0 to 5 in that order. Adding, removing or reordering entries must therefore
        /// be matched in all of those switches and in the fallbacks the Run handlers use.
        /// </summary>
        public ObservableCollection<ClickActionItem> ClickActionSelections
        {
            get
            {
                return _clickActionSelections;
            }
            set
            {
                _clickActionSelections = value;
                base.RaisePropertyChanged(() => ClickActionSelections);
            }
        }

        /// <summary>
        /// Gets and sets the list of Launch Actions.
        /// </summary>
        private ObservableCollection<LaunchActionItem> _launchActionSelections;
        /// <summary>
        /// The constructor fills this list with six items in the order MinimizeAll, BlankScreen,
        /// LockComputer, DefaultWeb, DefaultMail, Run. The constructor, Save, Cancel and Default
        /// all pick entries by positions 0 to 5 in that order.
        /// </summary>
        public ObservableCollection<LaunchActionItem> LaunchActionSelections
        {
            get
            {
                return _launchActionSelections;
            }
            set
            {
                _launchActionSelections = value;
                base.RaisePropertyChanged(() => LaunchActionSelections);
            }
        }

        /// <summary>
        /// Gets and sets the selected left button item.
        /// </summary>
        private ClickActionItem _selectedLeftButtonItem;
        /// <summary>
        /// Assigning this property, whether from the combo box or from code, raises
        /// PropertyChanged. The handler registered for it opens the file picker whenever the new
        /// item is the Run entry.
        /// </summary>
        public ClickActionItem SelectedLeftButtonItem
        {
            get
            {
                return _selectedLeftButtonItem;
            }
            set
            {
                _selectedLeftButtonItem = value;
                base.RaisePropertyChanged(() => SelectedLeftButtonItem);
            }
        }

        /// <summary>
        /// Gets and sets the selected right button item.
        /// </summary>
        private ClickActionItem _selectedRightButtonItem;
        public ClickActionItem SelectedRightButtonItem
        {
            get
            {
                return _selectedRightButtonItem;
            }
            set
            {
                _selectedRightButtonItem = value;
                base.RaisePropertyChanged(() => SelectedRightButtonItem);
            }
        }

        /// <summary>
        /// Gets and sets the selected middle button item.
        /// </summary>
        private ClickActionItem _selectedMiddleButtonItem;
        public ClickActionItem SelectedMiddleButtonItem
        {
            get
            {
                return _selectedMiddleButtonItem;
            }
            set
            {
                _selectedMiddleButtonItem = value;
                base.RaisePropertyChanged(() => SelectedMiddleButtonItem);
            }
        }

        /// <summary>
        /// Determines whether this touchpad has three buttons
        /// </summary>
        private bool _isThreeButtonTouchpad;
        /// <summary>
        /// Loaded once from bHasThreeButtons and not changed anywhere in this class. The
        /// middle-button selection is still loaded, saved, cancelled and defaulted whatever this
        /// flag holds.
        /// </summary>
        public bool IsThreeButtonTouchpad
        {
            get
            {
                return _isThreeButtonTouchpad;
            }
            set
            {
                _isThreeButtonTouchpad = value;
                base.RaisePropertyChanged(() => IsThreeButtonTouchpad);
            }
        }

        /// <summary>
        /// Gets and sets the selected Launch Action item.
        /// </summary>
        private LaunchActionItem _selectedLaunchActionItem;
        public LaunchActionItem SelectedLaunchActionItem
        {
            get
            {
                return _selectedLaunchActionItem;
            }
            set
            {
                _selectedLaunchActionItem = value;
                base.RaisePropertyChanged(() => SelectedLaunchActionItem);
            }
        }

        /// <summary>
        /// Gets and sets whether or not Run (application) is on.
        /// </summary>
        private bool _isRunSelectionOn;
        public bool IsRunSelectionOn
        {
            get
            {
                return _isRunSelectionOn;
            }
            set
            {
                _isRunSelectionOn = value;
                base.RaisePropertyChanged(() => IsRunSelectionOn);
            }
        }

        /// <summary>
        /// Command to go navigate to Scroll And Zoom
        /// </summary>
        private DelegateCommand _navigateScrollAndZoomCommand;
        public DelegateCommand NavigateScrollAndZoomCommand
        {
            get
            {
                return _navigateScrollAndZoomCommand ??
                (_navigateScrollAndZoomCommand = new DelegateCommand(NavigateToScrollAndZoom));
            }
        }

        /// <summary>
        /// Command to go navigate to Gestures
        /// </summary>
        private DelegateCommand _navigateGesturesCommand;
        public DelegateCommand NavigateGesturesCommand
        {
            get
            {
                return _navigateGesturesCommand ??
                (_navigateGesturesCommand = new DelegateCommand(NavigateToGestures));
            }
        }

        /// <summary>
        /// Command to go navigate to Multi-Finger Gestures
        /// </summary>
        private DelegateCommand _navigateMultiFingerGesturesCommand;
        public DelegateCommand NavigateMultiFingerGesturesCommand
        {
            get
            {
                return _navigateMultiFingerGesturesCommand ??
                (_navigateMultiFingerGesturesCommand = new DelegateCommand(NavigateToMultiFingerGestures));
            }
        }

        /// <summary>
        /// Command to go back to navigate back to Gestures
        /// </summary>
        private DelegateCommand _navigateBackToGesturesCommand;
        public DelegateCommand NavigateBackToGesturesCommand
        {
            get
            {
                return _navigateBackToGesturesCommand ??
                (_navigateBackToGesturesCommand = new DelegateCommand(BackToGestures));
            }
        }

        /// <summary>
        /// Gets and sets if scroll and zoom is on.
        /// </summary>
        private bool _isScrollAndZoomOn;
        /// <summary>
        /// Saved as a group with IsCircularScrollingOn and IsZoomOn. If any one of the three
        /// differs from its stored value, Save writes all three and makes a single
        /// SetScrollingEnabled call.
        /// </summary>
        public bool IsScrollAndZoomOn
        {
            get
            {
                return _isScrollAndZoomOn;
            }
            set
            {
                _isScrollAndZoomOn = value;
                base.RaisePropertyChanged(() => IsScrollAndZoomOn);
            }
        }

        /// <summary>
        /// Gets and sets if Circular scrolling is on.
        /// </summary>
        private bool _isCircularScrollingOn;
        public bool IsCircularScrollingOn
        {
            get
            {
                return _isCircularScrollingOn;
            }
            set
            {
                _isCircularScrollingOn = value;
                base.RaisePropertyChanged(() => IsCircularScrollingOn);
            }
        }

        /// <summary>
        /// Gets and sets if zoom is on.
        /// </summary>
        private bool _isZoomOn;
        public bool IsZoomOn
        {
            get
            {
                return _isZoomOn;
            }
            set
            {
                _isZoomOn = value;
                base.RaisePropertyChanged(() => IsZoomOn);
            }
        }

        /// <summary>
        /// Gets and sets the scroll speed.
        /// </summary>
        private double _scrollSpeed;
        public double ScrollSpeed
        {
            get
            {
                return _scrollSpeed;
            }
            set
            {
                _scrollSpeed = value;
                base.RaisePropertyChanged(() => ScrollSpeed);
            }
        }

        /// <summary>
        /// Gets and sets the list of Scroll Zone Size Selections.
        /// </summary>
        private ObservableCollection<ScrollZoneSizeItem> _scrollZoneSizeSelections;
        /// <summary>
        /// Holds three items at positions 0 Narrow, 1 Normal and 2 Wide. The constructor, Cancel
        /// and Default select entries by those positions.
        /// </summary>
        public ObservableCollection<ScrollZoneSizeItem> ScrollZoneSizeSelections
        {
            get
            {
                return _scrollZoneSizeSelections;
            }
            set
            {
                _scrollZoneSizeSelections = value;
                base.RaisePropertyChanged(() => ScrollZoneSizeSelections);
            }
        }

        /// <summary>
        /// Gets and sets the selected Scroll Zone Size Item.
        /// </summary>
        private ScrollZoneSizeItem _selectedScrollZoneSizeItem;
        /// <summary>
        /// Save writes its Type as both the horizontal and the vertical scroll-zone width. Only the
        /// horizontal value is compared on save and read back when loading.
        /// </summary>
        public ScrollZoneSizeItem SelectedScrollZoneSizeItem
        {
            get
            {
                return _selectedScrollZoneSizeItem;
            }
            set
            {
                _selectedScrollZoneSizeItem = value;
                base.RaisePropertyChanged(() => SelectedScrollZoneSizeItem);
            }
        }

        /// <summary>
        /// Gets and sets if Gestures is on.
        /// </summary>
        private bool _isGesturesOn;
        /// <summary>
        /// Saved through SetAllGesturesEnable on its own. The individual gesture flags are compared
        /// and saved separately, whatever this flag holds.
        /// </summary>
        public bool IsGesturesOn
        {
            get
            {
                return _isGesturesOn;
            }
            set
            {
                _isGesturesOn = value;
                base.RaisePropertyChanged(() => IsGesturesOn);
            }
        }

        /// <summary>
        /// Gets and sets if pan scrolling is on.
        /// </summary>
        private bool _isPanScrollingOn;
        public bool IsPanScrollingOn
        {
            get
            {
                return _isPanScrollingOn;
            }
            set
            {
                _isPanScrollingOn = value;
                base.RaisePropertyChanged(() => IsPanScrollingOn);
            }
        }

        /// <summary>
        /// Gets and sets if pinch zooming is on.
        /// </summary>
        private bool _isPinchZoomOn;
        public bool IsPinchZoomOn
        {
            get
            {
                return _isPinchZoomOn;
            }
            set
            {
                _isPinchZoomOn = value;
                base.RaisePropertyChanged(() => IsPinchZoomOn);
            }
        }

        /// <summary>
        /// Gets and sets if pivot rotation is on.
        /// </summary>
        private bool _isPivotRotationOn;
        public bool IsPivotRotationOn
        {
            get
            {
                return _isPivotRotationOn;
            }
            set
            {
                _isPivotRotationOn = value;
                base.RaisePropertyChanged(() => IsPivotRotationOn);
            }
        }

        /// <summary>
        /// Gets and sets the selected multi-finger gesture quick launch item.
        /// </summary>
        private LaunchActionItem _selectedMultiFingerGestureQuickLaunchItem;
        /// <summary>
        /// Like the button selections, choosing the Run entry opens the file picker through the
        /// registered handler. The value is written only by Save's Gestures branch.
        /// </summary>
        public LaunchActionItem SelectedMultiFingerGestureQuickLaunchItem
        {
            get
            {
                return _selectedMultiFingerGestureQuickLaunchItem;
            }
            set
            {
                _selectedMultiFingerGestureQuickLaunchItem = value;
                base.RaisePropertyChanged(() => SelectedMultiFingerGestureQuickLaunchItem);
            }
        }

        /// <summary>
        /// Gets and sets if flick is on.
        /// </summary>
        private bool _isFlickOn;
        /// <summary>
        /// Loaded from the vertical flick setting only. Save writes the same value to both the
        /// vertical and the horizontal flick settings.
        /// </summary>
        public bool IsFlickOn
        {
            get
            {
                return _isFlickOn;
            }
            set
            {
                _isFlickOn = value;
                base.RaisePropertyChanged(() => IsFlickOn);
            }
        }

        /// <summary>
        /// Gets and sets if Quick Launch is on.
        /// </summary>
        private bool _isQuickLaunchOn;
        public bool IsQuickLaunchOn
        {
            get
            {
                return _isQuickLaunchOn;
            }
            set
            {
                _isQuickLaunchOn = value;
                base.RaisePropertyChanged(() => IsQuickLaunchOn);
            }
        }

        /// <summary>
        /// Gets and sets if inertial scrolling (gestures) is on.
        /// </summary>
        private bool _isInertialScrollingGesturesOn;
        /// <summary>
        /// This flag and IsInertialScrollingScrollZoomOn are separate values. This one maps to
        /// GestureSettings.bInertialPanScrollEnabled on the Gestures page; the other maps to
        /// ScrollSettings.bInertialScrollEnabled on the Scroll and Zoom page.
        /// </summary>
        public bool IsInertialScrollingGesturesOn
        {
            get
            {
                return _isInertialScrollingGesturesOn;
            }
            set
            {
                _isInertialScrollingGesturesOn = value;
                base.RaisePropertyChanged(() => IsInertialScrollingGesturesOn);
            }
        }

        /// <summary>
        /// Gets and sets if inertial scrolling (Scroll and Zoom) is on.
        /// </summary>
        private bool _isInertialScrollingScrollZoomOn;
        public bool IsInertialScrollingScrollZoomOn
        {
            get
            {
                return _isInertialScrollingScrollZoomOn;
            }
            set
            {
                _isInertialScrollingScrollZoomOn = value;
                base.RaisePropertyChanged(() => IsInertialScrollingScrollZoomOn);
            }
        }

        /// <summary>
        /// Gets and sets the application to run.
        /// </summary>
        private String _runApplication;
        public String RunApplication
        {
            get
            {
                return _runApplication;
            }
            set
            {
                _runApplication = value;
                base.RaisePropertyChanged(() => RunApplication);
            }
        }

        private bool _isScrollingOn;
        public bool IsScrollingOn
        {
            get
            {
                return _isScrollingOn;
            }
            set
            {
                _isScrollingOn = value;
                base.RaisePropertyChanged(() => IsScrollingOn);
            }
        }
        #endregion

        #region Private Properties

        /// <summary>
        /// The constructor creates one instance of each view, and every transition reuses that
        /// instance. Each view's DataContext is this view model, so bindings on all of them read
        /// and write the same properties.
        /// </summary>
        private TouchpadSensitivitySettingsView _touchpadSensitivitySettingsView;

        private TouchpadSensitivityTappingView _touchpadSensitivityTappingView;

        private ButtonsView _buttonsView;

        private ScrollAndZoomView _scrollAndZoomView;

        private GesturesView _gesturesView;

        private MultiFingerTouchGesturesView _multiFingerTouchGesturesView;

        /// <summary>
        /// Numbered 0 Sensitivity, 1 Buttons, 2 Scroll and Zoom, 3 Gestures. The Buttons and Scroll
        /// and Zoom methods compare it with their own number to choose the slide direction.
        /// </summary>
        private int _currentTabIndex;

        /// <summary>
        /// Chooses which branch Save, Cancel and Default run. It is written only by the constructor
        /// and inside the subscriber check of the four Navigate methods.
        /// </summary>
        private WindowTabEnum m_CurrentPageView;

        /// <summary>
        /// A single dialog shared by all four Run pickers. Each handler resets FileName and
        /// InitialDirectory before showing it, so no choice carries over from one button to
        /// another.
        /// </summary>
        private OpenFileDialog m_OpenFileDialog;
        /// <summary>
        /// Full path to application associated with mouse Left Button.
        /// </summary>
        private string m_strLeftButtonPath;

        /// <summary>
        /// Full path to application associated with Right Button.
        /// </summary>
        private string m_strRightButtonPath;

        /// <summary>
        /// Full path to application associated with Middle Button.
        /// </summary>
        private string m_strMiddleButtonPath;

        /// <summary>
        /// Full path to application associated with 3-finger press.
        /// </summary>
        private string m_str3FingerPressPath;

        #endregion

        #region Ctor

        /// <summary>
        /// View Model constructor.
        /// </summary>
        public TouchpadViewModel()
        {
            // The four paths start empty, and File.Exists returns false for an empty string. Until
            // a file is chosen in this session, the pickers therefore open on the stored settings
            // path, and Save treats Run with no chosen path as file-not-found.
            m_strLeftButtonPath = "";
            m_strRightButtonPath = "";
            m_strMiddleButtonPath = "";
            m_str3FingerPressPath = "";

            // Each view is created with its DataContext already set, so its bindings resolve
            // against this instance as soon as it is shown.
            _touchpadSensitivitySettingsView = new TouchpadSensitivitySettingsView() { DataContext = this };

            _touchpadSensitivityTappingView = new TouchpadSensitivityTappingView() { DataContext = this };

            _buttonsView = new ButtonsView() { DataContext = this };

            _scrollAndZoomView = new ScrollAndZoomView() { DataContext = this };

            _gesturesView = new GesturesView() { DataContext = this };

            _multiFingerTouchGesturesView = new MultiFingerTouchGesturesView() { DataContext = this };

            // Only the Default button starts enabled. Save and Cancel stay disabled until a
            // registered handler runs.
            IsDefaultEnabled = true;

            m_OpenFileDialog = new OpenFileDialog();
            // Three filter entries: executables, shortcuts, and all files.
            m_OpenFileDialog.Filter = "(*.exe)|*.exe|(*.lnk)|*.lnk|(*.*)|*.*";
            // With DereferenceLinks off, choosing a .lnk file returns the shortcut's own path
            // rather than its target, so the saved Run path can be a shortcut.
            m_OpenFileDialog.DereferenceLinks = false;

            //Set the current view.
            CurrentView = _touchpadSensitivitySettingsView;
            // The start state is the Sensitivity page with index 0. NavigateToButtons and
            // NavigateToScrollAndZoom use this value for their first direction choice.
            _currentTabIndex = 0;
            m_CurrentPageView = WindowTabEnum.SensitivityView;

            /////////////////////////////////////
            //Set all settings into UI variables
            /////////////////////////////////////
            // Set all values in the Sensitivity & Tapping View.
            TappingSpeed = TPSettingsNS.TPSettings.TouchpadSettings.nTappingSpeed;
            // The integer settings are widened to double here. Save narrows them again with an
            // (int) cast.
            PointerSpeed = TPSettingsNS.TPSettings.TouchpadSettings.nPointerSpeed;
            TouchPressure = TPSettingsNS.TPSettings.TouchpadSettings.nTouchPressure;
            PalmBlocker = TPSettingsNS.TPSettings.TouchpadSettings.nTouchGuardValue;
            IsPalmBlockerOn = TPSettingsNS.TPSettings.TouchpadSettings.bTouchGuardEnabled;
            IsTapDragLockOn = TPSettingsNS.TPSettings.TouchpadSettings.bDragLockEnabled;
            IsTapToClickOn = TPSettingsNS.TPSettings.TouchpadSettings.bTapsEnabled;

            // The touchpad enable flag is edited on the Sensitivity page, and Save applies it with
            // SetDevicesEnable rather than a TouchpadSettings setter.
            IsTouchpadOn = TPSettingsNS.TPSettings.TouchpadSettings.bTouchpadEnabled;

            // set all values in the Buttons View
            IsButtonsOn = TPSettingsNS.TPSettings.ButtonSettings.Touchpad.bButtonsEnabled;
            // Read from TouchpadSettings although it is shown on the Buttons page.
            DoubleClickSpeed = TPSettingsNS.TPSettings.TouchpadSettings.nDoubleClickSpeed;
            
            // determines which of the three button assigncombos to show.
            IsThreeButtonTouchpad = TPSettingsNS.TPSettings.bHasThreeButtons;
            
            //Scroll and Zoom View
            IsScrollAndZoomOn = TPSettingsNS.TPSettings.ScrollSettings.bScrollingEnabled;
            // The scroll group is loaded here; Save writes the first three flags back as one unit.
            IsCircularScrollingOn = TPSettingsNS.TPSettings.ScrollSettings.bScrollingCircularEnabled;
            IsZoomOn = TPSettingsNS.TPSettings.ScrollSettings.bScrollingZoomEnabled;
            ScrollSpeed = TPSettingsNS.TPSettings.ScrollSettings.nScrollZoneSpeed;
            IsInertialScrollingScrollZoomOn = TPSettingsNS.TPSettings.ScrollSettings.bInertialScrollEnabled;

            //Gestures View
            IsGesturesOn = TPSettingsNS.TPSettings.GestureSettings.bAllGesturesEnabled;
            // The gesture flags load one-to-one, except that IsFlickOn is taken only from the
            // vertical flick setting.
            IsPanScrollingOn = TPSettingsNS.TPSettings.GestureSettings.bPanScrollEnabled;
            IsPinchZoomOn = TPSettingsNS.TPSettings.GestureSettings.bPinchZoomEnabled;
            IsPivotRotationOn = TPSettingsNS.TPSettings.GestureSettings.bTwistRotateEnabled;
            IsInertialScrollingGesturesOn = TPSettingsNS.TPSettings.GestureSettings.bInertialPanScrollEnabled;
            IsFlickOn = TPSettingsNS.TPSettings.GestureSettings.b3FingerVerFlickEnabled;
            IsQuickLaunchOn = TPSettingsNS.TPSettings.GestureSettings.b3FingerPressEnabled;

            // put all the click action items into the combo box collection
            ClickActionSelections = new ObservableCollection<ClickActionItem>();
            // The Add order fixes positions 0 to 5, which the switches below and in Save, Cancel
            // and Default rely on. The Text comes from localized resources; the ActionType enum
            // value is what the switches compare against the stored integer.
            ClickActionSelections.Add(new ClickActionItem() { Text = Localization.GetLocalizedStringResource("Click"), ActionType = ClickActionType.Click });
            ClickActionSelections.Add(new ClickActionItem() { Text = Localization.GetLocalizedStringResource("ShortcutMenu"), ActionType = ClickActionType.ShortcutMenu });
            ClickActionSelections.Add(new ClickActionItem() { Text = Localization.GetLocalizedStringResource("MiddleButtonClick"), ActionType = ClickActionType.MiddleButtonClick });
            ClickActionSelections.Add(new ClickActionItem() { Text = Localization.GetLocalizedStringResource("DoubleClick"), ActionType = ClickActionType.DoubleClick });
            ClickActionSelections.Add(new ClickActionItem() { Text = Localization.GetLocalizedStringResource("Run"), ActionType = ClickActionType.Run });
            ClickActionSelections.Add(new ClickActionItem() { Text = Localization.GetLocalizedStringResource("DoNothing"), ActionType = ClickActionType.DoNothing });

            // set the current state of the different buttons
            switch (TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nLeftButtonAssignment)
            {
                // Maps the stored integer to a list item. For example, a stored value equal to
                // (int)ClickActionType.Run selects position 4. Any value that matches none of the
                // listed cases, including DoNothing or an out-of-range number, selects position 5.
                case (int)ClickActionType.Click: SelectedLeftButtonItem = ClickActionSelections[0]; break;
                case (int)ClickActionType.ShortcutMenu: SelectedLeftButtonItem = ClickActionSelections[1]; break;
                case (int)ClickActionType.MiddleButtonClick: SelectedLeftButtonItem = ClickActionSelections[2]; break;
                case (int)ClickActionType.DoubleClick: SelectedLeftButtonItem = ClickActionSelections[3]; break;
                case (int)ClickActionType.Run: SelectedLeftButtonItem = ClickActionSelections[4]; break;
                default: SelectedLeftButtonItem = ClickActionSelections[5]; break;
            }
            // This preset is always overwritten, because the middle-button switch below assigns an
            // item in every case.
            SelectedMiddleButtonItem = ClickActionSelections[2];
            switch (TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nRightButtonAssignment)
            {
                case (int)ClickActionType.Click: SelectedRightButtonItem = ClickActionSelections[0]; break;
                case (int)ClickActionType.ShortcutMenu: SelectedRightButtonItem = ClickActionSelections[1]; break;
                case (int)ClickActionType.MiddleButtonClick: SelectedRightButtonItem = ClickActionSelections[2]; break;
                case (int)ClickActionType.DoubleClick: SelectedRightButtonItem = ClickActionSelections[3]; break;
                case (int)ClickActionType.Run: SelectedRightButtonItem = ClickActionSelections[4]; break;
                default: SelectedRightButtonItem = ClickActionSelections[5]; break;
            }
            switch (TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nMiddleButtonAssignment)
            {
                case (int)ClickActionType.Click: SelectedMiddleButtonItem = ClickActionSelections[0]; break;
                case (int)ClickActionType.ShortcutMenu: SelectedMiddleButtonItem = ClickActionSelections[1]; break;
                case (int)ClickActionType.MiddleButtonClick: SelectedMiddleButtonItem = ClickActionSelections[2]; break;
                case (int)ClickActionType.DoubleClick: SelectedMiddleButtonItem = ClickActionSelections[3]; break;
                case (int)ClickActionType.Run: SelectedMiddleButtonItem = ClickActionSelections[4]; break;
                default: SelectedMiddleButtonItem = ClickActionSelections[5]; break;
            }

            // put all the launch action items into the combo box collection
            LaunchActionSelections = new ObservableCollection<LaunchActionItem>();
            // The Add order fixes positions 0 to 5, matching the 3-finger press switches here and
            // in Save, Cancel and Default.
            LaunchActionSelections.Add(new LaunchActionItem() { Text = Localization.GetLocalizedStringResource("MinimizeAll"), ActionType = LaunchActionType.MinimizeAll });
            LaunchActionSelections.Add(new LaunchActionItem() { Text = Localization.GetLocalizedStringResource("BlankScreen"), ActionType = LaunchActionType.BlankScreen });
            LaunchActionSelections.Add(new LaunchActionItem() { Text = Localization.GetLocalizedStringResource("LockComputer"), ActionType = LaunchActionType.LockComputer });
            LaunchActionSelections.Add(new LaunchActionItem() { Text = Localization.GetLocalizedStringResource("DefaultWeb"), ActionType = LaunchActionType.DefaultWeb });
            LaunchActionSelections.Add(new LaunchActionItem() { Text = Localization.GetLocalizedStringResource("DefaultMail"), ActionType = LaunchActionType.DefaultMail });
            LaunchActionSelections.Add(new LaunchActionItem()
            {
                Text = Localization.GetLocalizedStringResource("Run"),
                ActionType = LaunchActionType.Run
            });

            // set the current state of the different multi-finger gesture actions
            switch (TPSettingsNS.TPSettings.GestureSettings.n3FingerPressAssignment)
            {
                // Run and any value that matches no case both select position 5, the Run entry.
                // The Save and Default mappings for the same setting use position 0 as their
                // fallback instead.
                case (int)LaunchActionType.MinimizeAll: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[0]; break;
                case (int)LaunchActionType.BlankScreen: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[1]; break;
                case (int)LaunchActionType.LockComputer: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[2]; break;
                case (int)LaunchActionType.DefaultWeb: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[3]; break;
                case (int)LaunchActionType.DefaultMail: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[4]; break;
                case (int)LaunchActionType.Run:
                default: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[5]; break;
            }

            ///////////////////////////////////////////
            // Scroll Zone Width
            ///////////////////////////////////////////
            // Add the combo box options for scroll zone width
            ScrollZoneSizeSelections = new ObservableCollection<ScrollZoneSizeItem>();
            // Three entries whose positions 0, 1 and 2 the width switches depend on.
            ScrollZoneSizeSelections.Add(new ScrollZoneSizeItem() { Text = Localization.GetLocalizedStringResource("Narrow"), Type = ScrollZoneSizeType.Narrow });
            ScrollZoneSizeSelections.Add(new ScrollZoneSizeItem() { Text = Localization.GetLocalizedStringResource("Normal"), Type = ScrollZoneSizeType.Normal });
            ScrollZoneSizeSelections.Add(new ScrollZoneSizeItem() { Text = Localization.GetLocalizedStringResource("Wide"), Type = ScrollZoneSizeType.Wide });

            // Select the current setting
            switch (TPSettingsNS.TPSettings.ScrollSettings.nScrollZoneWidth.Horizontal)
            {
                // A stored width that matches no case selects Wide at position 2.
                case (int)ScrollZoneSizeType.Narrow: SelectedScrollZoneSizeItem = ScrollZoneSizeSelections[0]; break;
                case (int)ScrollZoneSizeType.Normal: SelectedScrollZoneSizeItem = ScrollZoneSizeSelections[1]; break;
                case (int)ScrollZoneSizeType.Wide:
                default: SelectedScrollZoneSizeItem = ScrollZoneSizeSelections[2]; break;
            }

            ///////////////////////////////////////////////
            //Register the handlers on setting UI variables.
            ///////////////////////////////////////////////
            PropertyChangedHandler propertyChangedHandler = new PropertyChangedHandler(this);
            //TouchpadSensitivitySettingsView & TouchpadSensitivityTappingView
            propertyChangedHandler.RegisterHandler(() => TappingSpeed, OnTappingSpeedChanged);
            // All of these registrations come after the values above are loaded, so the initial
            // assignments happen before any handler is attached.
            propertyChangedHandler.RegisterHandler(() => PointerSpeed, OnPointerSpeedChanged);
            propertyChangedHandler.RegisterHandler(() => TouchPressure, OnTouchPressureChanged);
            propertyChangedHandler.RegisterHandler(() => PalmBlocker, OnPalmBlockerChanged);
            propertyChangedHandler.RegisterHandler(() => IsPalmBlockerOn, OnIsPalmBlockerOnChanged);
            propertyChangedHandler.RegisterHandler(() => IsTapDragLockOn, OnIsTapDragLockOnChanged);
            propertyChangedHandler.RegisterHandler(() => IsTapToClickOn, OnIsTapToClickOnChanged);
            propertyChangedHandler.RegisterHandler(() => IsTouchpadOn, OnIsTouchpadOnChanged);
            //ButtonsView
            propertyChangedHandler.RegisterHandler(() => SelectedLeftButtonItem, OnSelectedLeftButtonItemChanged);
            // Registered for the button selections the user edits on the Buttons page.
            propertyChangedHandler.RegisterHandler(() => SelectedRightButtonItem, OnSelectedRightButtonItemChanged);
            propertyChangedHandler.RegisterHandler(() => SelectedMiddleButtonItem, OnSelectedMiddleButtonItemChanged);
            propertyChangedHandler.RegisterHandler(() => IsButtonsOn, OnIsButtonsOnChanged);
            propertyChangedHandler.RegisterHandler(() => DoubleClickSpeed, OnDoubleClickSpeedChanged);
            //ScrollAndZoomView
            propertyChangedHandler.RegisterHandler(() => IsScrollAndZoomOn, OnIsScrollAndZoomOnChanged);
            // Registered for the scroll, zoom and zone width properties of the Scroll and Zoom
            // page.
            propertyChangedHandler.RegisterHandler(() => SelectedScrollZoneSizeItem, OnSelectedScrollZoneSizeItemChanged);
            propertyChangedHandler.RegisterHandler(() => IsInertialScrollingScrollZoomOn, OnIsInertialScrollingScrollZoomOnChanged);
            propertyChangedHandler.RegisterHandler(() => IsCircularScrollingOn, OnIsCircularScrollingOnChanged);
            propertyChangedHandler.RegisterHandler(() => IsZoomOn, OnIsZoomOnChanged);
            propertyChangedHandler.RegisterHandler(() => ScrollSpeed, OnScrollSpeedChanged);
            //GesturesView
            propertyChangedHandler.RegisterHandler(() => IsGesturesOn, OnIsGesturesOnChanged);
            // Registered for the gesture flags and the 3-finger press selection of the Gestures
            // and multi-finger pages.
            propertyChangedHandler.RegisterHandler(() => IsPanScrollingOn, OnIsPanScrollingOnChanged);
            propertyChangedHandler.RegisterHandler(() => IsInertialScrollingGesturesOn, OnIsInertialScrollingGesturesOnChanged);
            propertyChangedHandler.RegisterHandler(() => IsPinchZoomOn, OnIsPinchZoomOnChanged);
            propertyChangedHandler.RegisterHandler(() => IsPivotRotationOn, OnIsPivotRotationOnChanged);
            propertyChangedHandler.RegisterHandler(() => IsFlickOn, OnIsFlickOnChanged);
            propertyChangedHandler.RegisterHandler(() => IsQuickLaunchOn, OnIsQuickLaunchOnChanged);
            //MultiFingerTouchGesturesView
            propertyChangedHandler.RegisterHandler(() => SelectedMultiFingerGestureQuickLaunchItem, OnSelectedMultiFingerGestureQuickLaunchItemChanged);

        }

        #endregion

        #region Private Methods

        private void OnIsScrollingOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        /// <summary>
        /// Each plain handler ignores its argument and sets all three button flags to true,
        /// whatever the new value is. Changing a value back to what is stored therefore still
        /// leaves Save enabled.
        /// </summary>
        private void OnIsTouchpadOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsTapToClickOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsTapDragLockOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsPalmBlockerOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnPalmBlockerChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnTouchPressureChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnPointerSpeedChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnTappingSpeedChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        /// <summary>
        /// Handles a new middle-button selection. For Run it asks for a file before enabling the
        /// buttons; any other selection just enables them.
        /// </summary>
        private void OnSelectedMiddleButtonItemChanged(Object obj)
        {
            // The picker opens only when the new selection is Run. Moving to any other action
            // keeps m_strMiddleButtonPath as it is, and Cancel and Default clear that path.
            if (SelectedMiddleButtonItem.ActionType == ClickActionType.Run)
            {
                try
                {
                    String dir, fileName;
                    // The dialog is seeded from the first existing file: first the path chosen
                    // this session, then the stored settings path. If neither exists, it opens
                    // with no folder or file name.
                    if (File.Exists(m_strMiddleButtonPath))
                    {
                        dir = Path.GetDirectoryName(m_strMiddleButtonPath);
                        fileName = Path.GetFileName(m_strMiddleButtonPath);
                    }
                    else if (File.Exists(TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strMiddleButtonExePath))
                    {
                        dir = Path.GetDirectoryName(TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strMiddleButtonExePath);
                        fileName = Path.GetFileName(TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strMiddleButtonExePath);
                    }
                    else
                    {
                        // Empty values let the dialog fall back to its own starting folder.
                        dir = "";
                        fileName = "";
                    }
                    // FileName and InitialDirectory are set on every call because the dialog is
                    // shared with the other three pickers.
                    m_OpenFileDialog.FileName = fileName;
                    m_OpenFileDialog.InitialDirectory = dir;

                    // If the dialog is accepted, the chosen path is kept. If it is dismissed, the
                    // stored path is used when it is non-empty; otherwise the previous session
                    // path stays. For example, a dismissed picker with an empty stored path leaves
                    // "", and Save then reverts the middle assignment to its default.
                    if(m_OpenFileDialog.ShowDialog() == true)
                        m_strMiddleButtonPath = m_OpenFileDialog.FileName;
                    else if (TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strMiddleButtonExePath.Length > 0)
                        m_strMiddleButtonPath = TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strMiddleButtonExePath;

                }
                catch (Exception)
                {
                    // If anything in the try throws, the path is cleared and the selection moves
                    // to position 2, MiddleButtonClick. That reassignment raises the change
                    // notification for this property again.
                    m_strMiddleButtonPath = "";
                    SelectedMiddleButtonItem = ClickActionSelections[2];
                }
            }
            // Reached after both the Run and non-Run paths, since the catch does not rethrow.
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        /// <summary>
        /// Handles a new right-button selection the same way as the middle button, but uses the
        /// right-button path and the stored strRightButtonExePath as its seeds.
        /// </summary>
        private void OnSelectedRightButtonItemChanged(Object obj)
        {
            if (SelectedRightButtonItem.ActionType == ClickActionType.Run)
            {
                try
                {
                    String dir, fileName;
                    // The path chosen this session wins over the stored one, but only if the file
                    // still exists on disk.
                    if (File.Exists(m_strRightButtonPath))
                    {
                        dir = Path.GetDirectoryName(m_strRightButtonPath);
                        fileName = Path.GetFileName(m_strRightButtonPath);
                    }
                    else if (File.Exists(TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strRightButtonExePath))
                    {
                        dir = Path.GetDirectoryName(TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strRightButtonExePath);
                        fileName = Path.GetFileName(TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strRightButtonExePath);
                    }
                    else
                    {
                        dir = "";
                        fileName = "";
                    }
                    m_OpenFileDialog.FileName = fileName;
                    m_OpenFileDialog.InitialDirectory = dir;
                    // Accepting the dialog takes the new file. Dismissing it falls back to the
                    // stored path only when that path is non-empty.
                    if (m_OpenFileDialog.ShowDialog() == true)
                        m_strRightButtonPath = m_OpenFileDialog.FileName;
                    else if (TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strRightButtonExePath.Length > 0)
                        m_strRightButtonPath = TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strRightButtonExePath;

                }
                catch (Exception)
                {
                    // On an exception, the right button falls back to position 1, ShortcutMenu.
                    m_strRightButtonPath = "";
                    SelectedRightButtonItem = ClickActionSelections[1];
                }
            }
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        /// <summary>
        /// Handles a new left-button selection with the same picker flow, seeded from
        /// m_strLeftButtonPath or the stored strLeftButtonExePath.
        /// </summary>
        private void OnSelectedLeftButtonItemChanged(Object obj)
        {
            if (SelectedLeftButtonItem.ActionType == ClickActionType.Run)
            {
                try
                {
                    String dir, fileName;
                    if (File.Exists(m_strLeftButtonPath))
                    {
                        dir = Path.GetDirectoryName(m_strLeftButtonPath);
                        fileName = Path.GetFileName(m_strLeftButtonPath);
                    }
                    else if (File.Exists(TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strLeftButtonExePath))
                    {
                        dir = Path.GetDirectoryName(TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strLeftButtonExePath);
                        fileName = Path.GetFileName(TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strLeftButtonExePath);
                    }
                    else
                    {
                        dir = "";
                        fileName = "";
                    }
                    m_OpenFileDialog.FileName = fileName;
                    m_OpenFileDialog.InitialDirectory = dir;
                    // Dismissing the dialog while the stored left path is empty keeps whatever
                    // m_strLeftButtonPath already held, which can be the initial "".
                    if (m_OpenFileDialog.ShowDialog() == true)
                        m_strLeftButtonPath = m_OpenFileDialog.FileName;
                    else if (TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strLeftButtonExePath.Length > 0)
                        m_strLeftButtonPath = TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strLeftButtonExePath;

                }
                catch (Exception)
                {
                    // On an exception, the left button falls back to position 0, Click.
                    m_strLeftButtonPath = "";
                    SelectedLeftButtonItem = ClickActionSelections[0];
                }
            }
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnDoubleClickSpeedChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsButtonsOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsPivotRotationOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsPinchZoomOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsPanScrollingOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsInertialScrollingGesturesOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsGesturesOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnScrollSpeedChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsZoomOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsCircularScrollingOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsScrollAndZoomOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsInertialScrollingScrollZoomOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnSelectedScrollZoneSizeItemChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        /// <summary>
        /// Handles a new 3-finger press selection with the same picker flow. It uses
        /// m_str3FingerPressPath and the stored str3FingerPressExePathString, and it compares
        /// against LaunchActionType.Run.
        /// </summary>
        private void OnSelectedMultiFingerGestureQuickLaunchItemChanged(Object obj)
        {
            if (SelectedMultiFingerGestureQuickLaunchItem.ActionType == LaunchActionType.Run)
            {
                try
                {
                    String dir, fileName;
                    if (File.Exists(m_str3FingerPressPath))
                    {
                        dir = Path.GetDirectoryName(m_str3FingerPressPath);
                        fileName = Path.GetFileName(m_str3FingerPressPath);
                    }
                    else if (File.Exists(TPSettingsNS.TPSettings.GestureSettings.str3FingerPressExePathString))
                    {
                        dir = Path.GetDirectoryName(TPSettingsNS.TPSettings.GestureSettings.str3FingerPressExePathString);
                        fileName = Path.GetFileName(TPSettingsNS.TPSettings.GestureSettings.str3FingerPressExePathString);
                    }
                    else
                    {
                        dir = "";
                        fileName = "";
                    }
                    m_OpenFileDialog.FileName = fileName;
                    m_OpenFileDialog.InitialDirectory = dir;
                    // The result is kept in m_str3FingerPressPath until Save's Gestures branch
                    // writes it.
                    if (m_OpenFileDialog.ShowDialog() == true)
                        m_str3FingerPressPath = m_OpenFileDialog.FileName;
                    else if (TPSettingsNS.TPSettings.GestureSettings.str3FingerPressExePathString.Length > 0)
                        m_str3FingerPressPath = TPSettingsNS.TPSettings.GestureSettings.str3FingerPressExePathString;
                }
                catch (Exception)
                {
                    m_str3FingerPressPath = "";
                    // On an exception, the selection falls back to position 0, MinimizeAll.
                    SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[0];
                }
            }
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsQuickLaunchOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        private void OnIsFlickOnChanged(Object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        /// <summary>
        /// Go to the Tapping Settings.
        /// </summary>
        private void GoToTappingSettings()
        {
            // The null check skips the transition when nothing is subscribed. LeftToRight is false
            // because the tapping screen is treated as lying to the right of the sensitivity
            // screen.
            if (TransitionSubScreen != null)
                TransitionSubScreen(this, new EventArgs<TransitionEventArgs>
                {
                    Data = new TransitionEventArgs
                    {
                        LeftToRight = false,
                        View = _touchpadSensitivityTappingView
                    }
                });
        }

        /// <summary>
        /// Go to the Sensitivity Settings.
        /// </summary>
        private void BackToSensitivity()
        {
            if (TransitionSubScreen != null)
                TransitionSubScreen(this, new EventArgs<TransitionEventArgs>
                {
                    Data = new TransitionEventArgs
                    {
                        LeftToRight = true,
                        View = _touchpadSensitivitySettingsView
                    }
                });
        }

        /// <summary>
        /// Navigate to Sensitivity.
        /// </summary>
        private void NavigateToSensitivity()
        {
            // The direction is always left-to-right here, because Sensitivity has the lowest
            // number, 0.
            if (TransitionSubScreen != null)
            {
                TransitionSubScreen(this, new EventArgs<TransitionEventArgs>
                {
                    Data = new TransitionEventArgs
                    {
                        LeftToRight = true,
                        View = _touchpadSensitivitySettingsView
                    }
                });

                // The page is recorded only when a subscriber received the transition.
                m_CurrentPageView = WindowTabEnum.SensitivityView;
            }
            // The index is updated even when no subscriber exists, unlike m_CurrentPageView.
            _currentTabIndex = 0;
        }

        /// <summary>
        /// Navigate to Buttons.
        /// </summary>
        private void NavigateToButtons()
        {
            if (TransitionSubScreen != null)
            {
                // The slide direction comes from the previous index. For example, coming from
                // Gestures (3) gives 3 > 1, so left-to-right; coming from Sensitivity (0) gives 0
                // > 1 false, so right-to-left.
                TransitionSubScreen(this, new EventArgs<TransitionEventArgs>
                {
                    Data = new TransitionEventArgs
                    {
                        LeftToRight = _currentTabIndex > 1,
                        View = _buttonsView
                    }
                });

                m_CurrentPageView = WindowTabEnum.ButtonsView;
                // The double-click speed is reloaded from the stored value on each visit, which
                // replaces an unsaved edit of that value.
                DoubleClickSpeed = TPSettingsNS.TPSettings.TouchpadSettings.nDoubleClickSpeed;
            }
            _currentTabIndex = 1;
        }

        /// <summary>
        /// Navigate to Scroll And Zoom.
        /// </summary>
        private void NavigateToScrollAndZoom()
        {
            if (TransitionSubScreen != null)
            {
                // Coming from Gestures (3) gives 3 > 2, so left-to-right; coming from Buttons (1)
                // gives right-to-left.
                TransitionSubScreen(this, new EventArgs<TransitionEventArgs>
                {
                    Data = new TransitionEventArgs
                    {
                        LeftToRight = _currentTabIndex > 2,
                        View = _scrollAndZoomView
                    }
                });

                m_CurrentPageView = WindowTabEnum.ScrollZoomView;
            }
            _currentTabIndex = 2;
        }

        /// <summary>
        /// Navigate to Gestures.
        /// </summary>
        private void NavigateToGestures()
        {
            if (TransitionSubScreen != null)
            {
                // The direction is always right-to-left here, because Gestures has the highest
                // number, 3.
                TransitionSubScreen(this, new EventArgs<TransitionEventArgs>
                {
                    Data = new TransitionEventArgs
                    {
                        LeftToRight = false,
                        View = _gesturesView
                    }
                });

                m_CurrentPageView = WindowTabEnum.GesturesView;
            }
            _currentTabIndex = 3;
        }

        /// <summary>
        /// Navigate to Multi-Finger Gestures.
        /// </summary>
        private void NavigateToMultiFingerGestures()
        {
            // The multi-finger screen is a sub-screen of Gestures, so m_CurrentPageView stays as
            // it is and Save writes its selection through the Gestures branch.
            if (TransitionSubScreen != null)
                TransitionSubScreen(this, new EventArgs<TransitionEventArgs>
                {
                    Data = new TransitionEventArgs
                    {
                        LeftToRight = false,
                        View = _multiFingerTouchGesturesView
                    }
                });
        }

        /// <summary>
        /// Navigate back to Gestures.
        /// </summary>
        private void BackToGestures()
        {
            // This slides back to the gestures view without touching the page state.
            if (TransitionSubScreen != null)
                TransitionSubScreen(this, new EventArgs<TransitionEventArgs>
                {
                    Data = new TransitionEventArgs
                    {
                        LeftToRight = true,
                        View = _gesturesView
                    }
                });
        }

        /// <summary>
        /// Send and save settings to the driver.
        /// </summary>
        private void Save()
        {
            // Reused for each button, gesture and zone-width comparison below, since each enum
            // value is compared with the stored integer.
            int actionType = 0;

            // Only the active page's values are compared and written. Edits left on other pages
            // stay in the properties unsaved.
            switch (m_CurrentPageView)
            {
                case WindowTabEnum.ButtonsView:
                    // The enum value is the driver code.
                    actionType = (int)SelectedLeftButtonItem.ActionType;
                    // The write happens when the action differs from the stored one, or when the
                    // action is Run and the chosen path differs from the stored path. For example,
                    // if Run is stored with path A and the user picks B, the actions match but A
                    // != B, so the branch runs. If neither differs, no setter is called.
                    if (actionType != TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nLeftButtonAssignment || 
                        (actionType == (int)ClickActionType.Run && m_strLeftButtonPath != TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strLeftButtonExePath))
                    {
                        // The assignment is written before the path check, because the else branch
                        // below may overwrite it with the default.
                        TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nLeftButtonAssignment = actionType;
                        // if "Run" action is called, need to make sure the path string is saved.
                        if (actionType == (int)ClickActionType.Run)
                        {
                            // A chosen path is saved only if the file exists. For non-Run actions,
                            // the stored path is left as it was.
                            if (File.Exists(m_strLeftButtonPath))
                                TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strLeftButtonExePath = m_strLeftButtonPath;
                            else // File not found. Set back to default.
                            {
                                // Set the values back to default
                                TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strLeftButtonExePath = "";
                                // For a missing file, the stored path is cleared, the assignment
                                // takes the default value, and the combo box is moved to the
                                // matching item with the same position mapping the constructor
                                // uses.
                                TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nLeftButtonAssignment =
                                    TPSettingsNS.TPSettings.ButtonSettingsDefaults.Touchpad.nLeftButtonAssignment;
                                // Update the UI
                                switch (TPSettingsNS.TPSettings.ButtonSettingsDefaults.Touchpad.nLeftButtonAssignment)
                                {
                                    case (int)ClickActionType.Click: SelectedLeftButtonItem = ClickActionSelections[0]; break;
                                    case (int)ClickActionType.ShortcutMenu: SelectedLeftButtonItem = ClickActionSelections[1]; break;
                                    case (int)ClickActionType.MiddleButtonClick: SelectedLeftButtonItem = ClickActionSelections[2]; break;
                                    case (int)ClickActionType.DoubleClick: SelectedLeftButtonItem = ClickActionSelections[3]; break;
                                    case (int)ClickActionType.Run: SelectedLeftButtonItem = ClickActionSelections[4]; break;
                                    default: SelectedLeftButtonItem = ClickActionSelections[5]; break;
                                }
                            }
                        }
                        // SetButtonAssignments is called once for each button whose assignment or
                        // path was written, passing that button's location.
                        TPSettingsNS.TPSettings.ButtonSettings.SetButtonAssignments((int)TPSettingsNS.BUTTON_LOCATION.LEFT);
                    }

                    // The right button goes through the same compare, validate and revert
                    // sequence, using its own path and default.
                    actionType = (int)SelectedRightButtonItem.ActionType;
                    if (actionType != TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nRightButtonAssignment ||
                        (actionType == (int)ClickActionType.Run && m_strRightButtonPath != TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strRightButtonExePath))
                    {
                        TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nRightButtonAssignment = actionType;
                        // if "Run" action is called, need to make sure the path string is saved.
                        if (actionType == (int)ClickActionType.Run)
                        {
                            if (File.Exists(m_strRightButtonPath))
                                TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strRightButtonExePath = m_strRightButtonPath;
                            else // File not found. Set back to default.
                            {
                                // Set the values back to default
                                TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strRightButtonExePath = "";
                                TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nRightButtonAssignment =
                                    TPSettingsNS.TPSettings.ButtonSettingsDefaults.Touchpad.nRightButtonAssignment;
                                // Update the UI
                                switch (TPSettingsNS.TPSettings.ButtonSettingsDefaults.Touchpad.nRightButtonAssignment)
                                {
                                    case (int)ClickActionType.Click: SelectedRightButtonItem = ClickActionSelections[0]; break;
                                    case (int)ClickActionType.ShortcutMenu: SelectedRightButtonItem = ClickActionSelections[1]; break;
                                    case (int)ClickActionType.MiddleButtonClick: SelectedRightButtonItem = ClickActionSelections[2]; break;
                                    case (int)ClickActionType.DoubleClick: SelectedRightButtonItem = ClickActionSelections[3]; break;
                                    case (int)ClickActionType.Run: SelectedRightButtonItem = ClickActionSelections[4]; break;
                                    default: SelectedRightButtonItem = ClickActionSelections[5]; break;
                                }
                            }
                        }
                        TPSettingsNS.TPSettings.ButtonSettings.SetButtonAssignments((int)TPSettingsNS.BUTTON_LOCATION.RIGHT);
                    }

                    // The middle button is compared and written whatever IsThreeButtonTouchpad
                    // holds.
                    actionType = (int)SelectedMiddleButtonItem.ActionType;
                    if (actionType != TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nMiddleButtonAssignment ||
                        (actionType == (int)ClickActionType.Run && m_strMiddleButtonPath != TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strMiddleButtonExePath))
                    {
                        TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nMiddleButtonAssignment = actionType;
                        // if "Run" action is called, need to make sure the path string is saved.
                        if (actionType == (int)ClickActionType.Run)
                        {
                            if (File.Exists(m_strMiddleButtonPath))
                                TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strMiddleButtonExePath = m_strMiddleButtonPath;
                            else // File not found. Set back to default.
                            {
                                // Set the values back to default
                                TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strMiddleButtonExePath = "";
                                TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nMiddleButtonAssignment =
                                    TPSettingsNS.TPSettings.ButtonSettingsDefaults.Touchpad.nMiddleButtonAssignment;
                                // Update the UI
                                switch (TPSettingsNS.TPSettings.ButtonSettingsDefaults.Touchpad.nMiddleButtonAssignment)
                                {
                                    case (int)ClickActionType.Click: SelectedMiddleButtonItem = ClickActionSelections[0]; break;
                                    case (int)ClickActionType.ShortcutMenu: SelectedMiddleButtonItem = ClickActionSelections[1]; break;
                                    case (int)ClickActionType.MiddleButtonClick: SelectedMiddleButtonItem = ClickActionSelections[2]; break;
                                    case (int)ClickActionType.DoubleClick: SelectedMiddleButtonItem = ClickActionSelections[3]; break;
                                    case (int)ClickActionType.Run: SelectedMiddleButtonItem = ClickActionSelections[4]; break;
                                    default: SelectedMiddleButtonItem = ClickActionSelections[5]; break;
                                }
                            }
                        }
                        TPSettingsNS.TPSettings.ButtonSettings.SetButtonAssignments((int)TPSettingsNS.BUTTON_LOCATION.MIDDLE);
                    }

                    // The double value is compared with the stored integer, so any fractional part
                    // counts as a change. For example, 5.5 against a stored 5 differs and is
                    // written back as (int)5.5 = 5.
                    if (DoubleClickSpeed != TPSettingsNS.TPSettings.TouchpadSettings.nDoubleClickSpeed)
                    {
                        TPSettingsNS.TPSettings.TouchpadSettings.nDoubleClickSpeed = (int)DoubleClickSpeed;
                        TPSettingsNS.TPSettings.TouchpadSettings.SetDoubleClickSpeed();
                    }

                    // Buttons enable is applied through SetDevicesEnable, after the stored flag is
                    // written.
                    if (IsButtonsOn != TPSettingsNS.TPSettings.ButtonSettings.Touchpad.bButtonsEnabled)
                    {
                        TPSettingsNS.TPSettings.ButtonSettings.Touchpad.bButtonsEnabled = IsButtonsOn;
                        TPSettingsNS.TPSettings.SetDevicesEnable();
                    }
                    break;

                case WindowTabEnum.GesturesView:
                    // Each gesture flag is compared on its own, and only a changed flag gets its
                    // setter called.
                    if (IsGesturesOn != TPSettingsNS.TPSettings.GestureSettings.bAllGesturesEnabled)
                    {
                        TPSettingsNS.TPSettings.GestureSettings.bAllGesturesEnabled = IsGesturesOn;
                        TPSettingsNS.TPSettings.GestureSettings.SetAllGesturesEnable();
                    }
                    if (IsPanScrollingOn != TPSettingsNS.TPSettings.GestureSettings.bPanScrollEnabled)
                    {
                        TPSettingsNS.TPSettings.GestureSettings.bPanScrollEnabled = IsPanScrollingOn;
                        TPSettingsNS.TPSettings.GestureSettings.SetPanScroll();
                    }
                    if (IsInertialScrollingGesturesOn != TPSettingsNS.TPSettings.GestureSettings.bInertialPanScrollEnabled)
                    {
                        TPSettingsNS.TPSettings.GestureSettings.bInertialPanScrollEnabled = IsInertialScrollingGesturesOn;
                        TPSettingsNS.TPSettings.GestureSettings.SetPanScrollInertial();
                    }
                    if (IsPinchZoomOn != TPSettingsNS.TPSettings.GestureSettings.bPinchZoomEnabled)
                    {
                        TPSettingsNS.TPSettings.GestureSettings.bPinchZoomEnabled = IsPinchZoomOn;
                        TPSettingsNS.TPSettings.GestureSettings.SetPinchZoom();
                    }
                    if (IsPivotRotationOn != TPSettingsNS.TPSettings.GestureSettings.bTwistRotateEnabled)
                    {
                        TPSettingsNS.TPSettings.GestureSettings.bTwistRotateEnabled = IsPivotRotationOn;
                        TPSettingsNS.TPSettings.GestureSettings.SetTwistRotate();
                    }
                    if (IsFlickOn != TPSettingsNS.TPSettings.GestureSettings.b3FingerVerFlickEnabled)
                    {
                        // The chained assignment gives both the vertical and horizontal flick
                        // flags the value of IsFlickOn, so both are set from one switch.
                        TPSettingsNS.TPSettings.GestureSettings.b3FingerVerFlickEnabled =
                            TPSettingsNS.TPSettings.GestureSettings.b3FingerHorFlickEnabled = IsFlickOn;
                        TPSettingsNS.TPSettings.GestureSettings.Set3fingerFlick();
                    }
                    if (IsQuickLaunchOn != TPSettingsNS.TPSettings.GestureSettings.b3FingerPressEnabled)
                    {
                        TPSettingsNS.TPSettings.GestureSettings.b3FingerPressEnabled = IsQuickLaunchOn;
                        TPSettingsNS.TPSettings.GestureSettings.Set3FingerPress();
                    }
                    // The 3-finger press choice is compared and written only on this page, so it
                    // is saved when m_CurrentPageView is GesturesView.
                    actionType = (int)SelectedMultiFingerGestureQuickLaunchItem.ActionType;
                    // The write happens when the action differs, or when Run's chosen path differs
                    // from the stored string.
                    if (actionType != TPSettingsNS.TPSettings.GestureSettings.n3FingerPressAssignment ||
                        (actionType == (int)LaunchActionType.Run && m_str3FingerPressPath != TPSettingsNS.TPSettings.GestureSettings.str3FingerPressExePathString))
                    {
                        TPSettingsNS.TPSettings.GestureSettings.n3FingerPressAssignment = actionType;
                        // if "Run" action is called, need to make sure the path string is saved.
                        if (actionType == (int)LaunchActionType.Run)
                        {
                            // Only an existing file is saved; otherwise the assignment and path
                            // revert to defaults.
                            if (File.Exists(m_str3FingerPressPath)) // File is found. Save to driver.
                            {
                                TPSettingsNS.TPSettings.GestureSettings.str3FingerPressExePathString = m_str3FingerPressPath;
                            }
                            else // File not found. Set back to default.
                            {
                                // Set the values back to default
                                TPSettingsNS.TPSettings.GestureSettings.str3FingerPressExePathString = "";
                                TPSettingsNS.TPSettings.GestureSettings.n3FingerPressAssignment =
                                    TPSettingsNS.TPSettings.GestureSettingsDefaults.n3FingerPressAssignment;
                                // Update the UI
                                switch (TPSettingsNS.TPSettings.GestureSettingsDefaults.n3FingerPressAssignment)
                                {
                                    // Here a default value that matches no case, including
                                    // MinimizeAll, selects position 0.
                                    case (int)LaunchActionType.BlankScreen: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[1]; break;
                                    case (int)LaunchActionType.LockComputer: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[2]; break;
                                    case (int)LaunchActionType.DefaultWeb: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[3]; break;
                                    case (int)LaunchActionType.DefaultMail: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[4]; break;
                                    case (int)LaunchActionType.Run: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[5]; break;
                                    default: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[0]; break;
                                }
                            }
                        }
                        else
                            TPSettingsNS.TPSettings.GestureSettings.str3FingerPressExePathString = "";
                        // This setter is called only when the assignment or the Run path was
                        // written. For non-Run actions, the else above clears the stored path
                        // first.
                        TPSettingsNS.TPSettings.GestureSettings.Set3FingerPressAssignment();
                    }
                    // Called on every Gestures save, even when nothing on the page changed.
                    TPSettingsNS.TPSettings.GestureSettings.PostDriverRefresh();
                    break;

                case WindowTabEnum.ScrollZoomView:
                    // The three scroll flags are written together with one SetScrollingEnabled
                    // call as soon as any of them differs.
                    if (IsScrollAndZoomOn != TPSettingsNS.TPSettings.ScrollSettings.bScrollingEnabled ||
                        IsCircularScrollingOn != TPSettingsNS.TPSettings.ScrollSettings.bScrollingCircularEnabled ||
                        IsZoomOn != TPSettingsNS.TPSettings.ScrollSettings.bScrollingZoomEnabled)
                    {
                        TPSettingsNS.TPSettings.ScrollSettings.bScrollingEnabled = IsScrollAndZoomOn;
                        TPSettingsNS.TPSettings.ScrollSettings.bScrollingCircularEnabled = IsCircularScrollingOn;
                        TPSettingsNS.TPSettings.ScrollSettings.bScrollingZoomEnabled = IsZoomOn;
                        TPSettingsNS.TPSettings.ScrollSettings.SetScrollingEnabled();
                    }
                    if (IsInertialScrollingScrollZoomOn != TPSettingsNS.TPSettings.ScrollSettings.bInertialScrollEnabled)
                    {
                        TPSettingsNS.TPSettings.ScrollSettings.bInertialScrollEnabled = IsInertialScrollingScrollZoomOn;
                        TPSettingsNS.TPSettings.ScrollSettings.SetScrollingInertial();
                    }
                    // The double speed is compared with the stored integer and written back with
                    // an (int) cast.
                    if (ScrollSpeed != TPSettingsNS.TPSettings.ScrollSettings.nScrollZoneSpeed)
                    {
                        TPSettingsNS.TPSettings.ScrollSettings.nScrollZoneSpeed = (int)ScrollSpeed;
                        TPSettingsNS.TPSettings.ScrollSettings.SetScrollingSpeed();
                    }
                    actionType = (int)SelectedScrollZoneSizeItem.Type;
                    // Only the horizontal width is compared, but both axes are set to the same
                    // type before SetScrollZoneWidth is called.
                    if (TPSettingsNS.TPSettings.ScrollSettings.nScrollZoneWidth.Horizontal != actionType)
                    {
                        TPSettingsNS.TPSettings.ScrollSettings.nScrollZoneWidth.Horizontal = actionType;
                        TPSettingsNS.TPSettings.ScrollSettings.nScrollZoneWidth.Vertical = actionType;
                        TPSettingsNS.TPSettings.ScrollSettings.SetScrollZoneWidth();
                    }
                    break;

                case WindowTabEnum.SensitivityView:
                default:
                    // Tapping speed and drag lock share SetDragLock_TapSpeed, so a change to
                    // either writes both values, including the unchanged one.
                    if (TappingSpeed != 
                        TPSettingsNS.TPSettings.TouchpadSettings.nTappingSpeed ||
                        IsTapDragLockOn != TPSettingsNS.TPSettings.TouchpadSettings.bDragLockEnabled)
                    {
                        TPSettingsNS.TPSettings.TouchpadSettings.nTappingSpeed = (int)TappingSpeed;
                        TPSettingsNS.TPSettings.TouchpadSettings.bDragLockEnabled = IsTapDragLockOn;
                        TPSettingsNS.TPSettings.TouchpadSettings.SetDragLock_TapSpeed();
                    }
                    
                    // Each remaining Sensitivity value is compared with its stored integer or flag
                    // and sent through its own setter only when it differs.
                    if (PointerSpeed != TPSettingsNS.TPSettings.TouchpadSettings.nPointerSpeed)
                    {
                        TPSettingsNS.TPSettings.TouchpadSettings.nPointerSpeed = (int)PointerSpeed;
                        TPSettingsNS.TPSettings.TouchpadSettings.SetPointerSpeed();
                    }

                    if (TouchPressure != TPSettingsNS.TPSettings.TouchpadSettings.nTouchPressure)
                    {
                        TPSettingsNS.TPSettings.TouchpadSettings.nTouchPressure = (int)TouchPressure;
                        TPSettingsNS.TPSettings.TouchpadSettings.SetTouchSensitivity();
                    }

                    if (PalmBlocker != TPSettingsNS.TPSettings.TouchpadSettings.nTouchGuardValue)
                    {
                        TPSettingsNS.TPSettings.TouchpadSettings.nTouchGuardValue = (int)PalmBlocker;
                        TPSettingsNS.TPSettings.TouchpadSettings.SetTouchGuardValue();
                    }

                    if (IsPalmBlockerOn != TPSettingsNS.TPSettings.TouchpadSettings.bTouchGuardEnabled)
                    {
                        TPSettingsNS.TPSettings.TouchpadSettings.bTouchGuardEnabled = IsPalmBlockerOn;
                        TPSettingsNS.TPSettings.TouchpadSettings.SetTouchGuardEnable();
                    }

                    if (IsTapToClickOn != TPSettingsNS.TPSettings.TouchpadSettings.bTapsEnabled)
                    {
                        TPSettingsNS.TPSettings.TouchpadSettings.bTapsEnabled = IsTapToClickOn;
                        TPSettingsNS.TPSettings.TouchpadSettings.SetTapToClick();
                    }

                    // The touchpad enable flag is applied through SetDevicesEnable, as buttons
                    // enable is on the Buttons page.
                    if (IsTouchpadOn != TPSettingsNS.TPSettings.TouchpadSettings.bTouchpadEnabled)
                    {
                        TPSettingsNS.TPSettings.TouchpadSettings.bTouchpadEnabled = IsTouchpadOn;
                        TPSettingsNS.TPSettings.SetDevicesEnable();
                    }
                    break;
            }
            // These flags are set after the switch, so any selection reset made inside a branch
            // does not leave Save enabled. Cancel and Default stay enabled after a save.
            IsSaveEnabled = false;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        /// <summary>
        /// Revert changes in current screen.
        /// </summary>
        private void Cancel()
        {
            // Only the active page is reverted, from the stored TPSettings values. Other pages
            // keep any unsaved edits.
            switch (m_CurrentPageView)
            {
                case WindowTabEnum.ButtonsView:
                    // The session path is cleared first, so a file chosen but not saved is dropped
                    // unless the stored assignment is Run.
                    m_strLeftButtonPath = "";
                    // The same position mapping as the constructor. A stored value matching no
                    // case selects DoNothing at position 5.
                    switch (TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nLeftButtonAssignment)
                    {
                        case (int)ClickActionType.Click: SelectedLeftButtonItem = ClickActionSelections[0]; break;
                        case (int)ClickActionType.ShortcutMenu: SelectedLeftButtonItem = ClickActionSelections[1]; break;
                        case (int)ClickActionType.MiddleButtonClick: SelectedLeftButtonItem = ClickActionSelections[2]; break;
                        case (int)ClickActionType.DoubleClick: SelectedLeftButtonItem = ClickActionSelections[3]; break;
                        // For a saved Run assignment, the path is restored and Run is selected
                        // again only when the selection moved off it, since setting Run opens the
                        // file picker on the restored path.
                        case (int)ClickActionType.Run:
                            m_strLeftButtonPath = TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strLeftButtonExePath; 
                            if (SelectedLeftButtonItem != ClickActionSelections[4]) SelectedLeftButtonItem = ClickActionSelections[4];
                            break;
                        default: SelectedLeftButtonItem = ClickActionSelections[5]; break;
                    }
                    m_strRightButtonPath = "";
                    switch (TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nRightButtonAssignment)
                    {
                        case (int)ClickActionType.Click: SelectedRightButtonItem = ClickActionSelections[0]; break;
                        case (int)ClickActionType.ShortcutMenu: SelectedRightButtonItem = ClickActionSelections[1]; break;
                        case (int)ClickActionType.MiddleButtonClick: SelectedRightButtonItem = ClickActionSelections[2]; break;
                        case (int)ClickActionType.DoubleClick: SelectedRightButtonItem = ClickActionSelections[3]; break;
                        case (int)ClickActionType.Run:
                            m_strRightButtonPath = TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strRightButtonExePath; 
                            if (SelectedRightButtonItem != ClickActionSelections[4]) SelectedRightButtonItem = ClickActionSelections[4];
                            break;
                        default: SelectedRightButtonItem = ClickActionSelections[5]; break;
                    }
                    m_strMiddleButtonPath = "";
                    switch (TPSettingsNS.TPSettings.ButtonSettings.Touchpad.nMiddleButtonAssignment)
                    {
                        case (int)ClickActionType.Click: SelectedMiddleButtonItem = ClickActionSelections[0]; break;
                        case (int)ClickActionType.ShortcutMenu: SelectedMiddleButtonItem = ClickActionSelections[1]; break;
                        case (int)ClickActionType.MiddleButtonClick: SelectedMiddleButtonItem = ClickActionSelections[2]; break;
                        case (int)ClickActionType.DoubleClick: SelectedMiddleButtonItem = ClickActionSelections[3]; break;
                        case (int)ClickActionType.Run:
                            m_strMiddleButtonPath = TPSettingsNS.TPSettings.ButtonSettings.Touchpad.strMiddleButtonExePath; 
                            if (SelectedMiddleButtonItem != ClickActionSelections[4]) SelectedMiddleButtonItem = ClickActionSelections[4];
                            break;
                        default: SelectedMiddleButtonItem = ClickActionSelections[5]; break;
                    }

                    // The stored integer is widened back into the double property.
                    DoubleClickSpeed = TPSettingsNS.TPSettings.TouchpadSettings.nDoubleClickSpeed;
                    
                    IsButtonsOn = TPSettingsNS.TPSettings.ButtonSettings.Touchpad.bButtonsEnabled;
                    break;

                case WindowTabEnum.GesturesView:
                    // Cleared first, and restored below only for Run or unmatched values.
                    m_str3FingerPressPath = "";
                    switch (TPSettingsNS.TPSettings.GestureSettings.n3FingerPressAssignment)
                    {
                        case (int)LaunchActionType.MinimizeAll: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[0]; break;
                        case (int)LaunchActionType.BlankScreen: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[1]; break;
                        case (int)LaunchActionType.LockComputer: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[2]; break;
                        case (int)LaunchActionType.DefaultWeb: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[3]; break;
                        case (int)LaunchActionType.DefaultMail: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[4]; break;
                        // Run and any unmatched value both select position 5 and restore the
                        // stored path. All other actions leave the path empty.
                        case (int)LaunchActionType.Run:
                        default: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[5]; 
                            m_str3FingerPressPath = TPSettingsNS.TPSettings.GestureSettings.str3FingerPressExePathString; 
                            break;
                    }

                    // The gesture flags are reloaded from stored values; IsFlickOn again uses only
                    // the vertical flag.
                    IsGesturesOn = TPSettingsNS.TPSettings.GestureSettings.bAllGesturesEnabled;
                    IsPanScrollingOn = TPSettingsNS.TPSettings.GestureSettings.bPanScrollEnabled;
                    IsInertialScrollingGesturesOn = TPSettingsNS.TPSettings.GestureSettings.bInertialPanScrollEnabled;
                    IsPinchZoomOn = TPSettingsNS.TPSettings.GestureSettings.bPinchZoomEnabled;
                    IsPivotRotationOn = TPSettingsNS.TPSettings.GestureSettings.bTwistRotateEnabled;
                    IsFlickOn = TPSettingsNS.TPSettings.GestureSettings.b3FingerVerFlickEnabled;
                    IsQuickLaunchOn = TPSettingsNS.TPSettings.GestureSettings.b3FingerPressEnabled;
                    break;

                case WindowTabEnum.ScrollZoomView:
                    // The scroll flags and speed are reloaded from the stored values.
                    IsScrollAndZoomOn = TPSettingsNS.TPSettings.ScrollSettings.bScrollingEnabled;
                    IsCircularScrollingOn = TPSettingsNS.TPSettings.ScrollSettings.bScrollingCircularEnabled;
                    IsZoomOn = TPSettingsNS.TPSettings.ScrollSettings.bScrollingZoomEnabled;
                    ScrollSpeed = TPSettingsNS.TPSettings.ScrollSettings.nScrollZoneSpeed;
                    IsInertialScrollingScrollZoomOn = TPSettingsNS.TPSettings.ScrollSettings.bInertialScrollEnabled;
                    // There is no default case, so a stored width outside the three types leaves
                    // the current selection unchanged.
                    switch (TPSettingsNS.TPSettings.ScrollSettings.nScrollZoneWidth.Horizontal)
                    {
                        case (int)ScrollZoneSizeType.Narrow: SelectedScrollZoneSizeItem = ScrollZoneSizeSelections[0]; break;
                        case (int)ScrollZoneSizeType.Normal: SelectedScrollZoneSizeItem = ScrollZoneSizeSelections[1]; break;
                        case (int)ScrollZoneSizeType.Wide: SelectedScrollZoneSizeItem = ScrollZoneSizeSelections[2]; break;
                    }
                    break;

                case WindowTabEnum.SensitivityView:
                default:
                    // Every Sensitivity-page value, including the tapping screen's values, is
                    // reloaded from the stored settings.
                    TappingSpeed = TPSettingsNS.TPSettings.TouchpadSettings.nTappingSpeed;
                    PointerSpeed = TPSettingsNS.TPSettings.TouchpadSettings.nPointerSpeed;
                    TouchPressure = TPSettingsNS.TPSettings.TouchpadSettings.nTouchPressure;
                    PalmBlocker = TPSettingsNS.TPSettings.TouchpadSettings.nTouchGuardValue;
                    IsPalmBlockerOn = TPSettingsNS.TPSettings.TouchpadSettings.bTouchGuardEnabled;
                    IsTapDragLockOn = TPSettingsNS.TPSettings.TouchpadSettings.bDragLockEnabled;
                    IsTapToClickOn = TPSettingsNS.TPSettings.TouchpadSettings.bTapsEnabled;
                    IsTouchpadOn = TPSettingsNS.TPSettings.TouchpadSettings.bTouchpadEnabled;
                    break;
            }

            // After a cancel, Save stays enabled and only Cancel is disabled.
            IsSaveEnabled = true;
            IsCancelEnabled = false;
            IsDefaultEnabled = true;
        }

        /// <summary>
        /// Resets current screen to default values.
        /// </summary>
        private void Default()
        {
            // Default changes only the view-model values of the active page. Nothing reaches the
            // driver until Save.
            switch (m_CurrentPageView)
            {
                // All three button paths are cleared and each selection is set from
                // ButtonSettingsDefaults, using the same position mapping as the constructor.
                case WindowTabEnum.ButtonsView:
                    // Clearing the path means a Run default would seed the picker from the stored
                    // path.
                    m_strLeftButtonPath = "";
                    switch (TPSettingsNS.TPSettings.ButtonSettingsDefaults.Touchpad.nLeftButtonAssignment)
                    {
                        case (int)ClickActionType.Click: SelectedLeftButtonItem = ClickActionSelections[0]; break;
                        case (int)ClickActionType.ShortcutMenu: SelectedLeftButtonItem = ClickActionSelections[1]; break;
                        case (int)ClickActionType.MiddleButtonClick: SelectedLeftButtonItem = ClickActionSelections[2]; break;
                        case (int)ClickActionType.DoubleClick: SelectedLeftButtonItem = ClickActionSelections[3]; break;
                        case (int)ClickActionType.Run: SelectedLeftButtonItem = ClickActionSelections[4]; break;
                        default: SelectedLeftButtonItem = ClickActionSelections[5]; break;
                    }

                    m_strRightButtonPath = "";
                    switch (TPSettingsNS.TPSettings.ButtonSettingsDefaults.Touchpad.nRightButtonAssignment)
                    {
                        case (int)ClickActionType.Click: SelectedRightButtonItem = ClickActionSelections[0]; break;
                        case (int)ClickActionType.ShortcutMenu: SelectedRightButtonItem = ClickActionSelections[1]; break;
                        case (int)ClickActionType.MiddleButtonClick: SelectedRightButtonItem = ClickActionSelections[2]; break;
                        case (int)ClickActionType.DoubleClick: SelectedRightButtonItem = ClickActionSelections[3]; break;
                        case (int)ClickActionType.Run: SelectedRightButtonItem = ClickActionSelections[4]; break;
                        default: SelectedRightButtonItem = ClickActionSelections[5]; break;
                    }

                    m_strMiddleButtonPath = "";
                    switch (TPSettingsNS.TPSettings.ButtonSettingsDefaults.Touchpad.nMiddleButtonAssignment)
                    {
                        case (int)ClickActionType.Click: SelectedMiddleButtonItem = ClickActionSelections[0]; break;
                        case (int)ClickActionType.ShortcutMenu: SelectedMiddleButtonItem = ClickActionSelections[1]; break;
                        case (int)ClickActionType.MiddleButtonClick: SelectedMiddleButtonItem = ClickActionSelections[2]; break;
                        case (int)ClickActionType.DoubleClick: SelectedMiddleButtonItem = ClickActionSelections[3]; break;
                        case (int)ClickActionType.Run: SelectedMiddleButtonItem = ClickActionSelections[4]; break;
                        default: SelectedMiddleButtonItem = ClickActionSelections[5]; break;
                    }

                    // Defaults come from TouchpadSettingsDefaults, even though the value is edited
                    // on the Buttons page.
                    DoubleClickSpeed = TPSettingsNS.TPSettings.TouchpadSettingsDefaults.nDoubleClickSpeed;

                    // The default buttons-enable flag is loaded but not applied until Save.
                    IsButtonsOn = TPSettingsNS.TPSettings.ButtonSettingsDefaults.Touchpad.bButtonsEnabled;
                    break;

                case WindowTabEnum.GesturesView:
                    // The 3-finger press path is cleared so no earlier choice is carried into the
                    // default selection.
                    m_str3FingerPressPath = "";
                    // MinimizeAll has no explicit case; it and any other unmatched default value
                    // select position 0.
                    switch (TPSettingsNS.TPSettings.GestureSettingsDefaults.n3FingerPressAssignment)
                    {
                        case (int)LaunchActionType.BlankScreen: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[1]; break;
                        case (int)LaunchActionType.LockComputer: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[2]; break;
                        case (int)LaunchActionType.DefaultWeb: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[3]; break;
                        case (int)LaunchActionType.DefaultMail: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[4]; break;
                        case (int)LaunchActionType.Run: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[5]; break;
                        default: SelectedMultiFingerGestureQuickLaunchItem = LaunchActionSelections[0]; break;
                    }

                    // The gesture defaults load one-to-one, with IsFlickOn taken from the vertical
                    // default only.
                    IsGesturesOn = TPSettingsNS.TPSettings.GestureSettingsDefaults.bAllGesturesEnabled;
                    IsPanScrollingOn = TPSettingsNS.TPSettings.GestureSettingsDefaults.bPanScrollEnabled;
                    IsInertialScrollingGesturesOn = TPSettingsNS.TPSettings.GestureSettingsDefaults.bInertialPanScrollEnabled;
                    IsPinchZoomOn = TPSettingsNS.TPSettings.GestureSettingsDefaults.bPinchZoomEnabled;
                    IsPivotRotationOn = TPSettingsNS.TPSettings.GestureSettingsDefaults.bTwistRotateEnabled;
                    IsFlickOn = TPSettingsNS.TPSettings.GestureSettingsDefaults.b3FingerVerFlickEnabled;
                    IsQuickLaunchOn = TPSettingsNS.TPSettings.GestureSettingsDefaults.b3FingerPressEnabled;
                    break;

                case WindowTabEnum.ScrollZoomView:
                    // The scroll defaults are loaded in a different order from Cancel; each
                    // assignment is independent, so the order does not change the result.
                    IsScrollAndZoomOn = TPSettingsNS.TPSettings.ScrollSettingsDefaults.bScrollingEnabled;
                    IsInertialScrollingScrollZoomOn = TPSettingsNS.TPSettings.ScrollSettingsDefaults.bInertialScrollEnabled;
                    IsCircularScrollingOn = TPSettingsNS.TPSettings.ScrollSettingsDefaults.bScrollingCircularEnabled;
                    IsZoomOn = TPSettingsNS.TPSettings.ScrollSettingsDefaults.bScrollingZoomEnabled;
                    ScrollSpeed = TPSettingsNS.TPSettings.ScrollSettingsDefaults.nScrollZoneSpeed;
                    // There is no default case, so a default width outside the three types leaves
                    // the current selection.
                    switch (TPSettingsNS.TPSettings.ScrollSettingsDefaults.nScrollZoneWidth.Horizontal)
                    {
                        case (int)ScrollZoneSizeType.Narrow: SelectedScrollZoneSizeItem = ScrollZoneSizeSelections[0]; break;
                        case (int)ScrollZoneSizeType.Normal: SelectedScrollZoneSizeItem = ScrollZoneSizeSelections[1]; break;
                        case (int)ScrollZoneSizeType.Wide: SelectedScrollZoneSizeItem = ScrollZoneSizeSelections[2]; break;
                    }
                    break;

                case WindowTabEnum.SensitivityView:
                default:
                    // All Sensitivity-page values, including the tapping ones, come from
                    // TouchpadSettingsDefaults.
                    TappingSpeed = TPSettingsNS.TPSettings.TouchpadSettingsDefaults.nTappingSpeed;
                    PointerSpeed = TPSettingsNS.TPSettings.TouchpadSettingsDefaults.nPointerSpeed;
                    TouchPressure = TPSettingsNS.TPSettings.TouchpadSettingsDefaults.nTouchPressure;
                    PalmBlocker = TPSettingsNS.TPSettings.TouchpadSettingsDefaults.nTouchGuardValue;
                    IsPalmBlockerOn = TPSettingsNS.TPSettings.TouchpadSettingsDefaults.bTouchGuardEnabled;
                    IsTapDragLockOn = TPSettingsNS.TPSettings.TouchpadSettingsDefaults.bDragLockEnabled;
                    IsTapToClickOn = TPSettingsNS.TPSettings.TouchpadSettingsDefaults.bTapsEnabled;
                    IsTouchpadOn = TPSettingsNS.TPSettings.TouchpadSettingsDefaults.bTouchpadEnabled;
                    break;
            }

            // After defaulting, Save and Cancel are enabled and only Default is disabled until
            // another change.
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = false;
        }

        #endregion
    }
}
