using System;

namespace DalsaTor.Domain {
    /// <summary>
    /// Pairs display text with a LaunchActionType.
    /// </summary>
    public class LaunchActionItem {
        public string Text {
            get;
            set;
        }

        public LaunchActionType ActionType {
            get;
            set;
        }
    }
}
