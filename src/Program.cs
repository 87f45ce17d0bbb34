using System;
using System.Windows.Forms;

namespace TORMENEX
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // PDFsharp finds no system fonts by itself outside Windows; the package's fail-safe
            // resolver serves its built-in fonts.
            PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormTormeNex());
        }
    }
}
