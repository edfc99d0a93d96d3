// Stand-in for the form's missing art: every image the code names is a blank placeholder bitmap.
using System.Drawing;

namespace QUADATIX.Properties
{
    /// <summary>
    /// Each property calls Blank, so reading the same property twice gives two distinct bitmaps,
    /// each owned by whoever read it.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// A new 1×1 bitmap is made on every call and nothing is cached.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(1, 1);
        }

        internal static Bitmap selectedbutton { get { return Blank(); } }
        internal static Bitmap unselectedbutton { get { return Blank(); } }
        internal static Bitmap save { get { return Blank(); } }
        internal static Bitmap saveblur { get { return Blank(); } }
        internal static Bitmap back { get { return Blank(); } }
        internal static Bitmap backblur { get { return Blank(); } }
        internal static Bitmap next { get { return Blank(); } }
        internal static Bitmap nextblur { get { return Blank(); } }
        internal static Bitmap Print_button { get { return Blank(); } }
        internal static Bitmap Print_buttonblur { get { return Blank(); } }
        /// <summary>
        /// The leading underscore is needed because default is a C# keyword and cannot be used
        /// unescaped as a name.
        /// </summary>
        internal static Bitmap _default { get { return Blank(); } }
        internal static Bitmap defaultblur { get { return Blank(); } }
        internal static Bitmap Advanced { get { return Blank(); } }
        internal static Bitmap Advancedblur { get { return Blank(); } }
    }
}
