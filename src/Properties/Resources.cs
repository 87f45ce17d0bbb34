namespace TORMENEX.Properties
{
    using System.Drawing;

    /// <summary>
    /// The bitmaps the log header draws: the tool pictures of the BHA schematic and the logo
    /// placeholder. Their art is not part of the sources, so each is a blank (transparent)
    /// placeholder with a tool picture's proportions.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        internal static Bitmap ppslogo { get { return Blank(160, 40); } }
        internal static Bitmap lwd { get { return Blank(40, 160); } }
        internal static Bitmap mwd { get { return Blank(40, 160); } }
        internal static Bitmap vellabex71_5_1 { get { return Blank(40, 160); } }
        internal static Bitmap vellabex71_5 { get { return Blank(40, 160); } }
        internal static Bitmap vellabex71_3 { get { return Blank(40, 160); } }
        internal static Bitmap vellabex71_4 { get { return Blank(40, 160); } }
        internal static Bitmap spinner_212 { get { return Blank(40, 160); } }
        internal static Bitmap spinner_169 { get { return Blank(40, 160); } }
        internal static Bitmap centrolizer { get { return Blank(40, 160); } }
        internal static Bitmap bullnose { get { return Blank(40, 160); } }
        internal static Bitmap crossover { get { return Blank(40, 160); } }
    }
}
