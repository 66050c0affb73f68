using System;

namespace DalsaTor.Domain {
    /// <summary>
    /// What a button does; each value is the driver's code for that action.
    /// </summary>
    public enum ClickActionType {
        DoNothing = 0,
        StickScroll = 1,
        ShortcutMenu = 4,
        Click = 5,
        DoubleClick = 9,
        MiddleButtonClick = 14,
        Run = 27
    }
}
