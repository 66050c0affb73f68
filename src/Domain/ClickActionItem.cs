using System;

namespace DalsaTor.Domain {
    /// <summary>
    /// Pairs display text with a ClickActionType.
    /// </summary>
    public class ClickActionItem {
        public string Text {
            get;
            set;
        }

        public ClickActionType ActionType {
            get;
            set;
        }
    }
}
