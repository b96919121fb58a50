/*
 * Every named image the forms ask for comes from one private getter. So they all come out
 * identical, and none is read from a file or an embedded resource.
 */
using System.Drawing;

namespace calbeRel.Properties
{
    /// <summary>
    /// The program's images: each one is a blank 18x18 bitmap, a new Bitmap on every read as a
    /// resource read gives.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Nothing is cached, so each caller gets its own instance and may dispose it without
        /// affecting another control that read the same property.
        /// </summary>
        static Bitmap Blank
        {
            // The two-argument constructor gives the default 32-bit ARGB format with every pixel
            // zero, so the image is fully transparent.
            get { return new Bitmap(18, 18); }
        }
        internal static Bitmap settings2
        {
            get { return Blank; }
        }
        internal static Bitmap Browse
        {
            get { return Blank; }
        }
        internal static Bitmap traffl001
        {
            get { return Blank; }
        }
        internal static Bitmap traffl002
        {
            get { return Blank; }
        }
        internal static Bitmap traffl003
        {
            get { return Blank; }
        }
        internal static Bitmap Folder
        {
            get { return Blank; }
        }
        internal static Bitmap Last_recor
        {
            get { return Blank; }
        }
        internal static Bitmap backsmall
        {
            get { return Blank; }
        }
        internal static Bitmap nextsmall
        {
            get { return Blank; }
        }
        internal static Bitmap printe
        {
            get { return Blank; }
        }
        internal static Bitmap printe_red
        {
            get { return Blank; }
        }
        internal static Bitmap Video_icon
        {
            get { return Blank; }
        }
        internal static Bitmap Copy
        {
            get { return Blank; }
        }
        internal static Bitmap Export
        {
            get { return Blank; }
        }
        internal static Bitmap Add
        {
            get { return Blank; }
        }
        internal static Bitmap ClinicalQ
        {
            get { return Blank; }
        }
        internal static Bitmap Up
        {
            get { return Blank; }
        }
        internal static Bitmap Down
        {
            // Two reads of the same property never return the same object, so comparing them by
            // reference gives false.
            get { return Blank; }
        }
    }
}
