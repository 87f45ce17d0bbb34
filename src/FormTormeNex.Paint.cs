using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        /// <summary>
        /// Paints the preview of the active records with the scale BitmapPlotPreviewShort set: a
        /// 30 px margin, the legend, the plot body with its tubings and annotations, and the legend
        /// again under it. ystart is left at the painted height, which sizes the preview box.
        /// </summary>
        private void PlotPaintShort(Graphics g)
        {
            // The preview scale is built on ten steps per block, and the annotation and tubing
            // painters read the block size from numberofstepsinblock.
            numberofstepsinblock = 10;
            g.Clear(Color.White);
            ystart = PlotPaintLog(g, 30, 0);
        }

        /// <summary>
        /// Paints the JPEG image set up by BitmapPlotPreviewShortJPEG: the header strip and then
        /// the same log as the preview, all at twice the preview size.
        /// </summary>
        private void PlotPaintShortJPEG(Graphics g)
        {
            numberofstepsinblock = 10;
            int headerheight = GetPlotHeaderHeight();
            g.ScaleTransform(2, 2);
            g.Clear(Color.White);
            Rectangle header = new Rectangle(0, 0, 870, headerheight);
            g.SetClip(header);
            panelHeader_Paint(this, new PaintEventArgs(g, header));
            g.ResetClip();
            ystart = PlotPaintLog(g, headerheight + 30, 0);
        }

        /// <summary>
        /// Paints the log of CurrentPlotInfo from ActiveDataRecordShortArray with its top at top:
        /// legend, body, tubings (depth axes), annotations and the closing legend. previeworfinal 0 takes the
        /// preview scale fields, any other value the print ones set by StartPrintShort. Returns
        /// the row under the closing legend.
        /// </summary>
        private int PlotPaintLog(Graphics g, int top, int previeworfinal)
        {
            bool preview = previeworfinal == 0;
            for (int i = 0; i < CurrentPlotInfo.TrackInfoList.Count; i++)
            {
                for (int j = 0; j < CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count; j++)
                {
                    CurrentPlotInfo.TrackInfoList[i].CurveTagList[j].PrevDepthTime = -999.25;
                    CurrentPlotInfo.TrackInfoList[i].CurveTagList[j].PrevVal = -999.25;
                }
            }
            int legendbottom = PlotPaintLegendRows(g, CurrentPlotInfo, top, scale, depth1offset);
            int bodybottom;
            if (preview)
            {
                previewystartinpage = legendbottom - depth1offset;
                previewplotpagepoint = 0;
                bodybottom = PlotPaintPlotBody(g, CurrentPlotInfo, ActiveDataRecordShortArray, previewystep, numberofstepsinblock,
                    legendbottom, depth1offset, previewscaleinterval, previewstartdepthonplot,
                    previewscaleintervaltime, previewstarttimeonplot, maxscale, trackcnt);
            }
            else
            {
                ystartinpage = legendbottom - depth1offset;
                plotpagepoint = 0;
                bodybottom = PlotPaintPlotBody(g, CurrentPlotInfo, ActiveDataRecordShortArray, ystep, numberofstepsinblock,
                    legendbottom, depth1offset, scaleinterval, startdepthonplot,
                    scaleintervaltime, starttimeonplot, maxscale, trackcnt);
            }
            // Tubings are depth intervals, so only a depth axis shows them.
            if (CurrentPlotInfo.YAxisType <= (int)DisplayYAxisType.TVD)
            {
                DrawTubings(g, previeworfinal, CurrentPlotInfo);
            }
            DrawAnnotations(g, previeworfinal, CurrentPlotInfo.YAxisType);
            return PlotPaintLegendRows(g, CurrentPlotInfo, bodybottom, scale, depth1offset);
        }

        /// <summary>
        /// Height of the header strip that panelHeader_Paint drew last.
        /// </summary>
        private int headerpaintheight;

        /// <summary>
        /// Prints one page of the log set up by StartPrintShort. The log is painted as one strip
        /// (as in the preview, at the print scale) and each page shows the next pagemax rows of
        /// it. A final print first prints the header strip the same way, on pages of its own; a
        /// field print is the log alone.
        /// </summary>
        private void printDocumentReport_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // The page is laid out in hundredths of an inch. Saying so through points keeps
            // Mono's printing from placing text at a different scale from the lines.
            g.PageUnit = GraphicsUnit.Point;
            // Mono hands the same Graphics to every page: each page starts from its own state.
            GraphicsState state = g.Save();
            g.ScaleTransform(0.72f, 0.72f);
            pagenumber++;
            // The first header page paints the header, which gives its height for the rest.
            int headerpages = isFinalPrint ? Math.Max(1, (headerpaintheight + pagemax - 1) / pagemax) : 0;
            if (pagenumber <= headerpages)
            {
                Rectangle band = new Rectangle(0, (pagenumber - 1) * pagemax, 850, pagemax);
                g.TranslateTransform(0, -band.Y);
                g.SetClip(band);
                panelHeader_Paint(this, new PaintEventArgs(g, band));
                e.HasMorePages = true;
                g.Restore(state);
                return;
            }
            int logpage = pagenumber - headerpages - 1;
            int logheight = 30 + 2 * GetPlotLegendHeight()
                + maxscale * (int)Math.Ceiling(ystep * numberofstepsinblock) - depth1offset;
            g.TranslateTransform(0, -logpage * pagemax);
            g.SetClip(new Rectangle(0, logpage * pagemax, 850, pagemax));
            PlotPaintLog(g, 30, 1);
            e.HasMorePages = (logpage + 1) * pagemax < logheight;
            g.Restore(state);
        }
    }
}
