using System;
using System.Drawing;
using System.Globalization;

namespace ServiceTool
{
    /// <summary>
    /// Small conversions shared by the business object loaders.
    /// </summary>
    public static class U
    {
        /// <summary>
        /// Characters cut from the end of the fixed width texts of the device.
        /// </summary>
        public static char[] trimerSpace = new char[] { ' ', '\0' };

        /// <summary>
        /// Number from a device text line, always with '.' as the decimal separator; an empty field
        /// is 0.
        /// </summary>
        public static decimal s2d(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return 0;
            return decimal.Parse(s.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Number from the text of a DataTable cell, which follows the current culture; an empty
        /// cell is 0.
        /// </summary>
        public static decimal s2d2(string s)
        {
            if (string.IsNullOrEmpty(s))
                return 0;
            return decimal.Parse(s, NumberStyles.Number, CultureInfo.CurrentCulture);
        }

        public static Bitmap Resize(this Image image, int width, int height)
        {
            return new Bitmap(image, width, height);
        }
    }

    /// <summary>
    /// Marks a property that is edit state only and is not copied or stored with the object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SkipPropertyAttribute : Attribute
    {
    }
}
