/*
 * A Panel subclass that double-buffers its painting and repaints fully on resize.
 */
namespace TORMENEX
{
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Text;                  //StringBuilder
    using System.Resources;

    using System.Xml.Serialization; //for Serialize, Deserialize
    using System.Text.RegularExpressions;    // for Regex
    using System.Xml;
    using System.Collections.Generic;   // List<string>

    internal class BufferedPanel : Panel
    {
        public BufferedPanel() : base()
        {
            this.DoubleBuffered = true;
            // Without this, resizing repaints only newly exposed areas, leaving stale drawing
            // elsewhere.
            this.ResizeRedraw = true;
        }

    }
}
