using System.Drawing;

namespace calbeRel.Properties
{
    /// <summary>
    /// The program's images. The repository holds none, so each one is a blank 18x18 placeholder,
    /// a new Bitmap on every read as a resource read gives.
    /// </summary>
    internal static class Resources
    {
        static Bitmap Blank => new Bitmap(18, 18);
        internal static Bitmap settings2 => Blank;
        internal static Bitmap Browse => Blank;
        internal static Bitmap traffl001 => Blank;
        internal static Bitmap traffl002 => Blank;
        internal static Bitmap traffl003 => Blank;
        internal static Bitmap Folder => Blank;
        internal static Bitmap Last_recor => Blank;
        internal static Bitmap backsmall => Blank;
        internal static Bitmap nextsmall => Blank;
        internal static Bitmap printe => Blank;
        internal static Bitmap printe_red => Blank;
        internal static Bitmap Video_icon => Blank;
        internal static Bitmap Copy => Blank;
        internal static Bitmap Export => Blank;
        internal static Bitmap Add => Blank;
        internal static Bitmap ClinicalQ => Blank;
        internal static Bitmap Up => Blank;
        internal static Bitmap Down => Blank;
    }
}
