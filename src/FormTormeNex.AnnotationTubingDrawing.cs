/*
 * Draws two overlays onto a depth or time log plot: text annotations with optional arrows and
 * repeats, and tubing intervals shown as dotted red bars with depth labels. Both methods turn a
 * record's depth (or time) into a page y coordinate with the same linear formula. The
 * previeworfinal argument picks either the preview or the final set of scale and page fields. The
 * methods share only those form fields and their record lists, so each can be called on its own
 * with the same Graphics. Annotation boxes are filled white, so whichever method runs later paints
 * over the other where they overlap. In JPEG mode DrawTubings draws at doubled coordinates and
 * sizes, while DrawAnnotations draws nothing.
 */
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
        /// Draws each annotation whose type matches YAxisType (0 = MD, 1 = TVD, both placed by
        /// depth; 2 = time axis).
        /// previeworfinal 0 selects the preview scale and page fields; any other value selects the
        /// final-output ones. When isJPEG is true nothing is drawn, because all drawing sits inside
        /// the !isJPEG branch.
        /// </summary>
        private void DrawAnnotations(Graphics g, int previeworfinal, int YAxisType, Boolean isJPEG = false)
        {
            // Every record is visited, but those whose type differs from the requested axis are
            // skipped, so one list can hold MD, TVD and time annotations together.
            for(int k=0;k<AnnotationRecordList.Count;k++)
            {
                if (AnnotationRecordList[k].type != YAxisType) continue;
                AnnotationRecord ard = AnnotationRecordList[k];
                Color currentcolor = Color.Black;
                // trackid is 1-based, and 0 or less leaves the text black. The same index m is
                // used for CurveTagList and ColorList, so the two lists must stay parallel. If no
                // curve tag matches datatag, the colour stays black.
                if (ard.trackid > 0)
                {
                    for (int m = 0; m < CurrentPlotInfo.TrackInfoList[ard.trackid - 1].CurveTagList.Count; m++)
                    {
                        if (CurrentPlotInfo.TrackInfoList[ard.trackid - 1].CurveTagList[m].DataTag == ard.datatag)
                        {
                            currentcolor = CurrentPlotInfo.TrackInfoList[ard.trackid - 1].ColorList[m];
                            break;
                        }
                    }
                }

                int tempposy = 0;

                // The offset from the plot's start depth, divided by the scale interval, gives a
                // count of blocks; that count is multiplied by the rounded-up pixel height of one
                // block. The page start is then added and the pages already passed are subtracted.
                // Example: depth 1050, start 1000, interval 100, block height 200, ystartinpage
                // 50, plotpagepoint 0 gives 50/100*200+50 = 150.
                if (previeworfinal == 0)
                {
                    switch (YAxisType)
                    {
                        case 0:
                        case 1:
                            tempposy = (int)((AnnotationRecordList[k].depth - previewstartdepthonplot) / previewscaleinterval * Math.Ceiling(previewystep * numberofstepsinblock) + previewystartinpage - previewplotpagepoint * previewpagemax);
                            break;
                        case 2:
                            // Time works like depth, measured in hours. Example: 6 hours after the
                            // start with a 12-hour interval and a 200-pixel block lands 100 pixels
                            // below ystartinpage, before the page offset.
                            tempposy = (int)((AnnotationRecordList[k].datetime - previewstarttimeonplot).TotalHours / (previewscaleintervaltime.TotalHours) * Math.Ceiling(previewystep * numberofstepsinblock) + previewystartinpage - previewplotpagepoint * previewpagemax);
                            break;
                    }
                }
                else
                {
                    switch (YAxisType)
                    {
                        case 0:
                        case 1:
                            tempposy = (int)((AnnotationRecordList[k].depth - startdepthonplot) / scaleinterval * Math.Ceiling(ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                            break;
                        case 2:
                            tempposy = (int)((AnnotationRecordList[k].datetime - starttimeonplot).TotalHours / (scaleintervaltime.TotalHours) * Math.Ceiling(ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                            break;
                    }
                }


                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                SolidBrush sb = new SolidBrush(currentcolor);
                // Each semicolon in the stored comment becomes a line break, so one record can
                // print several lines; the measured size below covers all of them.
                String str = AnnotationRecordList[k].comment.Replace(";", "\r\n");
                Font CommentFont = new Font("Arial", (float)AnnotationRecordList[k].fontsize, FontStyle.Regular);
                SizeF commentsize = g.MeasureString(str, CommentFont);
                // Moves the box up by half its bordered height so the text is centred vertically
                // on the depth. Example: a 30-pixel-high string moves up (30+2)/2 = 16 pixels. The
                // cast truncates any fraction.
                tempposy = tempposy - (int)((commentsize.Height + 2.0) / 2.0);

                // finalx is the point the arrow tips at; the box is placed arrowsize pixels to one
                // side of it.
                int finalx = ard.xposition;

                if (!isJPEG)
                {
                    Pen p = new Pen(currentcolor, 1);

                    // With direction 0 the box sits to the right of finalx. The border is drawn
                    // one pixel outside the white fill on every side, so the text never touches
                    // it.
                    if (ard.arrowdirection == 0)
                    {
                        g.FillRectangle(new SolidBrush(Color.White), finalx + ard.arrowsize, tempposy, commentsize.Width, commentsize.Height);
                        g.DrawRectangle(p, finalx - 1 + ard.arrowsize, tempposy - 1, commentsize.Width + 2, commentsize.Height + 2);
                        g.DrawString(str, CommentFont, sb, finalx + ard.arrowsize, tempposy);
                    }
                    else
                    {
                        // With any other direction the box sits to the left. Its fill runs from
                        // finalx-arrowsize-width-2 to finalx-arrowsize-2, and its border's right
                        // edge is at finalx-arrowsize-1.
                        g.FillRectangle(new SolidBrush(Color.White), finalx - ard.arrowsize - (commentsize.Width + 2), tempposy, commentsize.Width, commentsize.Height);
                        g.DrawRectangle(p, finalx - 1 - ard.arrowsize - (commentsize.Width + 2), tempposy - 1, commentsize.Width + 2, commentsize.Height + 2);
                        g.DrawString(str, CommentFont, sb, finalx - ard.arrowsize - (commentsize.Width + 2), tempposy);
                    }
                    // The end cap is set only after the box is drawn, so the arrowhead goes on the
                    // connecting line. It appears at the line's second point, the end nearest
                    // finalx.
                    p.EndCap = LineCap.ArrowAnchor;
                    // An arrowsize of 0 draws no line, and the box then sits directly against
                    // finalx.
                    if (ard.arrowsize != 0)
                    {
                        if (ard.arrowdirection == 0)
                        {
                            // Runs at the box's vertical middle, from its left border to finalx-1,
                            // so the head points left at the target.
                            g.DrawLine(p, finalx - 1 + ard.arrowsize, tempposy + commentsize.Height / 2, finalx - 1, tempposy + commentsize.Height / 2);
                        }
                        else
                        {
                            // Runs from finalx-arrowsize+1 to finalx+1, so the head points right,
                            // toward the target, from the box on the left.
                            g.DrawLine(p, finalx - ard.arrowsize + 1, tempposy + commentsize.Height / 2, finalx + 1, tempposy + commentsize.Height / 2);
                        }
                    }


                    // This tests CurrentPlotInfo.YAxisType rather than the YAxisType argument.
                    // Repeats exist only on depth axes, because they step by depth.
                    if (CurrentPlotInfo.YAxisType != 2)
                    {
                        // A repeat interval of zero or less has no next depth, so no repeat is
                        // drawn.
                        if (ard.repeat && ard.rptinterval > 0)
                        {
                            // The first repeat falls one rptinterval below the original, and
                            // repeats continue while the depth is less than depth2.
                            float tempdepth = ard.depth + (float)ard.rptinterval;
                            // Example: depth 1000, rptinterval 50, depth2 1120 draws copies at
                            // 1050 and 1100, then stops because 1150 is not below depth2.
                            while (tempdepth < depth2)
                            {
                                tempposy = 0;
                                if (previeworfinal == 0)
                                {
                                    // Repeats always use the depth mapping. The time case cannot
                                    // reach here because of the axis check above.
                                    tempposy = (int)((tempdepth - previewstartdepthonplot) / previewscaleinterval * Math.Ceiling(previewystep * numberofstepsinblock) + previewystartinpage - previewplotpagepoint * previewpagemax);
                                }
                                else
                                {
                                    tempposy = (int)((tempdepth - startdepthonplot) / scaleinterval * Math.Ceiling(ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                }

                                // The text is unchanged, so the size measured for the original is
                                // reused to centre each copy.
                                tempposy = tempposy - (int)((commentsize.Height + 2.0) / 2.0);

                                p = new Pen(currentcolor, 1);
                                if (ard.arrowdirection == 0)
                                {
                                    g.FillRectangle(new SolidBrush(Color.White), finalx + ard.arrowsize, tempposy, commentsize.Width, commentsize.Height);
                                    g.DrawRectangle(p, finalx - 1 + ard.arrowsize, tempposy - 1, commentsize.Width + 2, commentsize.Height + 2);
                                    g.DrawString(str, CommentFont, sb, finalx + ard.arrowsize, tempposy);
                                }
                                else
                                {
                                    g.FillRectangle(new SolidBrush(Color.White), finalx - ard.arrowsize - (commentsize.Width + 2), tempposy, commentsize.Width, commentsize.Height);
                                    g.DrawRectangle(p, finalx - 1 - ard.arrowsize - (commentsize.Width + 2), tempposy - 1, commentsize.Width + 2, commentsize.Height + 2);
                                    g.DrawString(str, CommentFont, sb, finalx - ard.arrowsize - (commentsize.Width + 2), tempposy);
                                }
                                p.EndCap = LineCap.ArrowAnchor;
                                if (ard.arrowsize != 0)
                                {
                                    if (ard.arrowdirection == 0)
                                    {
                                        g.DrawLine(p, finalx - 1 + ard.arrowsize, tempposy + commentsize.Height / 2, finalx - 1, tempposy + commentsize.Height / 2);
                                    }
                                    else
                                    {
                                        g.DrawLine(p, finalx - ard.arrowsize + 1, tempposy + commentsize.Height / 2, finalx + 1, tempposy + commentsize.Height / 2);
                                    }
                                }
                                // The interval is added to a float, so over many repeats rounding
                                // can shift the last copies slightly.
                                tempdepth = tempdepth + (float)ard.rptinterval;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// For each tubing record, draws a red bar from its start depth to its end depth, dotted
        /// with two staggered columns of white squares, plus a cyan-backed label above the bar for
        /// the start depth and one below it for the end depth. When inonegroup is set, one bar is
        /// drawn with right-aligned labels ending at the bar's right edge. Otherwise two bars are
        /// drawn side by side with left-aligned labels. JPEG mode doubles every offset and size;
        /// the font grows from 8 to 10.
        /// </summary>
        private void DrawTubings(Graphics g, int previeworfinal, PlotInfo currentPlotInfo, Boolean isJPEG = false)
        {
            // When tubing display is off, nothing is drawn, in any mode.
            if (!TubingVisible) return;
            for (int k = 0; k < TubingRecordList.Count; k++)
            {
                int tempposy = 0;
                int tempposy2 = 0;
                if (previeworfinal == 0)
                {
                    // depth gives the top of the bar and depthend the bottom, using the same page
                    // mapping as annotations.
                    tempposy = (int)((TubingRecordList[k].depth - previewstartdepthonplot) / previewscaleinterval * Math.Ceiling(previewystep * numberofstepsinblock) + previewystartinpage - previewplotpagepoint * previewpagemax);
                    tempposy2 = (int)((TubingRecordList[k].depthend - previewstartdepthonplot) / previewscaleinterval * Math.Ceiling(previewystep * numberofstepsinblock) + previewystartinpage - previewplotpagepoint * previewpagemax);
                }
                else
                {
                    tempposy = (int)((TubingRecordList[k].depth - startdepthonplot) / scaleinterval * Math.Ceiling(ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                    tempposy2 = (int)((TubingRecordList[k].depthend - startdepthonplot) / scaleinterval * Math.Ceiling(ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                }

                // Base x position for the bars: 261, or 89 when inonegroup is set. JPEG mode uses
                // twice this value.
                int middlex = 261;
                if (currentPlotInfo.inonegroup)
                {
                    middlex = 89 ;

                    // Right alignment lines up each label's right edge with the bar's right edge.
                    StringFormat tempsf = new StringFormat();
                    tempsf.Alignment = StringAlignment.Far;

                    SizeF tempdepthsize = new SizeF();
                    if (isJPEG)
                    {
                        tempdepthsize = g.MeasureString(TubingRecordList[k].depth.ToString("F2"), new Font("Arial", 10.0f, FontStyle.Bold | FontStyle.Italic));
                        // The start-depth label's top is 28 pixels above the bar's top y, so the
                        // label sits just above the bar.
                        g.FillRectangle(new SolidBrush(Color.LightCyan), middlex * 2 - tempdepthsize.Width, tempposy - 2 - 26, tempdepthsize.Width, tempdepthsize.Height);
                        g.DrawString(TubingRecordList[k].depth.ToString("F2"), new Font("Arial", 10.0f, FontStyle.Bold | FontStyle.Italic), Brushes.Black, new Rectangle(middlex * 2 - (int)tempdepthsize.Width, tempposy - 2 - 26, (int)tempdepthsize.Width + 2, (int)tempdepthsize.Height), tempsf);

                        tempdepthsize = g.MeasureString(TubingRecordList[k].depthend.ToString("F2"), new Font("Arial", 10.0f, FontStyle.Bold | FontStyle.Italic));
                        // This y works out to tempposy2+8, which places the end-depth label just
                        // below the bar's bottom.
                        g.FillRectangle(new SolidBrush(Color.LightCyan), middlex * 2 - tempdepthsize.Width, tempposy - 2 + (tempposy2 - tempposy + 4) - 20 + 26, tempdepthsize.Width, tempdepthsize.Height);
                        g.DrawString(TubingRecordList[k].depthend.ToString("F2"), new Font("Arial", 10.0f, FontStyle.Bold | FontStyle.Italic), Brushes.Black, new Rectangle(middlex * 2 - (int)tempdepthsize.Width, tempposy - 2 + (tempposy2 - tempposy + 4) - 20 + 26, (int)tempdepthsize.Width + 2, (int)tempdepthsize.Height), tempsf);

                        // The bar spans x from middlex*2-20 to middlex*2. It reaches 2 pixels past
                        // each end depth.
                        g.FillRectangle(new SolidBrush(Color.Red), middlex * 2 - 20, tempposy - 2, 20, (tempposy2 - tempposy + 4));

                        // One column of 4-pixel dots every 10 pixels; the second column sits 10
                        // pixels to the right and 6 pixels lower. A dot in the second column is
                        // drawn only if it still starts inside the bar's inner limit.
                        for (int i = tempposy + 2; i < tempposy2 - 2; i += 10)
                        {
                            g.FillRectangle(new SolidBrush(Color.White), middlex * 2 - 20 + 4, i, 4, 4);
                            if (i + 6 < tempposy2 - 2)
                            {
                                g.FillRectangle(new SolidBrush(Color.White), middlex * 2 - 20 + 4 + 10, i + 6, 4, 4);
                            }
                        }
                    }
                    else
                    {
                        // middlex-60+(120/2) equals middlex, so the label's right edge coincides
                        // with the bar's right edge.
                        tempdepthsize = g.MeasureString(TubingRecordList[k].depth.ToString("F2"), new Font("Arial", 8.0f, FontStyle.Bold | FontStyle.Italic));
                        g.FillRectangle(new SolidBrush(Color.LightCyan), middlex - 60 + (120 / 2) - tempdepthsize.Width, tempposy - 1 - 13, tempdepthsize.Width, tempdepthsize.Height);
                        g.DrawString(TubingRecordList[k].depth.ToString("F2"), new Font("Arial", 8.0f, FontStyle.Bold | FontStyle.Italic), Brushes.Black, new Rectangle(middlex - 60 + (120 / 2) - (int)tempdepthsize.Width, tempposy - 1 - 13, (int)tempdepthsize.Width + 1, (int)tempdepthsize.Height), tempsf);

                        tempdepthsize = g.MeasureString(TubingRecordList[k].depthend.ToString("F2"), new Font("Arial", 8.0f, FontStyle.Bold | FontStyle.Italic));
                        // This y works out to tempposy2+4, just below the bar's bottom.
                        g.FillRectangle(new SolidBrush(Color.LightCyan), middlex - 60 + (120 / 2) - tempdepthsize.Width, tempposy - 1 + (tempposy2 - tempposy + 2) - 10 + 13, tempdepthsize.Width, tempdepthsize.Height);
                        g.DrawString(TubingRecordList[k].depthend.ToString("F2"), new Font("Arial", 8.0f, FontStyle.Bold | FontStyle.Italic), Brushes.Black, new Rectangle(middlex - 60 + (120 / 2) - (int)tempdepthsize.Width, tempposy - 1 + (tempposy2 - tempposy + 2) - 10 + 13, (int)tempdepthsize.Width + 1, (int)tempdepthsize.Height), tempsf);

                        // The bar is 10 pixels wide, ending at middlex, and reaches 1 pixel past
                        // each end depth.
                        g.FillRectangle(new SolidBrush(Color.Red), middlex - 10, tempposy - 1, 10, (tempposy2 - tempposy + 2));

                        // Example: tops 100 and 115 give first-column dots at 101, 106 and 111,
                        // and second-column dots at 104 and 109. 114 is skipped because it is not
                        // below 114. A bar whose ends are 2 pixels or less apart gets no dots.
                        for (int i = tempposy + 1; i < tempposy2 - 1; i += 5)
                        {
                            g.FillRectangle(new SolidBrush(Color.White), middlex - 10 + 2, i, 2, 2);
                            if (i + 3 < tempposy2 - 1)
                            {
                                g.FillRectangle(new SolidBrush(Color.White), middlex - 10 + 2 + 5, i + 3, 2, 2);
                            }
                        }
                    }


                }
                else
                {
                    // Two bars are drawn at fixed offsets from middlex. The labels use the default
                    // near alignment, so they start at the first bar's left edge.
                    SizeF tempdepthsize = new SizeF();
                    if (isJPEG)
                    {
                        tempdepthsize = g.MeasureString(TubingRecordList[k].depth.ToString("F2"), new Font("Arial", 10.0f, FontStyle.Bold | FontStyle.Italic));
                        // With middlex 261, the label and the first bar both start at x 532.
                        g.FillRectangle(new SolidBrush(Color.LightCyan), middlex * 2 + 10, tempposy - 2 - 26, tempdepthsize.Width, tempdepthsize.Height);
                        g.DrawString(TubingRecordList[k].depth.ToString("F2"), new Font("Arial", 10.0f, FontStyle.Bold | FontStyle.Italic), Brushes.Black, new Rectangle(middlex * 2 + 10, tempposy - 2 - 26, (int)tempdepthsize.Width + 2, (int)tempdepthsize.Height));

                        tempdepthsize = g.MeasureString(TubingRecordList[k].depthend.ToString("F2"), new Font("Arial", 10.0f, FontStyle.Bold | FontStyle.Italic));
                        g.FillRectangle(new SolidBrush(Color.LightCyan), middlex * 2 + 10, tempposy - 2 + (tempposy2 - tempposy + 4) - 20 + 26, tempdepthsize.Width, tempdepthsize.Height);
                        g.DrawString(TubingRecordList[k].depthend.ToString("F2"), new Font("Arial", 10.0f, FontStyle.Bold | FontStyle.Italic), Brushes.Black, new Rectangle(middlex * 2 + 10, tempposy - 2 + (tempposy2 - tempposy + 4) - 20 + 26, (int)tempdepthsize.Width + 2, (int)tempdepthsize.Height));

                        g.FillRectangle(new SolidBrush(Color.Red), middlex * 2 + 10, tempposy - 2, 20, (tempposy2 - tempposy + 4));

                        for (int i = tempposy + 2; i < tempposy2 - 2; i += 10)
                        {
                            g.FillRectangle(new SolidBrush(Color.White), middlex * 2 + 4 + 10, i, 4, 4);
                            if (i + 6 < tempposy2 - 2)
                            {
                                g.FillRectangle(new SolidBrush(Color.White), middlex * 2 + 4 + 10 + 10, i + 6, 4, 4);
                            }
                        }


                        // The second bar starts 116 pixels to the right of the first; its dots use
                        // the same staggered pattern.
                        g.FillRectangle(new SolidBrush(Color.Red), middlex * 2 + 126, tempposy - 2, 20, (tempposy2 - tempposy + 4));

                        for (int i = tempposy + 2; i < tempposy2 - 2; i += 10)
                        {
                            g.FillRectangle(new SolidBrush(Color.White), middlex * 2 + 128, i, 4, 4);
                            if (i + 6 < tempposy2 - 2)
                            {
                                g.FillRectangle(new SolidBrush(Color.White), middlex * 2 + 128 + 10, i + 6, 4, 4);
                            }
                        }



                    }
                    else
                    {
                        // Preview and final output use half the JPEG offsets and sizes.
                        tempdepthsize = g.MeasureString(TubingRecordList[k].depth.ToString("F2"), new Font("Arial", 8.0f, FontStyle.Bold | FontStyle.Italic));
                        g.FillRectangle(new SolidBrush(Color.LightCyan), middlex + 0 + 5, tempposy - 1 - 13, tempdepthsize.Width, tempdepthsize.Height);
                        g.DrawString(TubingRecordList[k].depth.ToString("F2"), new Font("Arial", 8.0f, FontStyle.Bold | FontStyle.Italic), Brushes.Black, new Rectangle(middlex + 0 + 5, tempposy - 1 - 13, (int)tempdepthsize.Width + 1, (int)tempdepthsize.Height));

                        tempdepthsize = g.MeasureString(TubingRecordList[k].depthend.ToString("F2"), new Font("Arial", 8.0f, FontStyle.Bold | FontStyle.Italic));
                        g.FillRectangle(new SolidBrush(Color.LightCyan), middlex + 0 + 5, tempposy - 1 + (tempposy2 - tempposy + 2) - 10 + 13, tempdepthsize.Width, tempdepthsize.Height);
                        g.DrawString(TubingRecordList[k].depthend.ToString("F2"), new Font("Arial", 8.0f, FontStyle.Bold | FontStyle.Italic), Brushes.Black, new Rectangle(middlex + 0 + 5, tempposy - 1 + (tempposy2 - tempposy + 2) - 10 + 13, (int)tempdepthsize.Width + 1, (int)tempdepthsize.Height));

                        // With middlex 261, the first bar covers x 266 to 276.
                        g.FillRectangle(new SolidBrush(Color.Red), middlex + 0 + 5, tempposy - 1, 10, (tempposy2 - tempposy + 2));

                        for (int i = tempposy + 1; i < tempposy2 - 1; i += 5)
                        {
                            g.FillRectangle(new SolidBrush(Color.White), middlex + 0 + 2 + 5, i, 2, 2);
                            if (i + 3 < tempposy2 - 1)
                            {
                                g.FillRectangle(new SolidBrush(Color.White), middlex + 0 + 2 + 5 + 5, i + 3, 2, 2);
                            }
                        }


                        // With middlex 261, the second bar covers x 324 to 334. That gap is half
                        // of the JPEG gap, matching the scale of the other sizes.
                        g.FillRectangle(new SolidBrush(Color.Red), middlex + 63, tempposy - 1, 10, (tempposy2 - tempposy + 2));

                        for (int i = tempposy + 1; i < tempposy2 - 1; i += 5)
                        {
                            g.FillRectangle(new SolidBrush(Color.White), middlex + 64, i, 2, 2);
                            if (i + 3 < tempposy2 - 1)
                            {
                                g.FillRectangle(new SolidBrush(Color.White), middlex + 64 + 5, i + 3, 2, 2);
                            }
                        }
                    }
                    
                    

                }

            }
        }
    }
}
