using System;

namespace DalsaTor.Domain {
    /// <summary>
    /// Scroll zone widths; each value is the width that the driver stores.
    /// </summary>
    public enum ScrollZoneSizeType {
        Narrow = 50,
        Normal = 75,
        Wide = 100
    }
}
