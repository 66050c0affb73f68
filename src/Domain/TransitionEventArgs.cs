/*
 * Holds a direction flag and a WPF FrameworkElement view as two settable properties, with no
 * behavior.
 */
using System.Windows;

namespace DalsaTor.Domain {
    public class TransitionEventArgs {
        public bool LeftToRight {
            get;
            set;
        }


        public FrameworkElement View {
            get;
            set;
        }
    }
}
