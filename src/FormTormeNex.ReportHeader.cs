/*
 * Paints the report header panel by hand with GDI+, stacking several blocks down the panel and
 * tracking the running bottom edge in y_orign. When headerInfo.HeaderVisible is set, it draws
 * either a customizable grid of item rows or a fixed grid of mostly rotated well data. Optional
 * bottom-hole assembly and job-event blocks can follow. A centered plot caption is always drawn
 * after that, and an optional back-page summary comes last. Each block reads headerInfo,
 * CurrentProjectInfo, CurrentPlotInfo and scale, shares one StringFormat whose alignment it sets
 * before drawing, and starts at the y_orign left by the block above. The final y_orign is written
 * to headerpaintheight.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        /// <summary>
        /// The panel is repainted from scratch on every call. All fonts, pens and the StringFormat
        /// are created here and released at the end. The only state written back to the form is
        /// headerpaintheight.
        /// </summary>
        private void panelHeader_Paint(object sender, PaintEventArgs e)
        {
            // Running top edge, in panel pixels, of the next block to draw. Each block adds its
            // own height, so moving a block changes the position of every block after it. With the
            // header hidden, it stays 0 until the caption.
            int y_orign = 0;
            // Antialiasing is turned on for lines and text alike. TextRenderingHint is set again
            // before some later text groups, but it is the same value each time.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            // Arial fonts from 8 to 20 points are built on every paint. A suffix of 2 means bold
            // and 3 means italic, except f_header3, which is 20-point bold and is used for the
            // large title. All of them are disposed at the bottom, so a new early exit would also
            // have to release them.
            Font f_label = new Font("Arial", 8, FontStyle.Regular);
            Font f_label2 = new Font("Arial", 8, FontStyle.Bold);
            Font f_header = new Font("Arial", 9, FontStyle.Regular);
            Font f_header2 = new Font("Arial", 9, FontStyle.Bold);
            Font f_content = new Font("Arial", 10, FontStyle.Regular);
            Font f_content2 = new Font("Arial", 10, FontStyle.Bold);
            Font f_title = new Font("Arial", 11, FontStyle.Regular);
            Font f_title2 = new Font("Arial", 11, FontStyle.Bold);
            Font f_title3 = new Font("Arial", 11, FontStyle.Italic);
            Font f_header3 = new Font("Arial", 20, FontStyle.Bold);

            // panel header
            e.Graphics.Clear(Color.White);

            // Column edges of the regular grid: 10 is the left border and 840 the right border,
            // and 200, 250, 350, 450 and 720 are interior dividers. A further divider at 225,
            // halfway between posx[1] and posx[2], is computed inline below.
            int[] posx = new int[] { 10, 200, 250, 350, 450, 720, 840 };
            //                       0   1    2    3    4    5    6  
            int[] posy = new int[] { 4, 40, 110, 160, 180, 250, 320, 390, 460, 540, 620, 640, 720, 740, 1060 };
            int[] posy_customized = new int[] { 10, 135, 260, 340, 465, 590, 715, 840 };

            // The 2-pixel pen outlines each block's outer frame. The 1-pixel pen and Pens.Black
            // draw the inner rules.
            Pen p1 = new Pen(Color.Black, 1); // thin line
            Pen p2 = new Pen(Color.Black, 2); // thick line
            
            // One StringFormat serves every string in the method, and each group sets Alignment
            // just before it draws. A DrawString moved to another group therefore inherits
            // whatever alignment was set last there.
            StringFormat sf = new StringFormat();


            // When this is false, the header, BHA and job-event blocks are all skipped. The back
            // page also requires this flag, so only the caption is drawn, at y 27.
            if (headerInfo.HeaderVisible)
            {
                // The customizable layout replaces the fixed grid. It draws a 100-pixel top band
                // (logo, scale, log type, title) and then rows built from CustomizedItemRecords,
                // in list order.
                if (headerInfo.CustomizationEnabled)
                {
                    // Columns for customizable rows: label 10–160, value 160–425, second label
                    // 425–575, second value 575–840. Full-width rows use only the 160 divider, so
                    // their value spans 160–840.
                    int[] pos_posx = new int[] { 10, 160, 425, 575, 840 };
                    // A row holding n lines is n*h+12 pixels tall; for example, a two-line row is
                    // 2*14+12 = 40.
                    int h = 14; //height of row
                    int pos_posy = 4;
                    // Top band frame, 830 wide by 100 tall from y 4. Item rows begin directly
                    // below it.
                    e.Graphics.DrawRectangle(p1, pos_posx[0], pos_posy, pos_posx[4] - pos_posx[0], 100); //top

                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    // The scale is centered across 160–575 near the top. Types 0 and 1 print it as
                    // a whole number, so 240 gives "1:240". Type 2 adds a time unit: "1:1 Hour"
                    // only when scale equals 1 exactly, otherwise one decimal such as "1:0.5
                    // Hours". Any other YAxisType prints no scale.
                    switch (CurrentPlotInfo.YAxisType)
                    {
                        case 0:
                            e.Graphics.DrawString("1:" + scale.ToString("f0"), f_title2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1], pos_posy + 4, pos_posx[3] - pos_posx[1], h + 6), sf);
                            break;
                        case 1:
                            e.Graphics.DrawString("1:" + scale.ToString("f0"), f_title2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1], pos_posy + 4, pos_posx[3] - pos_posx[1], h + 6), sf);
                            break;
                        case 2:
                            if (scale == 1)
                            {
                                e.Graphics.DrawString("1:" + scale.ToString("f0") + " Hour", f_title2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1], pos_posy + 4, pos_posx[3] - pos_posx[1], h + 6), sf);
                            }
                            else
                            {
                                e.Graphics.DrawString("1:" + scale.ToString("f1") + " Hours", f_title2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1], pos_posy + 4, pos_posx[3] - pos_posx[1], h + 6), sf);
                            }
                            break;
                    }

                    // Far alignment right-justifies the log-type word in the 575–838 span. The
                    // 2-pixel inset keeps the text off the right border, and any other YAxisType
                    // leaves the span empty.
                    sf.Alignment = System.Drawing.StringAlignment.Far;
                    switch (CurrentPlotInfo.YAxisType)
                    {
                        case 0:
                            e.Graphics.DrawString("MD Log", f_title2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[3], pos_posy + 4, pos_posx[4] - pos_posx[3] - 2, h + 6), sf);
                            break;
                        case 1:
                            e.Graphics.DrawString("TVD Log", f_title2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[3], pos_posy + 4, pos_posx[4] - pos_posx[3] - 2, h + 6), sf);
                            break;
                        case 2:
                            e.Graphics.DrawString("Time Log", f_title2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[3], pos_posy + 4, pos_posx[4] - pos_posx[3] - 2, h + 6), sf);
                            break;
                    }

                    sf.Alignment = System.Drawing.StringAlignment.Near;
                    // The logo is tried only when the path has five or more characters. For
                    // example, "a.png" passes and ".png" does not.
                    if (CurrentProjectInfo.LogoImageFile.Length > 4)
                    {
                        // Any failure loading or drawing the logo, such as a missing or unreadable
                        // file, is caught here. The logo area stays blank while the rest of the
                        // header still paints.
                        try
                        {
                            System.Drawing.Bitmap img = new System.Drawing.Bitmap(CurrentProjectInfo.LogoImageFile);
                            int hh = img.Height;
                            int ww = img.Width;
                            // The logo is fitted in two steps, keeping its aspect ratio with
                            // integer math: first to the 148-pixel first column (160-10-2), then
                            // to 98 pixels high (7*h). A 600x300 image becomes 148x74 and already
                            // fits. A 200x400 image becomes 148x296, then 49x98.
                            if (ww >= (pos_posx[1] - pos_posx[0] - 2))
                            {
                                hh = hh * (pos_posx[1] - pos_posx[0] - 2) / ww;
                                ww = (pos_posx[1] - pos_posx[0] - 2);
                            }
                            if (hh >= (h * 7))
                            {
                                ww = ww * (h * 7) / hh;
                                hh = (h * 7);
                            }
                            // Drawn 4 pixels inside the left border and 2 below the band top, at
                            // (14, 6).
                            e.Graphics.DrawImage(img, pos_posx[0] + 4, pos_posy + 2, ww, hh);
                            img.Dispose();
                        }
                        catch (Exception)
                        {
                        }
                    }

                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    // The title is drawn in 20-point bold, centered over 160–840 starting at y 33
                    // (4+14+15), in a box 42 pixels tall (three lines of h), so long titles wrap
                    // inside it.
                    e.Graphics.DrawString(headerInfo.Title, f_header3, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1], pos_posy + h + 15, pos_posx[4] - pos_posx[1], h * 3), sf);

                    // Item rows start right under the 100-pixel band, at y 104.
                    pos_posy += 100;
                    // The loop body can advance i a second time when two half-width records share
                    // a row. Records are therefore consumed in order, and the pairing depends on
                    // each record's neighbour.
                    for (int i = 0; i < headerInfo.CustomizedItemRecords.Count; i++)
                    {
                        int n = headerInfo.CustomizedItemRecords[i].NumberOfLines;
                        // A full-width record gets a single divider at 160. Its bold label is
                        // centered in the first column and its content spans from 164 to 840.
                        if (headerInfo.CustomizedItemRecords[i].FullWidthRow)
                        {
                            e.Graphics.DrawRectangle(p1, pos_posx[0], pos_posy, pos_posx[4] - pos_posx[0], n * h + 12); //header:: 12 is white space
                            e.Graphics.DrawLine(System.Drawing.Pens.Black, pos_posx[1], pos_posy, pos_posx[1], pos_posy + n * h + 12);

                            sf.Alignment = System.Drawing.StringAlignment.Center;
                            e.Graphics.DrawString(headerInfo.CustomizedItemRecords[i].Item, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[0], pos_posy + 6, pos_posx[1] - pos_posx[0], n * h + 12), sf);
                            sf.Alignment = System.Drawing.StringAlignment.Near;
                            e.Graphics.DrawString(headerInfo.CustomizedItemRecords[i].ItemContent, f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1] + 4, pos_posy + 6, pos_posx[4] - pos_posx[1] - 4, n * h + 12), sf);
                        }
                        else
                        {
                            // A half-width record shares a row only when the next record exists
                            // and is also half-width. Otherwise it sits alone in the left half,
                            // and the right-half dividers are still ruled.
                            if ((i + 1) < headerInfo.CustomizedItemRecords.Count)
                            {
                                if (!headerInfo.CustomizedItemRecords[i + 1].FullWidthRow)
                                {
                                    // A shared row takes the taller of the two records. For
                                    // example, line counts of 1 and 3 give n = 3 and a row 54
                                    // pixels tall.
                                    if (headerInfo.CustomizedItemRecords[i + 1].NumberOfLines > n)
                                    {
                                        n = headerInfo.CustomizedItemRecords[i + 1].NumberOfLines;
                                    }
                                    e.Graphics.DrawRectangle(p1, pos_posx[0], pos_posy, pos_posx[4] - pos_posx[0], n * h + 12); //header:: 12 is white space
                                    e.Graphics.DrawLine(System.Drawing.Pens.Black, pos_posx[1], pos_posy, pos_posx[1], pos_posy + n * h + 12);
                                    e.Graphics.DrawLine(System.Drawing.Pens.Black, pos_posx[2], pos_posy, pos_posx[2], pos_posy + n * h + 12);
                                    e.Graphics.DrawLine(System.Drawing.Pens.Black, pos_posx[3], pos_posy, pos_posx[3], pos_posy + n * h + 12);

                                    sf.Alignment = System.Drawing.StringAlignment.Center;
                                    // The left record's label and content fill 10–160 and 164–425.
                                    // The partner record uses the same pattern in 425–575 and
                                    // 579–840.
                                    e.Graphics.DrawString(headerInfo.CustomizedItemRecords[i].Item, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[0], pos_posy + 6, pos_posx[1] - pos_posx[0], n * h + 12), sf);
                                    sf.Alignment = System.Drawing.StringAlignment.Near;
                                    e.Graphics.DrawString(headerInfo.CustomizedItemRecords[i].ItemContent, f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1] + 4, pos_posy + 6, pos_posx[2] - pos_posx[1] - 4, n * h + 12), sf);

                                    sf.Alignment = System.Drawing.StringAlignment.Center;
                                    e.Graphics.DrawString(headerInfo.CustomizedItemRecords[i + 1].Item, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[2], pos_posy + 6, pos_posx[3] - pos_posx[2], n * h + 12), sf);
                                    sf.Alignment = System.Drawing.StringAlignment.Near;
                                    e.Graphics.DrawString(headerInfo.CustomizedItemRecords[i + 1].ItemContent, f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[3] + 4, pos_posy + 6, pos_posx[4] - pos_posx[3] - 4, n * h + 12), sf);
                                    // This skips the partner record already drawn on this row.
                                    // With the loop's own increment, i advances by two.
                                    i++;
                                }
                                else
                                {
                                    // The next record is full-width, so this one is drawn alone in
                                    // the left half and the full-width record starts the following
                                    // row.
                                    e.Graphics.DrawRectangle(p1, pos_posx[0], pos_posy, pos_posx[4] - pos_posx[0], n * h + 12); //header:: 12 is white space
                                    e.Graphics.DrawLine(System.Drawing.Pens.Black, pos_posx[1], pos_posy, pos_posx[1], pos_posy + n * h + 12);
                                    e.Graphics.DrawLine(System.Drawing.Pens.Black, pos_posx[2], pos_posy, pos_posx[2], pos_posy + n * h + 12);
                                    e.Graphics.DrawLine(System.Drawing.Pens.Black, pos_posx[3], pos_posy, pos_posx[3], pos_posy + n * h + 12);

                                    sf.Alignment = System.Drawing.StringAlignment.Center;
                                    e.Graphics.DrawString(headerInfo.CustomizedItemRecords[i].Item, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[0], pos_posy + 6, pos_posx[1] - pos_posx[0], n * h + 12), sf);
                                    sf.Alignment = System.Drawing.StringAlignment.Near;
                                    e.Graphics.DrawString(headerInfo.CustomizedItemRecords[i].ItemContent, f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1] + 4, pos_posy + 6, pos_posx[2] - pos_posx[1] - 4, n * h + 12), sf);
                                }
                            }
                            else
                            {
                                // The final record in the list is half-width with no partner, so
                                // it is drawn alone in the left half.
                                e.Graphics.DrawRectangle(p1, pos_posx[0], pos_posy, pos_posx[4] - pos_posx[0], n * h + 12); //header:: 12 is white space
                                e.Graphics.DrawLine(System.Drawing.Pens.Black, pos_posx[1], pos_posy, pos_posx[1], pos_posy + n * h + 12);
                                e.Graphics.DrawLine(System.Drawing.Pens.Black, pos_posx[2], pos_posy, pos_posx[2], pos_posy + n * h + 12);
                                e.Graphics.DrawLine(System.Drawing.Pens.Black, pos_posx[3], pos_posy, pos_posx[3], pos_posy + n * h + 12);

                                sf.Alignment = System.Drawing.StringAlignment.Center;
                                e.Graphics.DrawString(headerInfo.CustomizedItemRecords[i].Item, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[0], pos_posy + 6, pos_posx[1] - pos_posx[0], n * h + 12), sf);
                                sf.Alignment = System.Drawing.StringAlignment.Near;
                                e.Graphics.DrawString(headerInfo.CustomizedItemRecords[i].ItemContent, f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1] + 4, pos_posy + 6, pos_posx[2] - pos_posx[1] - 4, n * h + 12), sf);
                            }
                        }
                        // Moves down by the row just drawn. When two records were paired, n
                        // already holds the larger of their line counts.
                        pos_posy += (n * h + 12);
                    }
                    // A thick frame encloses the whole custom header, from y 4 to the last row's
                    // bottom. Two single-line full-width rows, for example, end at 104+26+26 =
                    // 156, giving a frame 152 tall and y_orign 166.
                    e.Graphics.DrawRectangle(p2, pos_posx[0], 4, pos_posx[4] - pos_posx[0], pos_posy - 4);
                    // Leaves a 10-pixel gap before the next block.
                    y_orign += (pos_posy + 10);
                }
                else //regular headers
                {
                    // The regular header's thick outer frame is 830 wide and 616 tall (y 4 to
                    // 620). Thin verticals split the columns. The posx[4] divider starts at
                    // posy[3] = 160, so columns 350–450 and 450–720 form one open area above it
                    // for the horizontal text drawn later.
                    e.Graphics.DrawRectangle(p2, posx[0], posy[0], posx[6] - posx[0], posy[10] - posy[0]); // vertical line on left and right
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[1], posy[0], posx[1], posy[10]); // vertical line 
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[2], posy[0], posx[2], posy[10]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[3], posy[0], posx[3], posy[10]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[4], posy[3], posx[4], posy[10]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[5], posy[0], posx[5], posy[10]);

                    // Extra divider at x 225 (200 + 50/2), splitting 200–250 into two 25-pixel
                    // lanes. The following horizontal rules all run from the left border to this
                    // divider, ruling the borehole and casing tables.
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[1] + (posx[2] - posx[1]) / 2, posy[0], posx[1] + (posx[2] - posx[1]) / 2, posy[10]);

                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[0], posy[2], posx[1] + (posx[2] - posx[1]) / 2, posy[2]);
                    // Rules at 160 and 180 bound the LOCATION heading band. The rules in 250–350
                    // and 350–450 separate the job-number and elevation areas.
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[3], posy[3], posx[5], posy[3]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[3], posy[4], posx[4], posy[4]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[0], posy[4], posx[1] + (posx[2] - posx[1]) / 2, posy[4]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[0], posy[5], posx[1] + (posx[2] - posx[1]) / 2, posy[5]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[0], posy[6], posx[1] + (posx[2] - posx[1]) / 2, posy[6]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[0], posy[7], posx[1] + (posx[2] - posx[1]) / 2, posy[7]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[0], posy[8], posx[1] + (posx[2] - posx[1]) / 2, posy[8]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[2], posy[7], posx[3], posy[7]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[3], posy[8], posx[4], posy[8]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[0], posy[9], posx[1] + (posx[2] - posx[1]) / 2, posy[9]);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[0], posy[10], posx[1] + (posx[2] - posx[1]) / 2, posy[10]);


                    Rectangle r1 = new Rectangle(10, 10, 130, 140);
                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    // The scale is written rotated along the right-hand strip near x 835, spanning
                    // from y 4. It uses the same position arguments as the log-type call below, so
                    // only the alignment (Center here, Far there) keeps the two strings apart.
                    switch (CurrentPlotInfo.YAxisType)
                    {
                        case 0:
                            DrawRotatedTextAt("1:" + scale.ToString("f0"), f_title2, System.Drawing.Brushes.Black, posx[6] - 5, posy[0], posy[10] - 5, 20, sf, e.Graphics);
                            break;
                        case 1:
                            DrawRotatedTextAt("1:" + scale.ToString("f0"), f_title2, System.Drawing.Brushes.Black, posx[6] - 5, posy[0], posy[10] - 5, 20, sf, e.Graphics);
                            break;
                        case 2:
                            if (scale == 1)
                            {
                                DrawRotatedTextAt("1:" + scale.ToString("f0") + " Hour", f_title2, System.Drawing.Brushes.Black, posx[6] - 5, posy[0], posy[10] - 5, 20, sf, e.Graphics);
                            }
                            else
                            {
                                DrawRotatedTextAt("1:" + scale.ToString("f1") + " Hours", f_title2, System.Drawing.Brushes.Black, posx[6] - 5, posy[0], posy[10] - 5, 20, sf, e.Graphics);
                            }
                            break;
                    }

                    // Far alignment places the log-type word at the far end of the same rotated
                    // span used by the scale.
                    sf.Alignment = System.Drawing.StringAlignment.Far;
                    switch (CurrentPlotInfo.YAxisType)
                    {
                        case 0:
                            DrawRotatedTextAt("MD Log", f_title2, System.Drawing.Brushes.Black, posx[6] - 5, posy[0], posy[10] - 5, 20, sf, e.Graphics);
                            break;
                        case 1:
                            DrawRotatedTextAt("TVD Log", f_title2, System.Drawing.Brushes.Black, posx[6] - 5, posy[0], posy[10] - 5, 20, sf, e.Graphics);
                            break;
                        case 2:
                            DrawRotatedTextAt("Time Log", f_title2, System.Drawing.Brushes.Black, posx[6] - 5, posy[0], posy[10] - 5, 20, sf, e.Graphics);
                            break;
                    }

                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    // The three service lines sit at x 810, 785 and 770. Each starts at y 314 (4 +
                    // 620/2) with a span of 310, covering the lower half of the right strip in
                    // italics.
                    DrawRotatedTextAt(headerInfo.Service1, f_title3, System.Drawing.Brushes.Black, posx[6] - 30, posy[0] + posy[10] / 2, posy[10] / 2, 20, sf, e.Graphics);
                    DrawRotatedTextAt(headerInfo.Service2, f_title3, System.Drawing.Brushes.Black, posx[6] - 55, posy[0] + posy[10] / 2, posy[10] / 2, 20, sf, e.Graphics);
                    DrawRotatedTextAt(headerInfo.Service3, f_title3, System.Drawing.Brushes.Black, posx[6] - 70, posy[0] + posy[10] / 2, posy[10] / 2, 20, sf, e.Graphics);

                    sf.Alignment = System.Drawing.StringAlignment.Near;
                    // The same five-character path check as the custom layout. Here the logo is
                    // rotated to match the rotated text and drawn near the top of the right strip.
                    if (CurrentProjectInfo.LogoImageFile.Length > 4)
                    {
                        try
                        {
                            // The bitmap built from the resource is replaced as soon as the file
                            // image loads. If opening or decoding the file throws, the catch skips
                            // drawing the logo entirely.
                            System.Drawing.Bitmap img = new System.Drawing.Bitmap(global::TORMENEX.Properties.Resources.ppslogo);
                            // The file is opened read-only with read sharing. The image is cloned
                            // inside the using blocks, so the bitmap drawn below is a copy taken
                            // before the stream and source bitmap are disposed.
                            using (System.IO.FileStream fs = new System.IO.FileStream(CurrentProjectInfo.LogoImageFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                            using (System.Drawing.Bitmap img2 = new Bitmap(fs))
                            {
                                img.Dispose();
                                img = (Bitmap)img2.Clone();
                                // Rotating 90 degrees swaps width and height, so the cap below
                                // applies to the rotated width.
                                img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                            }
                            int hh = img.Height;
                            int ww = img.Width;
                            // Width is capped at 99, with height scaled in proportion. A 300x100
                            // file becomes 100x300 once rotated, then 99x297.
                            if (ww > 99)
                            {
                                hh = (int)((double)hh * 99 / ww);
                                ww = 99;
                            }
                            // The logo is placed at x 738 (840-102) and y 14, just left of the
                            // scale strip.
                            e.Graphics.DrawImage(img, posx[6] - 102, posy[0] + 10, ww, hh); // <<header>> show logo in column 7, posx[6],  just before customer entered info
                            img.Dispose();
                        }
                        catch (System.Exception)
                        {
                        }
                    }

                    // Identification column: each label has a 100-pixel span and its bold value
                    // starts 100 pixels further along, from y 170. Successive pairs step 20 pixels
                    // left, from x 715 for Company down to 495 for DD.
                    DrawRotatedTextAt("Company", f_content, System.Drawing.Brushes.Black, posx[5] - 5, posy[3] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.Company, f_content2, System.Drawing.Brushes.Black, posx[5] - 5, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    DrawRotatedTextAt("Rig", f_content, System.Drawing.Brushes.Black, posx[5] - 5 - 20, posy[3] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.Rig, f_content2, System.Drawing.Brushes.Black, posx[5] - 5 - 20, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    DrawRotatedTextAt("Well", f_content, System.Drawing.Brushes.Black, posx[5] - 5 - 40, posy[3] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.Well, f_content2, System.Drawing.Brushes.Black, posx[5] - 5 - 40, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    DrawRotatedTextAt("Field", f_content, System.Drawing.Brushes.Black, posx[5] - 5 - 60, posy[3] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.Field, f_content2, System.Drawing.Brushes.Black, posx[5] - 5 - 60, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    DrawRotatedTextAt("County/Parish", f_content, System.Drawing.Brushes.Black, posx[5] - 5 - 80, posy[3] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.County, f_content2, System.Drawing.Brushes.Black, posx[5] - 5 - 80, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    DrawRotatedTextAt("State/Province", f_content, System.Drawing.Brushes.Black, posx[5] - 5 - 100, posy[3] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.State, f_content2, System.Drawing.Brushes.Black, posx[5] - 5 - 100, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    DrawRotatedTextAt("Country", f_content, System.Drawing.Brushes.Black, posx[5] - 5 - 120, posy[3] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.Country, f_content2, System.Drawing.Brushes.Black, posx[5] - 5 - 120, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    DrawRotatedTextAt("Well ID", f_content, System.Drawing.Brushes.Black, posx[5] - 5 - 140, posy[3] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.WellID, f_content2, System.Drawing.Brushes.Black, posx[5] - 5 - 140, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    // Representative is the only label here given a 120-pixel span, but its value
                    // still starts at the same +100 offset as the others.
                    DrawRotatedTextAt("Representative", f_content, System.Drawing.Brushes.Black, posx[5] - 5 - 160, posy[3] + 10, 120, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.Representative, f_content2, System.Drawing.Brushes.Black, posx[5] - 5 - 160, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    DrawRotatedTextAt("Recorded by", f_content, System.Drawing.Brushes.Black, posx[5] - 5 - 180, posy[3] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.Recorder, f_content2, System.Drawing.Brushes.Black, posx[5] - 5 - 180, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    DrawRotatedTextAt("Geologist", f_content, System.Drawing.Brushes.Black, posx[5] - 5 - 200, posy[3] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.Geologist, f_content2, System.Drawing.Brushes.Black, posx[5] - 5 - 200, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    DrawRotatedTextAt("DD", f_content, System.Drawing.Brushes.Black, posx[5] - 5 - 220, posy[3] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.DirectionalDriller, f_content2, System.Drawing.Brushes.Black, posx[5] - 5 - 220, posy[3] + 10 + 100, 300, 20, sf, e.Graphics);

                    // Location lines in the 350–450 column are at x 445, 425, 405 and 385,
                    // starting at y 190. The two lines without labels use a 250 span and a
                    // thickness of 40.
                    DrawRotatedTextAt("Latitude", f_header, System.Drawing.Brushes.Black, posx[4] - 5 - 0, posy[4] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.Latitude, f_header2, System.Drawing.Brushes.Black, posx[4] - 5, posy[4] + 10 + 100, 200, 20, sf, e.Graphics);

                    DrawRotatedTextAt("Longitude", f_header, System.Drawing.Brushes.Black, posx[4] - 5 - 20, posy[4] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.Longitude, f_header2, System.Drawing.Brushes.Black, posx[4] - 5 - 20, posy[4] + 10 + 100, 200, 20, sf, e.Graphics);

                    DrawRotatedTextAt(headerInfo.WellLocation, f_header, System.Drawing.Brushes.Black, posx[4] - 5 - 40, posy[4] + 10, 250, 40, sf, e.Graphics);

                    DrawRotatedTextAt(headerInfo.State + " " + headerInfo.Country, f_header, System.Drawing.Brushes.Black, posx[4] - 5 - 60, posy[4] + 10, 250, 40, sf, e.Graphics);

                    // Elevations sit lower in the same column, from y 470 (posy[8]+10), with
                    // values offset 80 rather than 100.
                    DrawRotatedTextAt("Elev. KB", f_header, System.Drawing.Brushes.Black, posx[4] - 5 - 0, posy[8] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.KB, f_header2, System.Drawing.Brushes.Black, posx[4] - 5 - 0, posy[8] + 10 + 80, 100, 20, sf, e.Graphics);

                    DrawRotatedTextAt("DF", f_header, System.Drawing.Brushes.Black, posx[4] - 5 - 20, posy[8] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.DF, f_header2, System.Drawing.Brushes.Black, posx[4] - 5 - 20, posy[8] + 10 + 80, 100, 20, sf, e.Graphics);

                    DrawRotatedTextAt("GL/WD", f_header, System.Drawing.Brushes.Black, posx[4] - 5 - 40, posy[8] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.GL, f_header2, System.Drawing.Brushes.Black, posx[4] - 5 - 40, posy[8] + 10 + 80, 100, 20, sf, e.Graphics);

                    // The job-data column between 250 and 350 steps 19 pixels left from x 347.
                    // Each line holds up to two label/value pairs, placed at offsets 0, 100, 200
                    // and 270 from y 14.
                    DrawRotatedTextAt("Depth Logged", f_header, System.Drawing.Brushes.Black, posx[3] - 3 - 0, posy[0] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.DepthStart, f_header2, System.Drawing.Brushes.Black, posx[3] - 3 - 0, posy[0] + 10 + 100, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt("to", f_header, System.Drawing.Brushes.Black, posx[3] - 3 - 0, posy[0] + 10 + 200, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.DepthEnd, f_header2, System.Drawing.Brushes.Black, posx[3] - 3 - 0, posy[0] + 10 + 270, 100, 20, sf, e.Graphics);

                    DrawRotatedTextAt("Date Logged", f_header, System.Drawing.Brushes.Black, posx[3] - 3 - 19, posy[0] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.DateStart, f_header2, System.Drawing.Brushes.Black, posx[3] - 3 - 19, posy[0] + 10 + 100, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt("to", f_header, System.Drawing.Brushes.Black, posx[3] - 3 - 19, posy[0] + 10 + 200, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.DateEnd, f_header2, System.Drawing.Brushes.Black, posx[3] - 3 - 19, posy[0] + 10 + 270, 100, 20, sf, e.Graphics);

                    DrawRotatedTextAt("Total Depth MD", f_header, System.Drawing.Brushes.Black, posx[3] - 3 - 38, posy[0] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.TotalMD, f_header2, System.Drawing.Brushes.Black, posx[3] - 3 - 38, posy[0] + 10 + 100, 100, 20, sf, e.Graphics);

                    DrawRotatedTextAt("TVD", f_header, System.Drawing.Brushes.Black, posx[3] - 3 - 38, posy[0] + 10 + 200, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.TotalTVD, f_header2, System.Drawing.Brushes.Black, posx[3] - 3 - 38, posy[0] + 10 + 270, 100, 20, sf, e.Graphics);

                    // The trailing ": " in these labels is followed by a value that also starts
                    // with ": ", so the printed text shows two colons.
                    DrawRotatedTextAt("Spud Date: ", f_header, System.Drawing.Brushes.Black, posx[3] - 3 - 57, posy[0] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.SpudDate, f_header2, System.Drawing.Brushes.Black, posx[3] - 3 - 57, posy[0] + 10 + 100, 200, 20, sf, e.Graphics);

                    DrawRotatedTextAt("Fluid Type: ", f_header, System.Drawing.Brushes.Black, posx[3] - 3 - 76, posy[0] + 10, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.FluidType, f_header2, System.Drawing.Brushes.Black, posx[3] - 3 - 76, posy[0] + 10 + 100, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt("Viscosity: ", f_header, System.Drawing.Brushes.Black, posx[3] - 3 - 76, posy[0] + 10 + 200, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(": " + headerInfo.Viscosity, f_header2, System.Drawing.Brushes.Black, posx[3] - 3 - 76, posy[0] + 10 + 270, 100, 20, sf, e.Graphics);

                    // The job number label is at x 290 and its value at x 270, both starting at y
                    // 430, below the rule at 390.
                    DrawRotatedTextAt("Job Number: ", f_header, System.Drawing.Brushes.Black, posx[3] - 5 - 55, posy[7] + 40, 100, 20, sf, e.Graphics);
                    DrawRotatedTextAt(headerInfo.JobNumber, f_header2, System.Drawing.Brushes.Black, posx[3] - 5 - 75, posy[7] + 40, 200, 20, sf, e.Graphics);


                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    // FINAL PRINT badge: a light-gray 25x150 box at (310, 430), outlined, with the
                    // text drawn rotated afterwards. The text must come after the fill, or the
                    // fill would hide it.
                    e.Graphics.FillRectangle(System.Drawing.Brushes.LightGray, posx[3] - 5 - 35 - 0, posy[7] + 40, 25, 150);
                    e.Graphics.DrawRectangle(p1, posx[3] - 5 - 35 - 0, posy[7] + 40, 25, 150);
                    DrawRotatedTextAt("FINAL PRINT", f_title2, System.Drawing.Brushes.Black, posx[3] - 5 - 15 - 0, posy[7] + 40, 150, 20, sf, e.Graphics);

                    // Section titles for the borehole and casing tables run along x 245, just left
                    // of the 250 divider. The row names follow at x 222, each spanning the rows
                    // ruled above: Run 4–110, Bit 110–180, From 180–250, To 250–320, Size 320–390,
                    // Weight 390–460, From 460–540, To 540–620.
                    DrawRotatedTextAt("Borehole Record", f_label, System.Drawing.Brushes.Black, posx[2] - 5, posy[0], posy[6] - posy[0], 20, sf, e.Graphics);
                    DrawRotatedTextAt("Casing Record", f_label, System.Drawing.Brushes.Black, posx[2] - 5, posy[6], posy[10] - posy[6], 20, sf, e.Graphics);
                    DrawRotatedTextAt("Run Number", f_label, System.Drawing.Brushes.Black, posx[2] - 8 - 20, posy[0], posy[2] - posy[0], 20, sf, e.Graphics);
                    DrawRotatedTextAt("Bit", f_label, System.Drawing.Brushes.Black, posx[2] - 8 - 20, posy[2], posy[4] - posy[2], 20, sf, e.Graphics);
                    DrawRotatedTextAt("From", f_label, System.Drawing.Brushes.Black, posx[2] - 8 - 20, posy[4], posy[5] - posy[4], 20, sf, e.Graphics);
                    DrawRotatedTextAt("To", f_label, System.Drawing.Brushes.Black, posx[2] - 8 - 20, posy[5], posy[5] - posy[4], 20, sf, e.Graphics);
                    DrawRotatedTextAt("Size", f_label, System.Drawing.Brushes.Black, posx[2] - 8 - 20, posy[6], posy[7] - posy[6], 20, sf, e.Graphics);
                    DrawRotatedTextAt("Weight", f_label, System.Drawing.Brushes.Black, posx[2] - 8 - 20, posy[7], posy[8] - posy[7], 20, sf, e.Graphics);
                    DrawRotatedTextAt("From", f_label, System.Drawing.Brushes.Black, posx[2] - 8 - 20, posy[8], posy[9] - posy[8], 20, sf, e.Graphics);
                    DrawRotatedTextAt("To", f_label, System.Drawing.Brushes.Black, posx[2] - 8 - 20, posy[9], posy[10] - posy[9], 20, sf, e.Graphics);

                    // Each borehole record takes its own column at x = 195 − 20·i, so record 0 is
                    // at 195 and record 1 at 175, in the rows named above. Casing records step the
                    // same way, so the nth borehole and nth casing record share a column.
                    for (int i = 0; i < headerInfo.BoreholeRecords.Count; i++)
                    {
                        BoreholeRecord b = headerInfo.BoreholeRecords[i];
                        DrawRotatedTextAt(b.Run, f_label, System.Drawing.Brushes.Black, posx[1] - 5 - 20 * i, posy[0], posy[2] - posy[0], 20, sf, e.Graphics);
                        DrawRotatedTextAt(b.BitSize, f_label, System.Drawing.Brushes.Black, posx[1] - 5 - 20 * i, posy[2], posy[4] - posy[2], 20, sf, e.Graphics);
                        DrawRotatedTextAt(b.From, f_label, System.Drawing.Brushes.Black, posx[1] - 5 - 20 * i, posy[4], posy[5] - posy[4], 20, sf, e.Graphics);
                        DrawRotatedTextAt(b.To, f_label, System.Drawing.Brushes.Black, posx[1] - 5 - 20 * i, posy[5], posy[6] - posy[5], 20, sf, e.Graphics);
                    }
                    for (int i = 0; i < headerInfo.CasingRecords.Count; i++)
                    {
                        CasingRecord c = headerInfo.CasingRecords[i];
                        DrawRotatedTextAt(c.Size, f_label, System.Drawing.Brushes.Black, posx[1] - 5 - 20 * i, posy[6], posy[7] - posy[6], 20, sf, e.Graphics);
                        DrawRotatedTextAt(c.Weight, f_label, System.Drawing.Brushes.Black, posx[1] - 5 - 20 * i, posy[7], posy[8] - posy[7], 20, sf, e.Graphics);
                        DrawRotatedTextAt(c.From, f_label, System.Drawing.Brushes.Black, posx[1] - 5 - 20 * i, posy[8], posy[9] - posy[8], 20, sf, e.Graphics);
                        DrawRotatedTextAt(c.To, f_label, System.Drawing.Brushes.Black, posx[1] - 5 - 20 * i, posy[9], posy[10] - posy[9], 20, sf, e.Graphics);
                    }

                    // Unrotated text in the open upper part of the 350–720 area. Labels are 65
                    // wide at x 355 and values start at x 420, with rows every 20 pixels from y
                    // 14. Latitude and Longitude both sit beside Location, at y 54 and 74.
                    sf.Alignment = System.Drawing.StringAlignment.Near;
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    e.Graphics.DrawString("Country", f_label, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5, posy[0] + 10, 65, 20), sf);
                    e.Graphics.DrawString(": " + headerInfo.Country, f_label2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5 + 65, posy[0] + 10, 300, 20), sf);
                    e.Graphics.DrawString("Field", f_label, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5, posy[0] + 10 + 20, 65, 20), sf);
                    e.Graphics.DrawString(": " + headerInfo.Field, f_label2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5 + 65, posy[0] + 10 + 20, 300, 20), sf);
                    e.Graphics.DrawString("Location", f_label, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5, posy[0] + 10 + 40, 65, 20), sf);
                    e.Graphics.DrawString(": " + headerInfo.Latitude, f_label2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5 + 65, posy[0] + 10 + 40, 300, 40), sf);
                    e.Graphics.DrawString(": " + headerInfo.Longitude, f_label2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5 + 65, posy[0] + 10 + 60, 300, 40), sf);

                    e.Graphics.DrawString("Well", f_label, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5, posy[0] + 10 + 80, 65, 20), sf);
                    e.Graphics.DrawString(": " + headerInfo.Well, f_label2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5 + 65, posy[0] + 10 + 80, 300, 20), sf);
                    e.Graphics.DrawString("Company", f_label, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5, posy[0] + 10 + 100, 65, 20), sf);
                    e.Graphics.DrawString(": " + headerInfo.Company, f_label2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5 + 65, posy[0] + 10 + 100, 300, 20), sf);
                    e.Graphics.DrawString("Rig", f_label, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5, posy[0] + 10 + 120, 65, 20), sf);
                    e.Graphics.DrawString(": " + headerInfo.Rig, f_label2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5 + 65, posy[0] + 10 + 120, 300, 20), sf);

                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    // The LOCATION heading is centered in 355–455, inside the band between the
                    // rules at 160 and 180.
                    e.Graphics.DrawString("LOCATION", f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[3] + 5, posy[3], 100, 20), sf);

                    y_orign = posy[10] + 1;
                    // The disclaimer and comments box is 830 by 440, from y 620 to 1060. A thin
                    // rule at 640 sits under the Disclaimer heading, a thick one at 720 divides
                    // the two parts, and a thin one at 740 sits under the Comments heading.
                    e.Graphics.DrawRectangle(p2, posx[0], posy[10], posx[6] - posx[0], posy[14] - posy[10]);
                    e.Graphics.DrawString("Disclaimer", f_label2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[0] + 5, posy[10] + 5, 65, 20), sf);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[0], posy[11], posx[6], posy[11]); //middle
                    // The disclaimer body is drawn centered, because Alignment is still Center
                    // from the LOCATION heading. It is clipped to the 80-pixel space between 640
                    // and 720.
                    e.Graphics.DrawString(headerInfo.Disclaimer, f_label, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[0] + 5, posy[11] + 5, posx[6] - posx[0] - 5, posy[12] - posy[11]), sf);

                    e.Graphics.DrawLine(p2, posx[0], posy[12], posx[6], posy[12]); //middle
                    e.Graphics.DrawString("Comments", f_label2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[0] + 5, posy[12] + 5, 65, 20), sf);
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, posx[0], posy[13], posx[6], posy[13]); //middle
                    // Switching to Near left-justifies the comments, which get the tall area from
                    // 740 to 1060.
                    sf.Alignment = System.Drawing.StringAlignment.Near;
                    e.Graphics.DrawString(headerInfo.Comments, f_label, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[0] + 5, posy[13] + 5, posx[6] - posx[0] - 5, posy[14] - posy[13]), sf);

                    // The next block begins 30 pixels below the box, at y 1090.
                    y_orign = posy[14] + 30;
                }

                #region bhaa
                // BHA block: a title at y_orign+5, a gray header row at y_orign+30, and a fixed
                // 920-pixel frame. Columns are Sensor 10–150, Offset 150–270, Schematic 270–400
                // and Description 400–840.
                if (headerInfo.BHAVisible)
                {
                    int[] pos_posx = new int[] { 10, 150, 270, 400, 840 };
                    //                           0   1    2    3    4  
                    e.Graphics.FillRectangle(System.Drawing.Brushes.LightGray, posx[0], y_orign + 30, pos_posx[4] - pos_posx[0], 20);
                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString("BHA ", f_title2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[0], y_orign + 5, posx[6] - posx[0], 25), sf);

                    e.Graphics.DrawRectangle(p2, pos_posx[0], y_orign + 30, pos_posx[4] - pos_posx[0], 920);
                    e.Graphics.DrawLine(p1, pos_posx[1], y_orign + 30, pos_posx[1], y_orign + 30 + 920);
                    e.Graphics.DrawLine(p1, pos_posx[2], y_orign + 30, pos_posx[2], y_orign + 30 + 920);
                    e.Graphics.DrawLine(p1, pos_posx[3], y_orign + 30, pos_posx[3], y_orign + 30 + 920);
                    e.Graphics.DrawLine(p1, pos_posx[0], y_orign + 30 + 20, pos_posx[4], y_orign + 30 + 20);

                    // Column headings are centered in 130-pixel boxes; Description gets 440
                    // pixels, reaching the right border.
                    e.Graphics.DrawString("Sensor", f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[0], y_orign + 32, 130, 20), sf);
                    e.Graphics.DrawString("Offset", f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1], y_orign + 32, 130, 20), sf);
                    e.Graphics.DrawString("Schematic", f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[2], y_orign + 32, 130, 20), sf);
                    e.Graphics.DrawString("Description", f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[3], y_orign + 32, 440, 20), sf);

                    // First pass over the tool string: sums each tool's parsed length and the
                    // native pixel height of its image. These totals become the scale for the
                    // drawing pass. Tools with an empty ToolLength add nothing, and an exception
                    // for a tool leaves it out of both sums.
                    float totallength = 0;
                    float totalheight = 0;

                    for (int i = 0; i < headerInfo.ToolString.Count; i++)
                    {
                        ToolInfo t = GetToolFromList(headerInfo.ToolString[i].ToolType);
                        try
                        {
                            if (t.ToolLength.Length > 0)
                            {
                                totallength += GetValueFromString(t.ToolLength);
                                Image img;
                                // The built-in image is chosen by exact tool name. Any other name
                                // falls back to ImageFileLocation, and a tool with neither is
                                // skipped by continue, which in C# moves the enclosing for loop to
                                // its next tool.
                                switch (t.Name)
                                {
                                    case "LWD":
                                        img = new Bitmap(global::TORMENEX.Properties.Resources.lwd);
                                        break;
                                    case "MWD":
                                        img = new Bitmap(global::TORMENEX.Properties.Resources.mwd);
                                        break;
                                    case "VELLABEX71-PT":
                                        img = new Bitmap(global::TORMENEX.Properties.Resources.vellabex71_5_1);
                                        break;
                                    case "VELLABEX71-PTC":
                                        img = new Bitmap(global::TORMENEX.Properties.Resources.vellabex71_5);
                                        break;
                                    case "VELLABEX71-Elite":
                                        img = new Bitmap(global::TORMENEX.Properties.Resources.vellabex71_3);
                                        break;
                                    case "VELLABEX71-GC":
                                        img = new Bitmap(global::TORMENEX.Properties.Resources.vellabex71_4);
                                        break;
                                    case "2.125\"OD Spinner":
                                        img = new Bitmap(global::TORMENEX.Properties.Resources.spinner_212);
                                        break;
                                    case "1.69\"OD Spinner":
                                        img = new Bitmap(global::TORMENEX.Properties.Resources.spinner_169);
                                        break;
                                    case "Bow Spring Centralizer":
                                        img = new Bitmap(global::TORMENEX.Properties.Resources.centrolizer);
                                        break;
                                    case "Bullnose":
                                        img = new Bitmap(global::TORMENEX.Properties.Resources.bullnose);
                                        break;
                                    case "Crossover":
                                        img = new Bitmap(global::TORMENEX.Properties.Resources.crossover);
                                        break;
                                    default:
                                        if (t.ToolLength.Length > 0 && t.ImageFileLocation.Length > 3)
                                        {
                                            img = new Bitmap(t.ImageFileLocation);
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                        break;
                                }
                                totalheight += (img.Height);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // A combined native height over 680 is replaced by 880. Anything up to 680 is
                    // kept as is, so 500 stays 500 while 700 becomes 880. The stack starts at
                    // y_orign+60 and the frame ends at y_orign+950, which leaves room for 890
                    // pixels.
                    if (totalheight > 680)
                    {
                        totalheight = 880;
                    }
                    // The drawing pass starts just below the column-header row.
                    int y = y_orign + 40 + 20;
                    for (int i = 0; i < headerInfo.ToolString.Count; i++)
                    {
                        ToolInfo t = GetToolFromList(headerInfo.ToolString[i].ToolType);
                        try
                        {
                            System.Drawing.Bitmap img;
                            // f is this tool's length, and its drawn height is
                            // totalheight*f/totallength. For example, tools 10 and 30 long with
                            // totalheight 400 are drawn 100 and 300 pixels tall.
                            float f = GetValueFromString(t.ToolLength);
                            switch (t.Name)
                            {
                                case "LWD":
                                    img = new Bitmap(global::TORMENEX.Properties.Resources.lwd);
                                    break;
                                case "MWD":
                                    img = new Bitmap(global::TORMENEX.Properties.Resources.mwd);
                                    break;
                                case "VELLABEX71-PT":
                                    img = new Bitmap(global::TORMENEX.Properties.Resources.vellabex71_5_1);
                                    break;
                                case "VELLABEX71-PTC":
                                    img = new Bitmap(global::TORMENEX.Properties.Resources.vellabex71_5);
                                    break;
                                case "VELLABEX71-Elite":
                                    img = new Bitmap(global::TORMENEX.Properties.Resources.vellabex71_3);
                                    break;
                                case "VELLABEX71-GC":
                                    img = new Bitmap(global::TORMENEX.Properties.Resources.vellabex71_4);
                                    break;
                                case "2.125\"OD Spinner":
                                    img = new Bitmap(global::TORMENEX.Properties.Resources.spinner_212);
                                    break;
                                case "1.69\"OD Spinner":
                                    img = new Bitmap(global::TORMENEX.Properties.Resources.spinner_169);
                                    break;
                                case "Bow Spring Centralizer":
                                    img = new Bitmap(global::TORMENEX.Properties.Resources.centrolizer);
                                    break;
                                case "Bullnose":
                                    img = new Bitmap(global::TORMENEX.Properties.Resources.bullnose);
                                    break;
                                case "Crossover":
                                    img = new Bitmap(global::TORMENEX.Properties.Resources.crossover);
                                    break;
                                default:
                                    if (t.ToolLength.Length > 0 && t.ImageFileLocation.Length > 3)
                                    {
                                        img = new Bitmap(t.ImageFileLocation);
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                    break;
                            }
                            // Width keeps the image's aspect ratio at the drawn height. A 40x200
                            // image drawn 100 tall becomes 20 wide, centered in 270–400 at x
                            // (270+400−20)/2 = 325.
                            int ww = (int)(img.Width * totalheight * f / totallength / img.Height);
                            e.Graphics.DrawImage(img, ((pos_posx[2] + pos_posx[3] - ww) / 2), y, ww, (int)(totalheight * f / totallength));
                            sf.Alignment = System.Drawing.StringAlignment.Center;
                            // Sensor labels are placed by offset measured up from the tool's
                            // bottom: y + height·(1 − offset/f). For a tool drawn 100 tall and 10
                            // long, a sensor at offset 2 lands at y+80. The sensor's name and its
                            // raw offset text go in the first two columns.
                            for (int j = 0; j < t.Sensors.Count; j++)
                            {
                                float offset = 0;
                                offset = GetValueFromString(t.Sensors[j].Offset);
                                e.Graphics.DrawString(t.Sensors[j].Name, f_label, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[0], y + (int)(totalheight * f / totallength - totalheight * f / totallength * (offset / f)), 130, 20), sf);
                                e.Graphics.DrawString(t.Sensors[j].Offset, f_label, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1], y + (int)(totalheight * f / totallength - totalheight * f / totallength * (offset / f)), 130, 20), sf);
                            }
                            sf.Alignment = System.Drawing.StringAlignment.Near;
                            // The name is printed only if the tool is at least 14 pixels tall, and
                            // the length/OD line only if it is at least 28. Short tools therefore
                            // get no text overlapping the next tool.
                            if (totalheight * f / totallength >= 14)
                            {
                                e.Graphics.DrawString(t.Name, f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[3] + 10, y, pos_posx[4] - pos_posx[3] - 20, 14), sf);
                            }
                            if (totalheight * f / totallength >= 28)
                            {
                                e.Graphics.DrawString("Tool Length: " + t.ToolLength + "   Tool OD: " + t.ToolOD, f_header, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[3] + 10, y + 14, pos_posx[4] - pos_posx[3] - 20, 14), sf);
                            }
                            // The next tool stacks directly below. An exception for a tool leaves
                            // y unchanged, so the following tool takes its place.
                            y += (int)(totalheight * f / totallength);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The BHA block always consumes 980 pixels, whatever the number of tools: the
                    // frame ends at y_orign+950, and the last 30 pixels form a gap.
                    y_orign += (30 + 950);
                }
                #endregion

                // Job-event table columns: Date 10–100, Time 100–190, Event 190–620, Remarks
                // 620–840.
                if (headerInfo.JobEventsVisible)
                {
                    int[] pos_posx = new int[] { 10, 100, 190, 620, 840 };
                    //                           0   1    2    3    4  
                    e.Graphics.FillRectangle(System.Drawing.Brushes.LightGray, posx[0], y_orign + 30, pos_posx[4] - pos_posx[0], 20);
                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString("Logging and Job Event", f_title2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[0], y_orign + 5, posx[6] - posx[0], 25), sf);
                    e.Graphics.DrawString("Date", f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[0], y_orign + 32, pos_posx[1] - pos_posx[0], 20), sf);
                    e.Graphics.DrawString("Time", f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1], y_orign + 32, pos_posx[2] - pos_posx[1], 20), sf);
                    e.Graphics.DrawString("Event", f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[2], y_orign + 32, pos_posx[3] - pos_posx[2], 20), sf);
                    e.Graphics.DrawString("Remarks", f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[3], y_orign + 32, pos_posx[4] - pos_posx[3], 20), sf);

                    // d is the running table height: 20 for the header row plus 25 per event. Each
                    // event's thin rule is drawn at y_orign+30+d after d grows, marking that row's
                    // bottom. With three events, d ends at 95.
                    int d = 20;
                    for (int i = 0; i < headerInfo.JobEvents.Count; i++)
                    {
                        e.Graphics.DrawString(headerInfo.JobEvents[i].Date, f_header, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[0], y_orign + 32 + d, pos_posx[1] - pos_posx[0], 20), sf);
                        e.Graphics.DrawString(headerInfo.JobEvents[i].Time, f_header, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[1], y_orign + 32 + d, pos_posx[2] - pos_posx[1], 20), sf);
                        e.Graphics.DrawString(headerInfo.JobEvents[i].Event, f_header, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[2], y_orign + 32 + d, pos_posx[3] - pos_posx[2], 20), sf);
                        e.Graphics.DrawString(headerInfo.JobEvents[i].Remarks, f_header, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(pos_posx[3], y_orign + 32 + d, pos_posx[4] - pos_posx[3], 20), sf);
                        d += 25;
                        e.Graphics.DrawLine(p1, pos_posx[0], y_orign + 32 + d - 2, pos_posx[4], y_orign + 32 + d - 2);
                    }

                    // The frame and column dividers are drawn after the loop because their height,
                    // d, is only known then.
                    e.Graphics.DrawRectangle(p2, pos_posx[0], y_orign + 30, pos_posx[4] - pos_posx[0], d);
                    e.Graphics.DrawLine(p1, pos_posx[0], y_orign + 30 + 20, pos_posx[4], y_orign + 30 + 20);
                    e.Graphics.DrawLine(p1, pos_posx[1], y_orign + 30, pos_posx[1], y_orign + 30 + d);
                    e.Graphics.DrawLine(p1, pos_posx[2], y_orign + 30, pos_posx[2], y_orign + 30 + d);
                    e.Graphics.DrawLine(p1, pos_posx[3], y_orign + 30, pos_posx[3], y_orign + 30 + d);

                    // Three events, for example, advance y_orign by 95+60 = 155.
                    y_orign += (d + 60);
                }
            }

            #region signature
            // The caption is drawn centered across 830 pixels even when the header is hidden, and
            // 90 pixels are reserved for it.
            sf.Alignment = System.Drawing.StringAlignment.Center;
            e.Graphics.DrawString("... Plot ...", f_title3, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[0], y_orign + 27, 830, 25), sf);
            y_orign += 90;
            #endregion

            //signature: 90
            if (headerInfo.HeaderVisible && headerInfo.BackPageVisible)
            {
                // Back-page summary: a frame 830 by 285 drawn only when both the header and back
                // page are enabled. hh is an added vertical offset and is 0 here.
                int hh = 0;
                Pen p = new Pen(Color.Black);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                e.Graphics.DrawRectangle(p2, posx[0], y_orign + hh, posx[6] - posx[0], 285);
                sf.Alignment = System.Drawing.StringAlignment.Center;
                int hhh = 120;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                e.Graphics.DrawString(" ", f_header3, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[0], y_orign + hh + 25, posx[1] - posx[0], 40), sf);
                // This logo is not rotated and is capped at 99 pixels high, keeping its aspect
                // ratio. A 200x300 image becomes 66x99, drawn at (35, y_orign+60).
                if (CurrentProjectInfo.LogoImageFile.Length > 4)
                {
                    try
                    {
                        // The resource bitmap is replaced by a copy of the file image. If the file
                        // cannot be opened or decoded, the catch skips the logo.
                        System.Drawing.Bitmap img = new System.Drawing.Bitmap(global::TORMENEX.Properties.Resources.ppslogo);
                        using (System.IO.FileStream fs = new System.IO.FileStream(CurrentProjectInfo.LogoImageFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                        {
                            Bitmap img2 = new Bitmap(fs);
                            img = (Bitmap)img2.Clone();
                        }
                        int hh2 = img.Height;
                        int ww = img.Width;
                        if (hh2 > 99)
                        {
                            ww = (int)((double)ww * 99 / hh2);
                            hh2 = 99;
                        }
                        e.Graphics.DrawImage(img, posx[0] + 25, y_orign + hh + 60, ww, hh2);
                    }
                    catch (Exception)
                    {
                    }
                }
                sf.Alignment = System.Drawing.StringAlignment.Near;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // Labels are 120 wide at x 205 and values start at x 325, with rows every 20
                // pixels from y_orign+15 to y_orign+255.
                e.Graphics.DrawString("Company", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 15, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.Company, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 15, 400, 20), sf);
                e.Graphics.DrawString("Rig", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 35, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.Rig, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 35, 400, 20), sf);
                e.Graphics.DrawString("Well", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 55, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.Well, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 55, 400, 20), sf);
                e.Graphics.DrawString("Field", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 75, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.Field, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 75, 400, 20), sf);
                e.Graphics.DrawString("County/Parish", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 95, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.County, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 95, 400, 20), sf);
                e.Graphics.DrawString("State/Province", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 115, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.State, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 115, 400, 20), sf);
                e.Graphics.DrawString("Country", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 135, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.Country, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 135, 400, 20), sf);
                e.Graphics.DrawString("Well ID", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 155, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.WellID, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 155, 400, 20), sf);
                e.Graphics.DrawString("Representative", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 175, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.Representative, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 175, 400, 20), sf);
                e.Graphics.DrawString("Recorded by", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 195, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.Recorder, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 195, 400, 20), sf);
                e.Graphics.DrawString("Geologist", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 215, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.Geologist, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 215, 400, 20), sf);
                e.Graphics.DrawString("Directional Driller", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 235, hhh, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.DirectionalDriller, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 235, 400, 20), sf);
                e.Graphics.DrawString("Job Number", f_content, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5, y_orign + hh + 255, hhh, 20), sf);
                // The Job Number row prints CurrentProjectInfo.ProjectName, not
                // headerInfo.JobNumber.
                e.Graphics.DrawString(": " + CurrentProjectInfo.ProjectName, f_content2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[1] + 5 + hhh, y_orign + hh + 255, 400, 20), sf);
                // The elevation box is 198 by 68 at x 640, starting at y_orign+215, with rows at
                // +220, +240 and +260 inside it.
                e.Graphics.DrawRectangle(p1, posx[6] - 200, y_orign + hh + 215, 198, 68);

                e.Graphics.DrawString("Elev. KB", f_header, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[6] - 200 + 5, y_orign + hh + 200 + 20, 100, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.KB, f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[6] - 200 + 105, y_orign + hh + 200 + 20, 100, 20), sf);
                e.Graphics.DrawString("DF", f_header, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[6] - 200 + 5, y_orign + hh + 200 + 40, 100, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.DF, f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[6] - 200 + 105, y_orign + hh + 200 + 40, 100, 20), sf);
                e.Graphics.DrawString("GL/WD", f_header, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[6] - 200 + 5, y_orign + hh + 200 + 60, 100, 20), sf);
                e.Graphics.DrawString(": " + headerInfo.GL, f_header2, System.Drawing.Brushes.Black, new System.Drawing.Rectangle(posx[6] - 200 + 105, y_orign + hh + 200 + 60, 100, 20), sf);

                // The back page adds its 285-pixel frame height to y_orign.
                y_orign += (285 + hh);
            }
            // Releases every font, pen and the StringFormat created at the top of this method.
            f_label.Dispose(); f_label2.Dispose(); f_header.Dispose(); f_header2.Dispose(); f_content.Dispose();
            f_content2.Dispose(); f_title.Dispose(); f_title2.Dispose(); f_title3.Dispose(); f_header3.Dispose();
            p1.Dispose(); p2.Dispose(); sf.Dispose();
            // The final bottom edge is stored for the rest of the form. With the regular header,
            // the BHA block, three events and the back page, it is 1090+980+155+90+285 = 2600.
            // With the header hidden, it is just 90.
            headerpaintheight = y_orign;
        }
    }

}
