/*
 * Abstract color scheme: a subclass must supply each color below as a read-only property, plus a
 * CommonColorTable, so callers can read these colors without knowing which scheme is in use.
 */
using System.Drawing;



namespace solmeVio {
    public abstract class ColorTable {

        public abstract xColorTable CommonColorTable { get; }

        public abstract Color BackgroundTopGradient { get; }

        public abstract Color BackgroundBottomGradient { get; }

        public abstract Color DroppedDownItemBackground { get; }

        public abstract Color DropdownTopGradient { get; }

        public abstract Color DropdownBottomGradient { get; }

        public abstract Color Separator { get; }

        public abstract Color ImageMargin { get; }

    }

}
