/*
 * Pairs a Text string with a ScrollZoneSizeType value as two settable properties.
 */
using System;

namespace DalsaTor.Domain {
    public class ScrollZoneSizeItem {
        public string Text {
            get;
            set;
        }

        public ScrollZoneSizeType Type {
            get;
            set;
        }
    }
}
