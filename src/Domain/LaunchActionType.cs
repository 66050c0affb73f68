using System;

namespace DalsaTor.Domain {
    /// <summary>
    /// What the three-finger press launches; each value is the driver's code for that action.
    /// </summary>
    public enum LaunchActionType {
        Run = 6,
        MinimizeAll = 7,
        BlankScreen = 8,
        LockComputer = 9,
        DefaultMail = 10,
        DefaultWeb = 11
    }
}
