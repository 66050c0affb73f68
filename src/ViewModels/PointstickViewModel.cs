/*
 * Backs two pages of pointing-stick settings: one for pointer and tap behaviour, one for stick
 * button assignments. A single view model serves as the data context of both views. The
 * constructor copies stored values from TPSettings into bindable properties, and change callbacks
 * registered at its end turn the Save, Cancel and Default flags on as the user edits. Save, Cancel
 * and Default act only on the page recorded in m_CurrentPageView, which the navigation commands
 * update. Picking Run for a button opens a file dialog, and its result stays a pending path until
 * Save writes it.
 */
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using DalsaTor.Domain;
using DalsaTor.PointstickViews;
using Torritix.Framework.Library.Commands;
using Torritix.Framework.Library.Domain;
using Torritix.Framework.Library.Utility;
using Localization = Torritix.Framework.Library.Utility.Localization;
using System.Windows;
using System;
using System.Windows.Controls;
using TPSettingsNS;


namespace DalsaTor.ViewModels
{
    /// <summary>
    /// Holds the edited copy of the settings while TPSettings holds the stored copy. Save moves
    /// edited values into storage, Cancel moves stored values back, and Default loads the stored
    /// default values into the edited copy.
    /// </summary>
    public class PointstickViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// Raised by the navigation commands so the hosting control can swap in the other page.
        /// Data carries the view to show and the slide direction: true toward the sensitivity page,
        /// false toward the buttons page.
        /// </summary>
        public event EventHandler<EventArgs<TransitionEventArgs>> TransitionSubScreen;

        /// <summary>
        /// Records which page is current. Save, Cancel and Default switch on it, and any value
        /// other than ButtonsView takes their sensitivity branch through the switch default.
        /// </summary>
        private enum WindowTabEnum
        {
            SensitivityView,
            ButtonsView,
        };

#region Class Constructor
        public PointstickViewModel()
        {
            // Pending program paths start empty and are filled below only when a stored assignment
            // is Run. The later File.Exists checks treat an empty path as no file.
            m_strLeftButtonPath = "";
            m_strRightButtonPath = "";
            m_strMiddleButtonPath = "";
            // Both pages bind to this same instance, so edits made on one page stay in memory
            // while the other page is shown.
            _sensitivityView = new SensitivityView {DataContext = this};
            _buttonsView = new ButtonsView {DataContext = this};

            // Save and Cancel keep their default of false until an edit, so only Default is
            // offered when the pages first appear.
            IsDefaultEnabled = true;
            // One dialog instance is reused for all three buttons. With DereferenceLinks off,
            // choosing a .lnk file returns the shortcut's own path rather than its target. The
            // filter offers .exe, .lnk and all files.
            m_OpenFileDialog = new Microsoft.Win32.OpenFileDialog();
            m_OpenFileDialog.Filter = "(*.exe)|*.exe|(*.lnk)|*.lnk|(*.*)|*.*";
            m_OpenFileDialog.DereferenceLinks = false;

            //Set the current view
            CurrentView = _sensitivityView;
            // Must agree with CurrentView, because Save, Cancel and Default pick their branch from
            // this field rather than from the view actually shown.
            m_CurrentPageView = WindowTabEnum.SensitivityView;

            //Get values from TouchpadSettings Assembly
            IsPointstickOn = TPSettings.PointingStickSettings.bStickEnabled;
            IsTapToClickOn = TPSettings.PointingStickSettings.bTapToClickEnabled;

            // The stored integer speeds widen to double here. Save casts them back with (int),
            // which drops any fraction.
            PointerSpeed = TPSettings.PointingStickSettings.nPointerSpeed;
            TappingSpeed = TPSettings.PointingStickSettings.nTappingSpeed;

            IsButtonsOn = TPSettings.ButtonSettings.Stick.bButtonsEnabled;

            // Double-click speed is read from TouchpadSettings rather than the stick settings, so
            // a change saved from the buttons page goes through the touchpad's
            // SetDoubleClickSpeed.
            DoubleClickSpeed = TPSettings.TouchpadSettings.nDoubleClickSpeed;

            // Read once at construction. No change callback is registered for it, so it never
            // turns on the Save flag.
            IsThreeButtonTouchpad = TPSettings.bHasThreeButtons;

            // Entries are added in a fixed order, and every switch in this class maps a stored
            // assignment to an index in it: 0 Click, 1 ShortcutMenu, 2 MiddleButtonClick, 3
            // DoubleClick, 4 Run, 5 DoNothing. Changing the order of these Add calls would send
            // each switch to the wrong entry.
            ClickActionSelections = new ObservableCollection<ClickActionItem>();
            ClickActionSelections.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("Click"), ActionType = ClickActionType.Click });
            ClickActionSelections.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("ShortcutMenu"), ActionType = ClickActionType.ShortcutMenu });
            ClickActionSelections.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("MiddleButtonClick"), ActionType = ClickActionType.MiddleButtonClick });
            ClickActionSelections.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("DoubleClick"), ActionType = ClickActionType.DoubleClick });
            ClickActionSelections.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("Run"), ActionType = ClickActionType.Run });
            ClickActionSelections.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("DoNothing"), ActionType = ClickActionType.DoNothing });

	        // Maps the stored left assignment to its list entry. For example, a stored value equal
	        // to (int)ClickActionType.DoubleClick selects index 3. A value matching no case,
	        // including StickScroll, which this list lacks, selects DoNothing.
	        switch (TPSettings.ButtonSettings.Stick.nLeftButtonAssignment)
	        {
                case ( (int) ClickActionType.Click):
		        {
                    SelectedLeftButtonItem = ClickActionSelections[0];
                    break;
                }
                case ((int)ClickActionType.ShortcutMenu):
                {
                    SelectedLeftButtonItem = ClickActionSelections[1];
                    break;
                }
                case ((int)ClickActionType.MiddleButtonClick):
                {
                    SelectedLeftButtonItem = ClickActionSelections[2];
                    break;
                }
                case ((int)ClickActionType.DoubleClick):
                {
                    SelectedLeftButtonItem = ClickActionSelections[3];
                    break;
                }
                case ((int)ClickActionType.Run):
                {
                    SelectedLeftButtonItem = ClickActionSelections[4];
                    // Only a Run assignment loads its stored program path into the pending path.
                    // The file dialog and Save compare against that path later.
                    m_strLeftButtonPath = TPSettings.ButtonSettings.Stick.strLeftButtonExePath;
                    break;
                }
                default:
                {
                    SelectedLeftButtonItem = ClickActionSelections[5];
                    break;
                }
	        }

            // Same mapping as for the left button, read from the stored right assignment and
            // selecting from the same shared list.
            switch (TPSettings.ButtonSettings.Stick.nRightButtonAssignment)
            {
                case ((int)ClickActionType.Click):
                    {
                        SelectedRightButtonItem = ClickActionSelections[0];
                        break;
                    }
                case ((int)ClickActionType.ShortcutMenu):
                    {
                        SelectedRightButtonItem = ClickActionSelections[1];
                        break;
                    }
                case ((int)ClickActionType.MiddleButtonClick):
                    {
                        SelectedRightButtonItem = ClickActionSelections[2];
                        break;
                    }
                case ((int)ClickActionType.DoubleClick):
                    {
                        SelectedRightButtonItem = ClickActionSelections[3];
                        break;
                    }
                case ((int)ClickActionType.Run):
                    {
                        SelectedRightButtonItem = ClickActionSelections[4];
                        m_strRightButtonPath = TPSettings.ButtonSettings.Stick.strRightButtonExePath;
                        break;
                    }
                default:
                    {
                        SelectedRightButtonItem = ClickActionSelections[5];
                        break;
                    }
            }

            // The middle button gets its own list with separate item instances. It repeats the six
            // shared actions and adds StickScroll at index 6, after DoNothing at 5.
            // SelectedMiddleButtonItem is taken from this list in every assignment in the class,
            // never from ClickActionSelections.
            MiddleButtonClickActions = new ObservableCollection<ClickActionItem>();
            MiddleButtonClickActions.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("Click"), ActionType = ClickActionType.Click });
            MiddleButtonClickActions.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("ShortcutMenu"), ActionType = ClickActionType.ShortcutMenu });
            MiddleButtonClickActions.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("MiddleButtonClick"), ActionType = ClickActionType.MiddleButtonClick });
            MiddleButtonClickActions.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("DoubleClick"), ActionType = ClickActionType.DoubleClick });
            MiddleButtonClickActions.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("Run"), ActionType = ClickActionType.Run });
            MiddleButtonClickActions.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("DoNothing"), ActionType = ClickActionType.DoNothing });
            MiddleButtonClickActions.Add(new ClickActionItem { Text = Localization.GetLocalizedStringResource("StickScroll"), ActionType = ClickActionType.StickScroll });

            // StickScroll is matched explicitly to index 6. Any value matching no case still falls
            // to DoNothing at index 5.
            switch (TPSettings.ButtonSettings.Stick.nMiddleButtonAssignment)
            {
                case ((int)ClickActionType.Click):
                    {
                        SelectedMiddleButtonItem = MiddleButtonClickActions[0];
                        break;
                    }
                case ((int)ClickActionType.ShortcutMenu):
                    {
                        SelectedMiddleButtonItem = MiddleButtonClickActions[1];
                        break;
                    }
                case ((int)ClickActionType.MiddleButtonClick):
                    {
                        SelectedMiddleButtonItem = MiddleButtonClickActions[2];
                        break;
                    }
                case ((int)ClickActionType.DoubleClick):
                    {
                        SelectedMiddleButtonItem = MiddleButtonClickActions[3];
                        break;
                    }
                case ((int)ClickActionType.Run):
                    {
                        SelectedMiddleButtonItem = MiddleButtonClickActions[4];
                        m_strMiddleButtonPath = TPSettings.ButtonSettings.Stick.strMiddleButtonExePath;
                        break;
                    }
                case ((int)ClickActionType.StickScroll):
                    {
                        SelectedMiddleButtonItem = MiddleButtonClickActions[6];
                        break;
                    }
                default:
                    {
                        SelectedMiddleButtonItem = MiddleButtonClickActions[5];
                        break;
                    }
            }

            //Property Notification
            var handler = new PropertyChangedHandler(this);

            // Callbacks are registered only after every initial value above is set. Loading a
            // stored Run assignment therefore does not open the file dialog, and the Save and
            // Cancel flags keep their starting state.
            handler.RegisterHandler(() => TappingSpeed, OnTappingSpeedChanged);
            handler.RegisterHandler(() => IsPointstickOn, OnIsPointstickOnChanged);
            handler.RegisterHandler(() => PointerSpeed, OnPointerSpeedChanged);
            handler.RegisterHandler(() => IsTapToClickOn, OnIsTapToClickOnChanged);

            // The three selection callbacks do more than set flags: a selection that becomes Run
            // opens the program picker for that button.
            handler.RegisterHandler(() => SelectedLeftButtonItem, OnSelectedLeftButtonItemChanged);
            handler.RegisterHandler(() => SelectedRightButtonItem, OnSelectedRightButtonItemChanged);
            handler.RegisterHandler(() => SelectedMiddleButtonItem, OnSelectedMiddleButtonItemChanged);
            handler.RegisterHandler(() => IsButtonsOn, OnIsButtonsOnChanged);
            handler.RegisterHandler(() => DoubleClickSpeed, OnDoubleClickSpeedChanged);
        }
	    #endregion
        /// <summary>
        /// Applies the current page's edits to TPSettings. Each value is compared with its stored
        /// counterpart, and only a differing one is written and followed by its apply call, so an
        /// unchanged setting causes no call into TPSettings. Edits on the other page are left
        /// pending and are not saved here.
        /// </summary>
        private void Save()
        {
            // Reused for each button in turn, holding the integer form of that button's selected
            // action.
            int nClickAction = 0;

            switch (this.m_CurrentPageView)
            {
                case WindowTabEnum.ButtonsView:
                {
                    // Turning the stick buttons on or off goes through SetDevicesEnable, the same
                    // call the sensitivity branch uses for the stick itself.
                    if (IsButtonsOn != TPSettings.ButtonSettings.Stick.bButtonsEnabled)
                    {
                        TPSettings.ButtonSettings.Stick.bButtonsEnabled = IsButtonsOn;
                        TPSettings.SetDevicesEnable();
                    }

                    // The comparison is made in double and the write in int. Example: a
                    // DoubleClickSpeed of 7.6 against a stored 7 differs, so 7 is written. On the
                    // next Save, 7.6 still differs from 7 and is written again.
                    if (DoubleClickSpeed != TPSettings.TouchpadSettings.nDoubleClickSpeed)
                    {
                        TPSettings.TouchpadSettings.nDoubleClickSpeed = (int)DoubleClickSpeed;
                        TPSettings.TouchpadSettings.SetDoubleClickSpeed();
                    }

                    // A button is rewritten when its action changed, or when it stays Run but the
                    // pending path differs. Example: stored Run with one program and a newly
                    // picked second program passes on the path test alone.
                    nClickAction = (int)SelectedLeftButtonItem.ActionType;
                    if (nClickAction != TPSettings.ButtonSettings.Stick.nLeftButtonAssignment ||
                        (nClickAction == (int)ClickActionType.Run && m_strLeftButtonPath != TPSettings.ButtonSettings.Stick.strLeftButtonExePath))
                    {
                        // The new assignment is stored before the path is checked, so the fallback
                        // below overwrites it when the file is missing.
                        TPSettings.ButtonSettings.Stick.nLeftButtonAssignment = nClickAction;
                        if (nClickAction == (int)ClickActionType.Run)
                        {
                            // File.Exists returns false for an empty or invalid path, so Run with
                            // no program picked takes the reset branch instead of storing an empty
                            // path.
                            if (System.IO.File.Exists(m_strLeftButtonPath))
                                TPSettings.ButtonSettings.Stick.strLeftButtonExePath = m_strLeftButtonPath;
                            else
                            {
                                // With no usable file, the path is cleared, the assignment reverts
                                // to the stored default, and the selection is moved to match.
                                // Setting the selection runs OnSelectedLeftButtonItemChanged,
                                // which turns all three flags on and, if the default is itself
                                // Run, opens the file dialog. The flag assignments at the end of
                                // Save come afterward and take precedence.
                                TPSettings.ButtonSettings.Stick.strLeftButtonExePath = "";
                                TPSettings.ButtonSettings.Stick.nLeftButtonAssignment = TPSettings.ButtonSettingsDefaults.Stick.nLeftButtonAssignment;
                                switch (TPSettings.ButtonSettingsDefaults.Stick.nLeftButtonAssignment)
                                {
                                    case ((int)ClickActionType.Click):
                                        {
                                            SelectedLeftButtonItem = ClickActionSelections[0];
                                            break;
                                        }
                                    case ((int)ClickActionType.ShortcutMenu):
                                        {
                                            SelectedLeftButtonItem = ClickActionSelections[1];
                                            break;
                                        }
                                    case ((int)ClickActionType.MiddleButtonClick):
                                        {
                                            SelectedLeftButtonItem = ClickActionSelections[2];
                                            break;
                                        }
                                    case ((int)ClickActionType.DoubleClick):
                                        {
                                            SelectedLeftButtonItem = ClickActionSelections[3];
                                            break;
                                        }
                                    case ((int)ClickActionType.Run):
                                        {
                                            SelectedLeftButtonItem = ClickActionSelections[4];
                                            break;
                                        }
                                    default:
                                        {
                                            SelectedLeftButtonItem = ClickActionSelections[5];
                                            break;
                                        }
                                }
                            }
                        }
                        // Applies the left button's assignment, either the one picked or the
                        // fallback default, after the stored fields are updated.
                        TPSettings.ButtonSettings.SetButtonAssignments((int)BUTTON_LOCATION.LEFT);
                    }

                    // Right button: same rewrite rule as the left, using its own pending path and
                    // stored fields.
                    nClickAction = (int)SelectedRightButtonItem.ActionType;
                    if (nClickAction != TPSettings.ButtonSettings.Stick.nRightButtonAssignment ||
                        (nClickAction == (int)ClickActionType.Run && m_strRightButtonPath != TPSettings.ButtonSettings.Stick.strRightButtonExePath))
                    {
                        TPSettings.ButtonSettings.Stick.nRightButtonAssignment = nClickAction;
                        if (nClickAction == (int)ClickActionType.Run)
                        {
                            if (System.IO.File.Exists(m_strRightButtonPath))
                                TPSettings.ButtonSettings.Stick.strRightButtonExePath = m_strRightButtonPath;
                            else
                            {
                                // Same fallback as the left button, driven by the right button's
                                // default and reselecting from ClickActionSelections.
                                TPSettings.ButtonSettings.Stick.strRightButtonExePath = "";
                                TPSettings.ButtonSettings.Stick.nRightButtonAssignment = TPSettings.ButtonSettingsDefaults.Stick.nRightButtonAssignment;
                                switch (TPSettings.ButtonSettingsDefaults.Stick.nRightButtonAssignment)
                                {
                                    case ((int)ClickActionType.Click):
                                        {
                                            SelectedRightButtonItem = ClickActionSelections[0];
                                            break;
                                        }
                                    case ((int)ClickActionType.ShortcutMenu):
                                        {
                                            SelectedRightButtonItem = ClickActionSelections[1];
                                            break;
                                        }
                                    case ((int)ClickActionType.MiddleButtonClick):
                                        {
                                            SelectedRightButtonItem = ClickActionSelections[2];
                                            break;
                                        }
                                    case ((int)ClickActionType.DoubleClick):
                                        {
                                            SelectedRightButtonItem = ClickActionSelections[3];
                                            break;
                                        }
                                    case ((int)ClickActionType.Run):
                                        {
                                            SelectedRightButtonItem = ClickActionSelections[4];
                                            break;
                                        }
                                    default:
                                        {
                                            SelectedRightButtonItem = ClickActionSelections[5];
                                            break;
                                        }
                                }
                            }
                        }
                        TPSettings.ButtonSettings.SetButtonAssignments((int)BUTTON_LOCATION.RIGHT);
                    }

                    // Middle button: same rewrite rule, with selections taken from
                    // MiddleButtonClickActions.
                    nClickAction = (int)SelectedMiddleButtonItem.ActionType;
                    if (nClickAction != TPSettings.ButtonSettings.Stick.nMiddleButtonAssignment ||
                        (nClickAction == (int)ClickActionType.Run && m_strMiddleButtonPath != TPSettings.ButtonSettings.Stick.strMiddleButtonExePath))
                    {
                        TPSettings.ButtonSettings.Stick.nMiddleButtonAssignment = nClickAction;
                        if (nClickAction == (int)ClickActionType.Run)
                        {
                            if (System.IO.File.Exists(m_strMiddleButtonPath))
                                TPSettings.ButtonSettings.Stick.strMiddleButtonExePath = m_strMiddleButtonPath;
                            else
                            {
                                // The middle fallback also maps a StickScroll default to index 6
                                // of its own list.
                                TPSettings.ButtonSettings.Stick.strMiddleButtonExePath = "";
                                TPSettings.ButtonSettings.Stick.nMiddleButtonAssignment = TPSettings.ButtonSettingsDefaults.Stick.nMiddleButtonAssignment;
                                switch (TPSettings.ButtonSettingsDefaults.Stick.nMiddleButtonAssignment)
                                {
                                    case ((int)ClickActionType.Click):
                                        {
                                            SelectedMiddleButtonItem = MiddleButtonClickActions[0];
                                            break;
                                        }
                                    case ((int)ClickActionType.ShortcutMenu):
                                        {
                                            SelectedMiddleButtonItem = MiddleButtonClickActions[1];
                                            break;
                                        }
                                    case ((int)ClickActionType.MiddleButtonClick):
                                        {
                                            SelectedMiddleButtonItem = MiddleButtonClickActions[2];
                                            break;
                                        }
                                    case ((int)ClickActionType.DoubleClick):
                                        {
                                            SelectedMiddleButtonItem = MiddleButtonClickActions[3];
                                            break;
                                        }
                                    case ((int)ClickActionType.Run):
                                        {
                                            SelectedMiddleButtonItem = MiddleButtonClickActions[4];
                                            break;
                                        }
                                    case ((int)ClickActionType.StickScroll):
                                        {
                                            SelectedMiddleButtonItem = MiddleButtonClickActions[6];
                                            break;
                                        }
                                    default:
                                        {
                                            SelectedMiddleButtonItem = MiddleButtonClickActions[5];
                                            break;
                                        }
                                }
                            }
                        }
                        TPSettings.ButtonSettings.SetButtonAssignments((int)BUTTON_LOCATION.MIDDLE);
                    }
                    break;
                }

                default:
                {
                    // Sensitivity branch. It also runs for any page value that is not ButtonsView.
                    if (IsPointstickOn != TPSettings.PointingStickSettings.bStickEnabled)
                    {
                        TPSettings.PointingStickSettings.bStickEnabled = IsPointstickOn;
                        TPSettings.SetDevicesEnable();
                    }

                    if (IsTapToClickOn != TPSettings.PointingStickSettings.bTapToClickEnabled)
                    {
                        TPSettings.PointingStickSettings.bTapToClickEnabled = IsTapToClickOn;
                        TPSettings.PointingStickSettings.SetTappingEnabled();
                    }

                    if (PointerSpeed != TPSettings.PointingStickSettings.nPointerSpeed)
                    {
                        // The cast truncates toward zero, so a PointerSpeed of 5.9 is stored as 5.
                        // Like double-click speed, a fractional value then differs from storage on
                        // every later Save.
                        TPSettings.PointingStickSettings.nPointerSpeed = (int)PointerSpeed;
                        TPSettings.PointingStickSettings.SetPointerSpeed();
                    }

                    if (TappingSpeed != TPSettings.PointingStickSettings.nTappingSpeed)
                    {   
                        TPSettings.PointingStickSettings.nTappingSpeed = (int)TappingSpeed;
                        TPSettings.PointingStickSettings.SetTappingSpeed();
                    }
                    break;
                }
            }

            // Runs after every write and every selection change above, so these are the final flag
            // states. Save stays off until the next edit raises a change callback.
            IsSaveEnabled = false;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }
        /// <summary>
        /// Discards unsaved edits on the current page by reloading the stored values from
        /// TPSettings into the bindable properties. Nothing is written to TPSettings. Cancel never
        /// turns Save off, and reverting any value turns it on.
        /// </summary>
        private void Cancel()
        {
            switch (this.m_CurrentPageView)
            {
                case WindowTabEnum.ButtonsView:
                {
                    // Each scalar is reverted only when it differs from storage. A revert marks
                    // Save enabled, in addition to the flags its change callback sets.
                    if (IsButtonsOn != TPSettings.ButtonSettings.Stick.bButtonsEnabled)
                    {
                        IsButtonsOn = TPSettings.ButtonSettings.Stick.bButtonsEnabled;
                        IsSaveEnabled = true;
                    }

                    if (DoubleClickSpeed != TPSettings.TouchpadSettings.nDoubleClickSpeed)
                    {
                        DoubleClickSpeed = TPSettings.TouchpadSettings.nDoubleClickSpeed;
                        IsSaveEnabled = true;
                    }

                    // Each pending path is cleared first and only refilled when the stored
                    // assignment is Run. A program picked and then cancelled is therefore not
                    // kept. A stored Run is selected again only when the selection moved off it,
                    // since setting Run opens the file dialog on the restored path.
                    m_strLeftButtonPath = "";
                    // Every case except Run assigns the selection unconditionally. The setter
                    // raises its notification even when the same item is assigned again.
                    switch (TPSettings.ButtonSettings.Stick.nLeftButtonAssignment)
                    {
                        case ((int)ClickActionType.Click):
                        {
                            SelectedLeftButtonItem = ClickActionSelections[0];
                            break;
                        }
                        case ((int)ClickActionType.ShortcutMenu):
                        {
                            SelectedLeftButtonItem = ClickActionSelections[1];
                            break;
                        }
                        case ((int)ClickActionType.MiddleButtonClick):
                        {
                            SelectedLeftButtonItem = ClickActionSelections[2];
                            break;
                        }
                        case ((int)ClickActionType.DoubleClick):
                        {
                            SelectedLeftButtonItem = ClickActionSelections[3];
                            break;
                        }
                        case ((int)ClickActionType.Run):
                        {
                            // When the selection is already Run, nothing is assigned, so no dialog
                            // opens and the pending path simply returns to the stored one.
                            m_strLeftButtonPath = TPSettings.ButtonSettings.Stick.strLeftButtonExePath;
                            if (SelectedLeftButtonItem != ClickActionSelections[4])
                                SelectedLeftButtonItem = ClickActionSelections[4];
                            break;
                        }
                        default:
                        {
                            // An unknown stored value, or StickScroll, which this list does not
                            // contain, restores DoNothing.
                            SelectedLeftButtonItem = ClickActionSelections[5];
                            break;
                        }
                    }

                    // Right button follows the same steps as the left: clear the pending path,
                    // then restore the stored selection.
                    m_strRightButtonPath = "";
                    switch (TPSettings.ButtonSettings.Stick.nRightButtonAssignment)
                    {
                        case ((int)ClickActionType.Click):
                        {
                            SelectedRightButtonItem = ClickActionSelections[0];
                            break;
                        }
                        case ((int)ClickActionType.ShortcutMenu):
                        {
                            SelectedRightButtonItem = ClickActionSelections[1];
                            break;
                        }
                        case ((int)ClickActionType.MiddleButtonClick):
                        {
                            SelectedRightButtonItem = ClickActionSelections[2];
                            break;
                        }
                        case ((int)ClickActionType.DoubleClick):
                        {
                            SelectedRightButtonItem = ClickActionSelections[3];
                            break;
                        }
                        case ((int)ClickActionType.Run):
                        {
                            m_strRightButtonPath = TPSettings.ButtonSettings.Stick.strRightButtonExePath;
                            if (SelectedRightButtonItem != ClickActionSelections[4])
                                SelectedRightButtonItem = ClickActionSelections[4];
                            break;
                        }
                        default:
                        {
                            SelectedRightButtonItem = ClickActionSelections[5];
                            break;
                        }
                    }

                    // Middle button: same steps, with a stored StickScroll restored to index 6 of
                    // its own list.
                    m_strMiddleButtonPath = "";
                    switch (TPSettings.ButtonSettings.Stick.nMiddleButtonAssignment)
                    {
                        case ((int)ClickActionType.Click):
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[0];
                            break;
                        }
                        case ((int)ClickActionType.ShortcutMenu):
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[1];
                            break;
                        }
                        case ((int)ClickActionType.MiddleButtonClick):
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[2];
                            break;
                        }
                        case ((int)ClickActionType.DoubleClick):
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[3];
                            break;
                        }
                        case ((int)ClickActionType.Run):
                        {
                            m_strMiddleButtonPath = TPSettings.ButtonSettings.Stick.strMiddleButtonExePath;
                            if (SelectedMiddleButtonItem != MiddleButtonClickActions[4])
                                SelectedMiddleButtonItem = MiddleButtonClickActions[4];
                            break;
                        }
                        case ((int)ClickActionType.StickScroll):
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[6];
                            break;
                        }
                        default:
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[5];
                            break;
                        }
                    }
                    break;
                }

                default:
                {
                    // Sensitivity branch: only the values that differ from storage are reverted.
                    if (IsPointstickOn != TPSettings.PointingStickSettings.bStickEnabled)
                    {
                        IsPointstickOn = TPSettings.PointingStickSettings.bStickEnabled;
                        IsSaveEnabled = true;
                    }

                    if (IsTapToClickOn != TPSettings.PointingStickSettings.bTapToClickEnabled)
                    {
                        IsTapToClickOn = TPSettings.PointingStickSettings.bTapToClickEnabled;
                        IsSaveEnabled = true;
                    }

                    if (PointerSpeed != TPSettings.PointingStickSettings.nPointerSpeed)
                    {
                        PointerSpeed = TPSettings.PointingStickSettings.nPointerSpeed;
                        IsSaveEnabled = true;
                    }

                    if (TappingSpeed != TPSettings.PointingStickSettings.nTappingSpeed)
                    {
                        TappingSpeed = TPSettings.PointingStickSettings.nTappingSpeed;
                        IsSaveEnabled = true;
                    }
                    break;
                }
            }

            // IsSaveEnabled is left as the reverts above set it.
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }
        /// <summary>
        /// Loads the stored default values for the current page into the bindable properties only.
        /// TPSettings keeps its current values until Save writes them. Pending program paths are
        /// cleared, so if a default assignment is Run, the dialog opened by the selection callback
        /// starts from the stored program path when that file exists.
        /// </summary>
        private void Default()
        {
            switch (this.m_CurrentPageView)
            {
                case WindowTabEnum.ButtonsView:
                {
                    // Button enable and double-click speed take their defaults from separate
                    // default sections, the stick buttons and the touchpad.
                    IsButtonsOn = TPSettings.ButtonSettingsDefaults.Stick.bButtonsEnabled;
                    DoubleClickSpeed = TPSettings.TouchpadSettingsDefaults.nDoubleClickSpeed;

                    // Cleared before the selection changes, because the selection callback checks
                    // the pending path first when Run is chosen.
                    m_strLeftButtonPath = "";
                    switch (TPSettings.ButtonSettingsDefaults.Stick.nLeftButtonAssignment)
                    {
                        case ((int)ClickActionType.Click):
                        {
                            SelectedLeftButtonItem = ClickActionSelections[0];
                            break;
                        }
                        case ((int)ClickActionType.ShortcutMenu):
                        {
                            SelectedLeftButtonItem = ClickActionSelections[1];
                            break;
                        }
                        case ((int)ClickActionType.MiddleButtonClick):
                        {
                            SelectedLeftButtonItem = ClickActionSelections[2];
                            break;
                        }
                        case ((int)ClickActionType.DoubleClick):
                        {
                            SelectedLeftButtonItem = ClickActionSelections[3];
                            break;
                        }
                        case ((int)ClickActionType.Run):
                        {
                            SelectedLeftButtonItem = ClickActionSelections[4];
                            break;
                        }
                        default:
                        {
                            SelectedLeftButtonItem = ClickActionSelections[5];
                            break;
                        }
                    }

                    m_strRightButtonPath = "";
                    switch (TPSettings.ButtonSettingsDefaults.Stick.nRightButtonAssignment)
                    {
                        case ((int)ClickActionType.Click):
                        {
                            SelectedRightButtonItem = ClickActionSelections[0];
                            break;
                        }
                        case ((int)ClickActionType.ShortcutMenu):
                        {
                            SelectedRightButtonItem = ClickActionSelections[1];
                            break;
                        }
                        case ((int)ClickActionType.MiddleButtonClick):
                        {
                            SelectedRightButtonItem = ClickActionSelections[2];
                            break;
                        }
                        case ((int)ClickActionType.DoubleClick):
                        {
                            SelectedRightButtonItem = ClickActionSelections[3];
                            break;
                        }
                        case ((int)ClickActionType.Run):
                        {
                            SelectedRightButtonItem = ClickActionSelections[4];
                            break;
                        }
                        default:
                        {
                            SelectedRightButtonItem = ClickActionSelections[5];
                            break;
                        }
                    }

                    m_strMiddleButtonPath = "";
                    switch (TPSettings.ButtonSettingsDefaults.Stick.nMiddleButtonAssignment)
                    {
                        case ((int)ClickActionType.Click):
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[0];
                            break;
                        }
                        case ((int)ClickActionType.ShortcutMenu):
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[1];
                            break;
                        }
                        case ((int)ClickActionType.MiddleButtonClick):
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[2];
                            break;
                        }
                        case ((int)ClickActionType.DoubleClick):
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[3];
                            break;
                        }
                        case ((int)ClickActionType.Run):
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[4];
                            break;
                        }
                        case ((int)ClickActionType.StickScroll):
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[6];
                            break;
                        }
                        default:
                        {
                            SelectedMiddleButtonItem = MiddleButtonClickActions[5];
                            break;
                        }
                    }
                    break;
                }

                default:
                {
                    IsPointstickOn = TPSettings.PointingStickSettingsDefaults.bStickEnabled;
                    IsTapToClickOn = TPSettings.PointingStickSettingsDefaults.bTapToClickEnabled;
                    PointerSpeed = TPSettings.PointingStickSettingsDefaults.nPointerSpeed;
                    TappingSpeed = TPSettings.PointingStickSettingsDefaults.nTappingSpeed;
                    break;
                }
            }

            // These come after the property changes, whose callbacks set all three flags on.
            // Default then turns itself off until another edit turns it back on.
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = false;
        }

        /// <summary>
        /// Each scalar change callback does the same thing: any edit offers Save, Cancel and
        /// Default. The obj argument is not read.
        /// </summary>
        private void OnIsPointstickOnChanged(object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }
        private void OnIsTapToClickOnChanged(object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }
        private void OnPointerSpeedChanged(object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }
        private void OnTappingSpeedChanged(object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }
        /// <summary>
        /// When the middle selection becomes Run, asks for a program through the shared dialog and
        /// keeps the answer as the pending path. Nothing is written to TPSettings until Save. Any
        /// other selection only sets the flags.
        /// </summary>
        private void OnSelectedMiddleButtonItemChanged(object obj)
        {
	        if (SelectedMiddleButtonItem.ActionType == ClickActionType.Run)
	        {
                try
                {
                    string strDirectory;
                    string strFilename;

                    // The dialog starts at the pending path if its file exists, otherwise at the
                    // stored path if that file exists, otherwise with no name or directory.
                    // Example: with the stored program gone from disk and nothing picked yet, the
                    // dialog opens with an empty start.
                    if (System.IO.File.Exists(m_strMiddleButtonPath))
                    {
                        strDirectory = System.IO.Path.GetDirectoryName(m_strMiddleButtonPath);
                        strFilename = System.IO.Path.GetFileName(m_strMiddleButtonPath);
                    }
                    else if (System.IO.File.Exists(TPSettings.ButtonSettings.Stick.strMiddleButtonExePath))
                    {
                        strDirectory = System.IO.Path.GetDirectoryName(TPSettings.ButtonSettings.Stick.strMiddleButtonExePath);
                        strFilename = System.IO.Path.GetFileName(TPSettings.ButtonSettings.Stick.strMiddleButtonExePath);
                    }
                    else
                    {
                        strDirectory = "";
                        strFilename = "";
                    }
                    m_OpenFileDialog.FileName = strFilename;    //Note: Must set the file name first otherwise the initial directory is overridden
                    m_OpenFileDialog.InitialDirectory = strDirectory;

                    // ShowDialog returns a nullable bool, so only an explicit true counts as a
                    // pick. On cancel, the pending path becomes the stored path when the stored
                    // path is non-empty. If it is empty, a previously picked pending path is kept
                    // while the selection stays Run.
                    if (m_OpenFileDialog.ShowDialog() == true)
                        m_strMiddleButtonPath = m_OpenFileDialog.FileName;
                    else if (TPSettings.ButtonSettings.Stick.strMiddleButtonExePath.Length > 0)
                        m_strMiddleButtonPath = TPSettings.ButtonSettings.Stick.strMiddleButtonExePath;
                }
                catch (Exception)
                {
                    // Any exception from the path handling or the dialog clears the pending path
                    // and moves the middle selection to MiddleButtonClick. That assignment
                    // re-enters this callback, but the new item is not Run, so no dialog opens.
                    m_strMiddleButtonPath = "";
                    SelectedMiddleButtonItem = MiddleButtonClickActions[2];
                }
	        }
            // Reached after either branch, including the catch, so any selection change offers all
            // three actions.
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }
        /// <summary>
        /// Same flow as the middle button, for the right button's pending path and stored path. On
        /// an exception, the right selection falls back to ShortcutMenu.
        /// </summary>
        private void OnSelectedRightButtonItemChanged(object obj)
        {
	        if (SelectedRightButtonItem.ActionType == ClickActionType.Run)
	        {
                try
                {
                    string strDirectory;
                    string strFilename;

                    if (System.IO.File.Exists(m_strRightButtonPath))
                    {
                        strDirectory = System.IO.Path.GetDirectoryName(m_strRightButtonPath);
                        strFilename = System.IO.Path.GetFileName(m_strRightButtonPath);
                    }
                    else if (System.IO.File.Exists(TPSettings.ButtonSettings.Stick.strRightButtonExePath))
                    {
                        strDirectory = System.IO.Path.GetDirectoryName(TPSettings.ButtonSettings.Stick.strRightButtonExePath);
                        strFilename = System.IO.Path.GetFileName(TPSettings.ButtonSettings.Stick.strRightButtonExePath);
                    }
                    else
                    {
                        strDirectory = "";
                        strFilename = "";
                    }
                    m_OpenFileDialog.FileName = strFilename;    //Note: Must set the file name first otherwise the initial directory is overridden
                    m_OpenFileDialog.InitialDirectory = strDirectory;

                    if (m_OpenFileDialog.ShowDialog() == true)
                        m_strRightButtonPath = m_OpenFileDialog.FileName;
                    else if (TPSettings.ButtonSettings.Stick.strRightButtonExePath.Length > 0)
                        m_strRightButtonPath = TPSettings.ButtonSettings.Stick.strRightButtonExePath;
                }
                catch (Exception)
                {
                    m_strRightButtonPath = "";
                    // Re-entry here only sets the flags, because ShortcutMenu is not Run.
                    SelectedRightButtonItem = ClickActionSelections[1];
                }
	        }
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }
        /// <summary>
        /// Same flow for the left button. Its exception fallback is DoNothing at index 5, which
        /// also re-enters without opening a dialog.
        /// </summary>
        private void OnSelectedLeftButtonItemChanged(object obj)
        {
	        if (SelectedLeftButtonItem.ActionType == ClickActionType.Run)
	        {
                try
                {
                    string strDirectory;
                    string strFilename;

                    if (System.IO.File.Exists(m_strLeftButtonPath))
                    {
                        strDirectory = System.IO.Path.GetDirectoryName(m_strLeftButtonPath);
                        strFilename = System.IO.Path.GetFileName(m_strLeftButtonPath);
                    }
                    else if (System.IO.File.Exists(TPSettings.ButtonSettings.Stick.strLeftButtonExePath))
                    {
                        strDirectory = System.IO.Path.GetDirectoryName(TPSettings.ButtonSettings.Stick.strLeftButtonExePath);
                        strFilename = System.IO.Path.GetFileName(TPSettings.ButtonSettings.Stick.strLeftButtonExePath);
                    }
                    else
                    {
                        strDirectory = "";
                        strFilename = "";
                    }
                    m_OpenFileDialog.FileName = strFilename;    //Note: Must set the file name first otherwise the initial directory is overridden
                    m_OpenFileDialog.InitialDirectory = strDirectory;

                    if (m_OpenFileDialog.ShowDialog() == true)
                        m_strLeftButtonPath = m_OpenFileDialog.FileName;
                    else if (TPSettings.ButtonSettings.Stick.strLeftButtonExePath.Length > 0)
                        m_strLeftButtonPath = TPSettings.ButtonSettings.Stick.strLeftButtonExePath;
                }
                catch (Exception)
                {
                    m_strLeftButtonPath = "";
                    SelectedLeftButtonItem = ClickActionSelections[5];
                }
	        }
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }
        /// <summary>
        /// Double-click speed and button enable feed the buttons branch of Save. Their callbacks
        /// only set the flags.
        /// </summary>
        private void OnDoubleClickSpeedChanged(object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }
        private void OnIsButtonsOnChanged(object obj)
        {
            IsSaveEnabled = true;
            IsCancelEnabled = true;
            IsDefaultEnabled = true;
        }

        /// <summary>
        /// Asks the host to slide back to the sensitivity page. The page field changes only when a
        /// subscriber exists, so with no host attached, Save, Cancel and Default keep acting on the
        /// previous page.
        /// </summary>
        private void NavigateToSensitivity()
        {
            if (TransitionSubScreen != null)
            {
                //Notify the control that holds this control to shift views
                TransitionSubScreen(this, new EventArgs<TransitionEventArgs>()
                {
                    Data = new TransitionEventArgs()
                    {
                        LeftToRight = true,
                        View = this._sensitivityView,
                    }
                });
                m_CurrentPageView = WindowTabEnum.SensitivityView;
            }
        }
        /// <summary>
        /// Asks the host to slide to the buttons page, records the page, then refreshes the
        /// double-click speed. Like the sensitivity navigation, it does nothing without a
        /// subscriber.
        /// </summary>
        private void NavigateToButtons()
        {
            if (TransitionSubScreen != null)
            {
                //Notify the control that holds this control to shift views
                TransitionSubScreen(this, new EventArgs<TransitionEventArgs>()
                {
                    Data = new TransitionEventArgs()
                    {
                        LeftToRight = false,
                        View = this._buttonsView,
                    }
                });
                m_CurrentPageView = WindowTabEnum.ButtonsView;

                // Reloads the touchpad's stored double-click speed, so an unsaved edit to it is
                // replaced on entering this page. The setter raises its notification
                // unconditionally.
                DoubleClickSpeed = TPSettings.TouchpadSettings.nDoubleClickSpeed;
            }
        }

#region Properties

        /// <summary>
        /// Set once to the sensitivity view in the constructor and raises no change notification.
        /// Navigation hands views to the host through TransitionSubScreen instead of changing this
        /// property.
        /// </summary>
        public FrameworkElement CurrentView { get; set; }

        /// <summary>
        /// Each command is created on first read, and the same instance is returned afterward. Only
        /// the action is passed to DelegateCommand.
        /// </summary>
        public DelegateCommand SaveCommand
        {
            get
            {
                if (this._saveCommand == null)
                {
                    this._saveCommand = new DelegateCommand(this.Save);
                }
                
                return _saveCommand;
            }
        }
        public DelegateCommand CancelCommand
        {
            get
            {
                if (this._cancelCommand == null)
                {
                    this._cancelCommand = new DelegateCommand(this.Cancel);
                }
                
                return _cancelCommand;
            }
        }
        public DelegateCommand DefaultCommand
        {
            get
            {
                if (this._defaultCommand == null)
                {
                    this._defaultCommand = new DelegateCommand(this.Default);
                }

                return _defaultCommand;
            }
        }
        public DelegateCommand NavigateButtonsCommand
        {
            get
            {
                if (this._navigateButtonsCommand == null)
                {
                    this._navigateButtonsCommand = new DelegateCommand(this.NavigateToButtons);
                }

                return _navigateButtonsCommand;
            }
        }
        public DelegateCommand NavigateSensitivityCommand
        {
            get
            {
                if (this._navigateSensitivityCommand == null)
                {
                    this._navigateSensitivityCommand = new DelegateCommand(this.NavigateToSensitivity);
                }
                
                return _navigateSensitivityCommand;
            }
        }

        /// <summary>
        /// The flag setters notify on every assignment with no equality check, so each write by a
        /// callback raises a notification.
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
                RaisePropertyChanged(() => IsSaveEnabled);
            }
        }
        public bool IsCancelEnabled
        {
            get
            {
                return _isCancelEnabled;
            }
            set
            {
                _isCancelEnabled = value;
                RaisePropertyChanged(() => IsCancelEnabled);
            }
        }
        public bool IsDefaultEnabled
        {
            get
            {
                return _isDefaultEnabled;
            }
            set
            {
                _isDefaultEnabled = value;
                RaisePropertyChanged(() => IsDefaultEnabled);
            }
        }
        /// <summary>
        /// The value setters also notify on every assignment. The handlers registered in the
        /// constructor turn those notifications into the three flags being set.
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
                RaisePropertyChanged(() => TappingSpeed);
            }
        }
        public double PointerSpeed
        {
            get
            {
                return _pointerSpeed;
            }
            set
            {
                _pointerSpeed = value;
                RaisePropertyChanged(() => PointerSpeed);
            }
        }
        public bool IsTapToClickOn
        {
            get
            {
                return _isTapToClickOn;
            }
            set
            {
                _isTapToClickOn = value;
                RaisePropertyChanged(() => IsTapToClickOn);
            }
        }
        public bool IsPointstickOn
        {
            get
            {
                return _isPointstickOn;
            }
            set
            {
                _isPointstickOn = value;
                RaisePropertyChanged(() => IsPointstickOn);
            }
        }

        public double DoubleClickSpeed
        {
            get
            {
                return _doubleClickSpeed;
            }
            set
            {
                _doubleClickSpeed = value;
                RaisePropertyChanged(() => DoubleClickSpeed);
            }
        }
        public bool IsButtonsOn
        {
            get
            {
                return _isButtonsOn;
            }
            set
            {
                _isButtonsOn = value;
                RaisePropertyChanged(() => IsButtonsOn);
            }
        }
        /// <summary>
        /// Replacing the list raises a notification, but every switch indexes it by position, so a
        /// replacement must keep the same order of actions.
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
                this.RaisePropertyChanged(() => ClickActionSelections);
            }
        }
        /// <summary>
        /// A replacement must keep the shared order at indexes 0 to 5, with StickScroll at index 6.
        /// </summary>
        public ObservableCollection<ClickActionItem> MiddleButtonClickActions
        {
            get
            {
                return _middleButtonClickActions;
            }
            set
            {
                _middleButtonClickActions = value;
                this.RaisePropertyChanged(() => MiddleButtonClickActions);
            }
        }
        public ObservableCollection<LaunchActionItem> LaunchActionSelections
        {
            get
            {
                return _launchActionSelections;
            }
            set
            {
                _launchActionSelections = value;
                this.RaisePropertyChanged(() => LaunchActionSelections);
            }
        }

        /// <summary>
        /// Every assignment in this class takes an item from ClickActionSelections. The Run check
        /// in its callback reads ActionType from the item assigned here.
        /// </summary>
        public DalsaTor.Domain.ClickActionItem SelectedLeftButtonItem
        {
            get
            {
                return _selectedLeftButtonItem;
            }
            set
            {
                _selectedLeftButtonItem = value;
                RaisePropertyChanged(() => SelectedLeftButtonItem);
            }
        }
        public DalsaTor.Domain.ClickActionItem SelectedRightButtonItem
        {
            get
            {
                return _selectedRightButtonItem;
            }
            set
            {
                _selectedRightButtonItem = value;
                RaisePropertyChanged(() => SelectedRightButtonItem);
            }
        }
        /// <summary>
        /// Assigned only from MiddleButtonClickActions in this class, including the fallbacks in
        /// Save, Cancel and Default.
        /// </summary>
        public DalsaTor.Domain.ClickActionItem SelectedMiddleButtonItem
        {
            get
            {
                return _selectedMiddleButtonItem;
            }
            set
            {
                _selectedMiddleButtonItem = value;
                RaisePropertyChanged(() => SelectedMiddleButtonItem);
            }
        }
        /// <summary>
        /// Set from TPSettings.bHasThreeButtons in the constructor.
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
                RaisePropertyChanged(() => IsThreeButtonTouchpad);
            }
        }

        public DalsaTor.Domain.LaunchActionItem SelectedLaunchActionItem
        {
            get
            {
                return _selectedLaunchActionItem;
            }
            set
            {
                _selectedLaunchActionItem = value;
                RaisePropertyChanged(() => SelectedLaunchActionItem);
            }
        }
        public bool IsRunSelectionOn
        {
            get
            {
                return _isRunSelectionOn;
            }
            set
            {
                _isRunSelectionOn = value;
                RaisePropertyChanged(() => IsRunSelectionOn);
            }
        }
        public string RunApplication
        {
            get
            {
                return _runApplication;
            }
            set
            {
                _runApplication = value;
                RaisePropertyChanged(() => RunApplication);
            }
        }

#endregion

#region Members

        //General Variables
        private Microsoft.Win32.OpenFileDialog m_OpenFileDialog;
        /// <summary>
        /// Page that Save, Cancel and Default act on. It is set by the constructor and by the
        /// navigation methods when a host is subscribed.
        /// </summary>
        private WindowTabEnum m_CurrentPageView;
        /// <summary>
        /// Pending program path for a Run left button. It is filled from storage at load, by the
        /// file dialog or by Cancel, and Save stores it only if the file exists.
        /// </summary>
        private string m_strLeftButtonPath;
        /// <summary>
        /// Pending program path for the right button, kept by the same rules as the left.
        /// </summary>
        private string m_strRightButtonPath;
        /// <summary>
        /// Pending program path for the middle button, kept by the same rules as the left.
        /// </summary>
        private string m_strMiddleButtonPath;

        //Commands
        private DelegateCommand _saveCommand;
        private DelegateCommand _cancelCommand;
        private DelegateCommand _defaultCommand;
        private DelegateCommand _navigateButtonsCommand;
        private DelegateCommand _navigateSensitivityCommand;

        //Properties
        private bool _isSaveEnabled;
        private bool _isCancelEnabled;
        private bool _isDefaultEnabled;
        /// <summary>
        /// The speeds are doubles here and ints in TPSettings. Save truncates them when writing.
        /// </summary>
        private double _tappingSpeed;
        private double _pointerSpeed;
        private bool _isTapToClickOn;
        private bool _isPointstickOn;
        private double _doubleClickSpeed;
        private bool _isButtonsOn;

        /// <summary>
        /// Shared backing list for the left and right selections, where index order matters.
        /// </summary>
        private ObservableCollection<ClickActionItem> _clickActionSelections;
        private ObservableCollection<ClickActionItem> _middleButtonClickActions;
        private ObservableCollection<LaunchActionItem> _launchActionSelections;

        private ClickActionItem _selectedLeftButtonItem;
        private ClickActionItem _selectedRightButtonItem;
        private ClickActionItem _selectedMiddleButtonItem;

        private bool _isThreeButtonTouchpad;

        private LaunchActionItem _selectedLaunchActionItem;
        private bool _isRunSelectionOn;
        private string _runApplication;

        //Views
        private SensitivityView _sensitivityView;
        /// <summary>
        /// Both views are created once in the constructor and reused by each navigation.
        /// </summary>
        private ButtonsView _buttonsView;

#endregion
    }
}
