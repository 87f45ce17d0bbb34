/*
 * Draws the curve legend that heads a log plot and works out the vertical layout that goes with
 * it. PlotPaintLegend snapshots an incoming PlotInfo into realtime_CurrentPlotInfo and resets the
 * realtime_ paging counters. From realtime_depth1/realtime_depth2, or from
 * realtime_dt1/realtime_dt2 and RealtimeDataRecordArrayForPlot, it derives the scale interval, the
 * plot start and the top and bottom offsets; those inputs must already be set, because this code
 * only reads them. It then clears the surface white and hands the copy to PlotPaintLegendRows,
 * which draws one 66 px row per curve index for up to the first three tracks, with the axis
 * caption on the bottom row, and returns the y just below the block. GetPlotLegendHeight repeats
 * that height arithmetic without drawing, using the form's CurrentPlotInfo and its ystart,
 * ilegend1 and idensity1 fields.
 */
using System;
using System.Collections.Generic;

using System.Drawing;

namespace TORMENEX
{
    public partial class FormTormeNex
    {
        /// <summary>
        /// Builds a separate copy of the incoming plot layout, resets the realtime_ paging state
        /// and derives the scale and offsets for the chosen axis. It then draws the legend rows
        /// from y 0. The y that PlotPaintLegendRows returns is not kept here, while the offsets
        /// stay in the realtime_ fields.
        /// </summary>
        private void PlotPaintLegend(Graphics g, PlotInfo CurrentPlotInfo_in)
         {
             // после этого всем переменным присваиваются значения для реалтайм отчета
            realtime_CurrentPlotInfo = new PlotInfo(CurrentPlotInfo_in.Name);
            // The unit string is compared below only against exactly "m" and "ft". Any other
            // spelling takes the non-metre step of 10 and the /10 interval.
            realtime_CurrentPlotInfo.DepthUnit = CurrentPlotInfo_in.DepthUnit;
            realtime_CurrentPlotInfo.YAxisType = CurrentPlotInfo_in.YAxisType;//Определяет на какой оси будет рисоватся лог 0 - Глубина MD, 1 - Глубина TVD, 2 - Время
            realtime_CurrentPlotInfo.DepthScale = CurrentPlotInfo_in.DepthScale;// Масштаб по оси Y, M
            realtime_CurrentPlotInfo.TimeScale = CurrentPlotInfo_in.TimeScale;// Масштаб по оси Y, час
            realtime_CurrentPlotInfo.dataversion = CurrentPlotInfo_in.dataversion;
            // New TrackInfo and CurveTag objects are built, so adding or removing tracks or curves
            // on the copy leaves the source alone. The per-curve style lists assigned below
            // (colours, fills, dash styles, weights, density flags) are taken as they stand, not
            // rebuilt.
            realtime_CurrentPlotInfo.TrackInfoList = new List<TrackInfo>();
            for (int trackloop = 0; trackloop < CurrentPlotInfo_in.TrackInfoList.Count; trackloop++)
            {
                TrackInfo TempInfo = new TrackInfo(CurrentPlotInfo_in.TrackInfoList[trackloop].Name);
                TempInfo.Name = CurrentPlotInfo_in.TrackInfoList[trackloop].Name;
                TempInfo.Visible = CurrentPlotInfo_in.TrackInfoList[trackloop].Visible;//Видимость трэка в редакторе, все поля есть во внутреннем классе TrackInfo
                TempInfo.GridVisible = CurrentPlotInfo_in.TrackInfoList[trackloop].GridVisible;//GridLines - говорит о том будут ли рисоватся линии сетки в данном trackе.
                // PlotPaintLegendRows indexes these lists by curve position, so each one needs at
                // least as many entries as the track's CurveTagList.
                TempInfo.ColorList = CurrentPlotInfo_in.TrackInfoList[trackloop].ColorList;// цвета, шириная линий, стили линий - соответственно этим знчениям
                TempInfo.FillingList = CurrentPlotInfo_in.TrackInfoList[trackloop].FillingList;//<-- сохраняет значения для каждой кривой отдельно. Данный массив относится к полю CurveTagList
                TempInfo.FillingLColorList = CurrentPlotInfo_in.TrackInfoList[trackloop].FillingLColorList;
                TempInfo.FillingRColorList = CurrentPlotInfo_in.TrackInfoList[trackloop].FillingRColorList;
                TempInfo.FillingRThredhList = CurrentPlotInfo_in.TrackInfoList[trackloop].FillingRThredhList;
                TempInfo.FillingLThredhList = CurrentPlotInfo_in.TrackInfoList[trackloop].FillingLThredhList;
                TempInfo.DashStyleList = CurrentPlotInfo_in.TrackInfoList[trackloop].DashStyleList;
                TempInfo.LineWeightList = CurrentPlotInfo_in.TrackInfoList[trackloop].LineWeightList;

                // DataDensityList is read for every curve index of the track, visible or not, when
                // density captions are counted and drawn.
                TempInfo.DataDensityList = CurrentPlotInfo_in.TrackInfoList[trackloop].DataDensityList;

                TempInfo.ScaleType = CurrentPlotInfo_in.TrackInfoList[trackloop].ScaleType;
                TempInfo.LogTrackMin = CurrentPlotInfo_in.TrackInfoList[trackloop].LogTrackMin;
                TempInfo.LogDecadeCount = CurrentPlotInfo_in.TrackInfoList[trackloop].LogDecadeCount;
                TempInfo.LogTrackMax = CurrentPlotInfo_in.TrackInfoList[trackloop].LogTrackMax;

                // Only the members listed here are carried into each new CurveTag. PrevDepthTime
                // and PrevVal are set to the -999.25 marker further down.
                for (int curveloop = 0; curveloop < CurrentPlotInfo_in.TrackInfoList[trackloop].CurveTagList.Count; curveloop++)
                {
                    CurveTag TempCurve = new CurveTag(CurrentPlotInfo_in.TrackInfoList[trackloop].CurveTagList[curveloop].DataTag);
                    TempCurve.Description = CurrentPlotInfo_in.TrackInfoList[trackloop].CurveTagList[curveloop].Description;
                    TempCurve.Unit = CurrentPlotInfo_in.TrackInfoList[trackloop].CurveTagList[curveloop].Unit;
                    TempCurve.MinVal = CurrentPlotInfo_in.TrackInfoList[trackloop].CurveTagList[curveloop].MinVal;
                    TempCurve.MaxVal = CurrentPlotInfo_in.TrackInfoList[trackloop].CurveTagList[curveloop].MaxVal;
                    TempCurve.Visible = CurrentPlotInfo_in.TrackInfoList[trackloop].CurveTagList[curveloop].Visible;
                    TempCurve.Smoothing = CurrentPlotInfo_in.TrackInfoList[trackloop].CurveTagList[curveloop].Smoothing;
                    TempCurve.SmoothSpan = CurrentPlotInfo_in.TrackInfoList[trackloop].CurveTagList[curveloop].SmoothSpan;

                    TempInfo.CurveTagList.Add(TempCurve);
                }
                realtime_CurrentPlotInfo.TrackInfoList.Add(TempInfo);            
            }
            realtime_CurrentPlotInfo.inonegroup = CurrentPlotInfo_in.inonegroup;            
            /////////

             // число страниц делаем максимальным чтобы поместились все записи
            realtime_pagemax = 110000;
            //Текущая страницы
            realtime_pagenumber = 0;
            //отступ страницы сверху вниз
            realtime_ystart = 0;
            // A value of -1 means no legend row. The loop below raises it to the highest curve
            // index among visible tracks, so a plot with no visible curves keeps -1 and gets no
            // rows.
            realtime_ilegend1 = -1;
            // текущее легенды кривых
            realtime_ilegend2 = 0;
            // максимальное легенда кривых, нужно сравнивать с предыдущим ilegend1
            realtime_imaxlegend2 = 0;
            // Шаг отрисовки - не используется для реалтайма
            realtime_printstep = 0;
        //////////
            // с какого отступа начинается печать страницы
            realtime_ystartinpage = -1;
            // Позиция внутри колонки на которой записывается значение кривой какой-то конкретно
            realtime_valuepoint = 0;
            realtime_ycnt = 0;
            // Номер строки от которой начинаем рисовать данные следующей страницы
            realtime_plotpagepoint = 0;

            // realtime_ystep stays 10 for any unit other than "m", which uses 39.4. It scales
            // every offset computed below.
            realtime_ystep = 10;
            if (realtime_CurrentPlotInfo.DepthUnit == "m")
            {
                realtime_ystep = 39.4;
            }

            // В зависимости от типа оси различным образом считаем количество строк
            if (realtime_CurrentPlotInfo.YAxisType <= 1)
            {
                // По оси глубины
                // В этой ситуации realtime_ystep вычисляется как количество миллиметров, которое отводится для одного метра или фута.
                realtime_scale = (int)realtime_CurrentPlotInfo.DepthScale;
                // The cast binds before the division, so this is integer division. A depth scale
                // of 500 gives an interval of 41 for "ft" (500 / 12 with the remainder dropped)
                // and 50 otherwise.
                if (realtime_CurrentPlotInfo.DepthUnit == "ft")
                {
                    realtime_scaleinterval = (int)realtime_scale / 12;
                }
                else
                {
                    realtime_scaleinterval = (int)realtime_scale / 10;
                }

                // MD and TVD use the same arithmetic. Take an interval of 50 with depth1 1234 and
                // depth2 1480: the zero point is floor(24.68) = 24, so the plot starts at 1200,
                // and maxscale = ceil(29.6) - 24 = 6 intervals. The top offset is 34/50 = 0.68 of
                // an interval and the bottom offset is (1500 - 1480)/50 = 0.4. Each is multiplied
                // by realtime_ystep and numberofstepsinblock, then rounded to nearest with +0.5
                // and Floor.
                if (realtime_CurrentPlotInfo.YAxisType != 1)
                {
                    // Floor puts the plot start on the interval boundary at or below
                    // realtime_depth1 in value, so realtime_depth1offset is never negative while
                    // the interval is positive.
                    realtime_zeroscalepoint = (int)(Math.Floor(realtime_depth1 / realtime_scaleinterval));
                    realtime_startdepthonplot = realtime_zeroscalepoint * realtime_scaleinterval;
                    realtime_minscale = 0;
                    realtime_maxscale = (int)Math.Ceiling(realtime_depth2 / realtime_scaleinterval) - realtime_zeroscalepoint;
                    realtime_depth1offset = (int)Math.Floor(((realtime_depth1 - realtime_zeroscalepoint * realtime_scaleinterval) / realtime_scaleinterval) * realtime_ystep * numberofstepsinblock + 0.5);
                    // Ceiling moves realtime_depth2 up to the next boundary. The bottom offset is
                    // the unused part of that last interval past the deepest value.
                    realtime_depth2offset = (int)Math.Floor(((Math.Ceiling(realtime_depth2 / realtime_scaleinterval) * realtime_scaleinterval - realtime_depth2) / realtime_scaleinterval) * realtime_ystep * numberofstepsinblock + 0.5);
                }
                else
                {
                    realtime_zeroscalepoint = (int)(Math.Floor(realtime_depth1 / realtime_scaleinterval));
                    realtime_startdepthonplot = realtime_zeroscalepoint * realtime_scaleinterval;
                    realtime_minscale = 0;
                    realtime_maxscale = (int)Math.Ceiling(realtime_depth2 / realtime_scaleinterval) - realtime_zeroscalepoint;
                    realtime_depth1offset = (int)Math.Floor((realtime_depth1 - realtime_zeroscalepoint * realtime_scaleinterval) / realtime_scaleinterval * realtime_ystep * numberofstepsinblock + 0.5);
                    realtime_depth2offset = (int)Math.Floor((Math.Ceiling(realtime_depth2 / realtime_scaleinterval) * realtime_scaleinterval - realtime_depth2) / realtime_scaleinterval * realtime_ystep * numberofstepsinblock + 0.5);
                }
            }
            else
            {
                // По оси времени
                realtime_scale = realtime_CurrentPlotInfo.TimeScale;
                // TimeSpan ticks are 100 ns, hence seconds times 10,000,000. The long cast first
                // truncates to whole seconds, so a 0.5 h scale gives exactly 1800 s and any
                // fraction of a second is dropped.
                realtime_scaleintervaltime = new TimeSpan((long)(realtime_scale * 3600) * 10000000);
                // Reads the first element, so RealtimeDataRecordArrayForPlot must hold at least
                // one record before this call. The start is that record's time cut down to the
                // whole hour, so 08:40 becomes 08:00.
                realtime_starttimeonplot = new DateTime(RealtimeDataRecordArrayForPlot[0].datetime.Year,
                    RealtimeDataRecordArrayForPlot[0].datetime.Month, RealtimeDataRecordArrayForPlot[0].datetime.Day,
                    RealtimeDataRecordArrayForPlot[0].datetime.Hour, 0, 0);

                realtime_minscale = 0;
                // Measured to the last record, so the records are taken to be in time order for
                // the span to cover them all.
                TimeSpan maxtime = (RealtimeDataRecordArrayForPlot[RealtimeDataRecordArrayForPlot.Count - 1].datetime - realtime_starttimeonplot);
                // With a 2 h scale, a first record at 08:40 and a last at 13:10, the start is
                // 08:00 and maxtime is 5 h 10 min. Then 5.17 / 2 = 2.58 rounds up to three
                // intervals, and the plot ends at 14:00.
                realtime_maxscale = (int)Math.Ceiling(maxtime.TotalHours / realtime_scale);
                // The top offset measures realtime_dt1 from the hour-aligned start in scale units.
                // It is multiplied by realtime_ystep and 10, then rounded to nearest.
                realtime_depth1offset = (int)Math.Floor((realtime_dt1 - realtime_starttimeonplot).TotalHours / realtime_scale * realtime_ystep * 10 + 0.5);
                // The bottom offset is the span from realtime_dt2 to the end of the last whole
                // interval, which is 14:00 in the case above. It uses the same units but is
                // multiplied by numberofstepsinblock.
                realtime_depth2offset = (int)Math.Floor(((realtime_starttimeonplot.AddHours(realtime_maxscale * realtime_scale) - realtime_dt2).TotalHours / realtime_scale * realtime_ystep * numberofstepsinblock + 0.5));
            }

            realtime_icurrentscale = realtime_minscale;
            realtime_trackcnt = 0;
            // realtime_trackcnt counts visible tracks anywhere in the list, not only the first
            // three that the row drawing uses.
            for (int track = 0; track < realtime_CurrentPlotInfo.TrackInfoList.Count; track++)
            {
                if (realtime_CurrentPlotInfo.TrackInfoList[track].Visible)
                {
                    realtime_trackcnt = realtime_trackcnt + 1;
                }

                // Only visible tracks set the row count. With visible tracks of 3 and 5 curves and
                // a hidden one of 8, realtime_ilegend1 ends at 4, which means five rows.
                if ((realtime_CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count - 1 > realtime_ilegend1) &&
                   (realtime_CurrentPlotInfo.TrackInfoList[track].Visible))
                {
                    realtime_ilegend1 = realtime_CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count - 1;
                    realtime_imaxlegend2 = realtime_ilegend1;
                }

                // This reset runs over every curve of every track, hidden ones too, and touches
                // only the copy.
                for (int curve = 0; curve < realtime_CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count; curve++)
                {
                    realtime_CurrentPlotInfo.TrackInfoList[track].CurveTagList[curve].PrevDepthTime = -999.25;
                    realtime_CurrentPlotInfo.TrackInfoList[track].CurveTagList[curve].PrevVal = -999.25;
                }
            }

            // А тут передаётся обратно в процедуру
            g.Clear(Color.White);
            // The copy, not CurrentPlotInfo_in, is passed on, so the resets done there also land
            // on the copy. The returned y is dropped here, though it stays in ystartorginal.
            PlotPaintLegendRows(g, realtime_CurrentPlotInfo, realtime_ystart, realtime_scale, realtime_depth1offset);
        }

        /// <summary>
        /// Draws the curve-legend rows of a plot from ystart down and returns the row under them
        /// (also left in ystartorginal). The realtime legend, the preview, the JPEG and the printed
        /// pages draw their legends here; scale is the one written beside the axis name.
        /// </summary>
        private int PlotPaintLegendRows(Graphics g, PlotInfo CurrentPlotInfo, int ystart, double scale, int depth1offset)
        {
            // From here on the method works on local copies. Changes made to them below are not
            // written back to the realtime_ fields, apart from ystartorginal at the end.
            int pagenumber = 0;
            // Ends as the highest curve index over visible tracks, or -1 when none is visible. In
            // that case no rows are drawn, and only the density band and the closing rule are
            // produced.
            int ilegend1 = -1;
            int idensity1 = 0;
            int printstep = 0;
            int trackcnt = 0;

            idensity1 = 0;
            trackcnt = 0;
            int TrackPoint0;
            int Track3ColPoint;

           

            // One pass gathers the visible-track count, the tallest visible track's last curve
            // index, and idensity1. idensity1 counts curves flagged in DataDensityList across all
            // tracks, hidden ones included.
            for (int track = 0; track < CurrentPlotInfo.TrackInfoList.Count; track++)
            {
                if (CurrentPlotInfo.TrackInfoList[track].Visible)
                {
                    trackcnt = trackcnt + 1;
                }

                if ((CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count - 1 > ilegend1) && (CurrentPlotInfo.TrackInfoList[track].Visible))
                {
                    ilegend1 = CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count - 1;                    
                }

                for (int curve = 0; curve < CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count; curve++)
                {
                    CurrentPlotInfo.TrackInfoList[track].CurveTagList[curve].PrevDepthTime = -999.25;
                    CurrentPlotInfo.TrackInfoList[track].CurveTagList[curve].PrevVal = -999.25;
                }

                // DataDensityList is indexed at every curve position, so it must hold an entry for
                // each curve in CurveTagList.
                for (int curve = 0; curve < CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count; curve++)
                {
                    if (CurrentPlotInfo.TrackInfoList[track].DataDensityList[curve])
                    {
                        idensity1 = idensity1 + 1;
                    }
                }
            }

            // Задаем режим отрисовки

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            // Увеличиваем счетчик страниц
            pagenumber += 1;

            Font regular8 = new Font("Arial", 8, FontStyle.Regular);
            Font bold8 = new Font("Arial", 8, FontStyle.Bold);
            Font regular9 = new Font("Arial", 9, FontStyle.Regular);
            Font bold9 = new Font("Arial", 9, FontStyle.Bold);
            Font regular10 = new Font("Arial", 10, FontStyle.Regular);
            Font bold10 = new Font("Arial", 10, FontStyle.Bold);
            Font regular11 = new Font("Arial", 11, FontStyle.Regular);
            Font bold11 = new Font("Arial", 11, FontStyle.Bold);
            Font italic11 = new Font("Arial", 11, FontStyle.Italic);
            Font bold18 = new Font("Arial", 18, FontStyle.Bold);

            // Layout is in pixels. Each box is 65 high and rows are 66 apart. xshiftTrack holds
            // column edges 10, 135, 260, 340, 465, 590, 715 and 840, and the gap from 260 to 340
            // holds the axis caption.
            int widthlegend = 250;
            int[] shiftheader = { 10, 200, 250, 350, 450, 720, 840 };
            int[] shiftlegend = { 4, 40, 110, 160, 180, 250, 320, 390, 460, 540, 620 };            
             int[] xshiftTrack = { 10, 135, 260, 340, 465, 590, 715, 840};
            
            Pen DrawingPen = new Pen(Color.Black, 1);
            Pen DrawingPenForCurve = new Pen(Color.Black, 2);
            
            StringFormat wrapstring = new StringFormat();

            // pagenumber is always 1 at this point, so printstep becomes 2 and the drawing block
            // below always runs.
            if (pagenumber == 1)
            {
                printstep = 1;
            }

            if (printstep <= 1)
            {
                printstep = 2;
            }

            // Reserves 20 px per density-flagged curve above the first row. Density captions are
            // drawn upward from the top of a box, at ystart - 17 - k*20, into this band.
            ystart = ystart + idensity1 * 20;

            if (printstep <= 2)
            {
                // Rows run from the highest curve index down to 0, so the top row holds each
                // track's last curve and the bottom row holds curve 0. For example, tracks with 2
                // and 4 curves give rows istr 3, 2, 1, 0, and the first track gets boxes only in
                // rows 1 and 0.
                for (int istr = ilegend1; istr >= 0; istr--)
                {
                    Track3ColPoint = 0;
                    TrackPoint0 = 0;
                    // idensity1 and Track3ColPoint are reused as caption stacking counters and
                    // restart at 0 on every row. Captions appear only in the row where istr equals
                    // a track's last curve index.
                    idensity1 = 0;

                    int trackcntprint;

                    // Only the first three entries of TrackInfoList are drawn, counted by
                    // position, hidden ones included. A hidden track among them leaves fewer than
                    // three boxes per row.
                    if (CurrentPlotInfo.TrackInfoList.Count > 3)
                    {
                        trackcntprint = 3;
                    }
                    else
                    {
                        trackcntprint = CurrentPlotInfo.TrackInfoList.Count;
                    }

                    for (int track = 0; track < trackcntprint; track++)
                    {
                        if (CurrentPlotInfo.TrackInfoList[track].Visible)
                        {
                            if ((CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count - 1) >= istr)
                            {
                                // The first visible track takes the left column, from x 10 to 260.
                                if (TrackPoint0 == 0)
                                {
                                    g.DrawRectangle(DrawingPen, xshiftTrack[0], ystart, widthlegend, 65);

                                    wrapstring.Alignment = StringAlignment.Center;            

                                    CurveTag TempCurve = CurrentPlotInfo.TrackInfoList[track].CurveTagList[istr];
                                    SolidBrush brush = new SolidBrush(CurrentPlotInfo.TrackInfoList[track].ColorList[istr]);

                                    // Description, DataTag and Unit are centred at +8, +25 and +42
                                    // inside the box. The minimum and maximum share the +42 line,
                                    // in 100 px cells at the left and right ends.
                                    g.DrawString(TempCurve.Description, regular8, brush, new Rectangle(xshiftTrack[0], ystart + 8, widthlegend, 20), wrapstring);
                                    g.DrawString(TempCurve.DataTag, regular9, brush, new Rectangle(xshiftTrack[0], ystart + 25, widthlegend, 20), wrapstring);
                                    g.DrawString(TempCurve.Unit, regular8, brush, new Rectangle(xshiftTrack[0], ystart + 42, widthlegend, 15), wrapstring);

                                    wrapstring.Alignment = StringAlignment.Near;

                                    // ScaleType 0 shows the curve's own MinVal and MaxVal. Any
                                    // other ScaleType shows the track's LogTrackMin and
                                    // LogTrackMax to one decimal, the same pair for every curve of
                                    // that track.
                                    if (CurrentPlotInfo.TrackInfoList[track].ScaleType == 0)
                                    {
                                        g.DrawString(TempCurve.MinVal.ToString(), regular9, brush,
                                            new Rectangle(xshiftTrack[0], ystart + 42, 100, 20), wrapstring);
                                    }
                                    else
                                    {
                                        g.DrawString(CurrentPlotInfo.TrackInfoList[track].LogTrackMin.ToString("F1"), regular9, brush,
                                                new Rectangle(xshiftTrack[0], ystart + 42, 100, 20), wrapstring);   
                                    }

                                    wrapstring.Alignment = StringAlignment.Far;

                                    if (CurrentPlotInfo.TrackInfoList[track].ScaleType == 0)
                                    {
                                        // This right-aligned cell ends at xshiftTrack[2], the
                                        // box's right edge at 260.
                                        g.DrawString(TempCurve.MaxVal.ToString(), regular9, brush,
                                            new Rectangle(xshiftTrack[2] - 100, ystart + 42, 100, 20), wrapstring);
                                    }
                                    else
                                    {
                                        g.DrawString(CurrentPlotInfo.TrackInfoList[track].LogTrackMax.ToString("F1"), regular9, brush,
                                                new Rectangle(xshiftTrack[2] - 100, ystart + 42, 100, 20), wrapstring);    
                                    }

                                    // The sample line uses the curve's colour and its
                                    // LineWeightList entry, cast to float, as the pen width.
                                    Pen pen = new Pen(CurrentPlotInfo.TrackInfoList[track].ColorList[istr],
                                     (float)CurrentPlotInfo.TrackInfoList[track].LineWeightList[istr]);

                                    // Codes 0 to 4 map to Solid, Dash, Dot, DashDot and
                                    // DashDotDot. Any other code keeps a new Pen's default, which
                                    // is Solid.
                                    switch (CurrentPlotInfo.TrackInfoList[track].DashStyleList[istr])
                                    {
                                        case 0: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid; break;
                                        case 1: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
                                        case 2: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                                        case 3: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                                        case 4: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
                                    }

                                    // The sample line runs 5 px inside each side of the box, 6 px
                                    // above its bottom edge.
                                    g.DrawLine(pen, xshiftTrack[0] + 5, ystart + 59, xshiftTrack[2] - 5, ystart + 59);
                                    pen.Dispose();
                                    brush.Dispose();

                                    // Density captions are drawn once per track, in the row of its
                                    // last curve, which is the track's topmost box. For the left
                                    // track they are right-aligned in a 235 px cell ending at x
                                    // 245 and stacked upward 20 px apart. Each gets a black tick
                                    // at x 260 and a coloured stroke from 259 to 255.
                                    if ((CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count - 1) == istr)
                                    {
                                        for (int curveloop = 0; curveloop < CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count; curveloop++)
                                        {
                                            if (CurrentPlotInfo.TrackInfoList[track].DataDensityList[curveloop])
                                            {
                                                wrapstring.Alignment = StringAlignment.Far;

                                                SolidBrush brushdinsity = new SolidBrush(CurrentPlotInfo.TrackInfoList[track].ColorList[curveloop]);

                                                g.DrawString(CurrentPlotInfo.TrackInfoList[track].CurveTagList[curveloop].Description, regular8, brushdinsity,
                                                    new Rectangle(xshiftTrack[0], ystart - 17 - idensity1 * 20, 235, 20), wrapstring);

                                                g.DrawLine(Pens.Black, xshiftTrack[2], ystart - 2 - idensity1 * 20, xshiftTrack[2], ystart - 19 - idensity1 * 20);
                                                Pen penforADV = new Pen(CurrentPlotInfo.TrackInfoList[track].ColorList[curveloop]);
                                                g.DrawLine(penforADV, xshiftTrack[2] - 1, ystart - 10 - idensity1 * 20, xshiftTrack[2] - 5, ystart - 10 - idensity1 * 20);
                                                penforADV.Dispose();
                                                brushdinsity.Dispose();

                                                idensity1 = idensity1 + 1;
                                            }

                                        }
                                    }
                                }
                                else
                                {
                                    // trackcnt counts all visible tracks, not only the three that
                                    // are drawn. When there are exactly three, the later tracks
                                    // get 250 px boxes at columns 1+2k. Otherwise the later track
                                    // spans 500 px, out to xshiftTrack[1+2k+4], capped at the
                                    // last entry of the array.
                                    if (trackcnt == 3)
                                    {
                                        // With TrackPoint0 = 1 the box spans 340 to 590 and the
                                        // maximum ends at xshiftTrack[5]. With TrackPoint0 = 2 it
                                        // spans 590 to 840 and ends at xshiftTrack[7].
                                        g.DrawRectangle(DrawingPen, xshiftTrack[1 + (TrackPoint0 * 2)], ystart, 250, 65);

                                        wrapstring.Alignment = StringAlignment.Center;

                                        SolidBrush brush = new SolidBrush(CurrentPlotInfo.TrackInfoList[track].ColorList[istr]);

                                        CurveTag TempCurve = CurrentPlotInfo.TrackInfoList[track].CurveTagList[istr];
                                        
                                        g.DrawString(TempCurve.Description, regular8, brush,
                                            new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2)], ystart + 8, 250, 20), wrapstring);
                                        
                                        g.DrawString(TempCurve.DataTag, regular9, brush,
                                            new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2)], ystart + 25, 250, 20), wrapstring);
                                   
                                        g.DrawString(TempCurve.Unit, regular8, brush,
                                            new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2)], ystart + 42, 250, 15), wrapstring); 

                                        wrapstring.Alignment = StringAlignment.Near;
                                        if (CurrentPlotInfo.TrackInfoList[track].ScaleType == 0)
                                        {
                                            g.DrawString(TempCurve.MinVal.ToString(), regular9, brush,
                                            new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2)], ystart + 42, 100, 20), wrapstring);
                                        }
                                        else
                                        {
                                            g.DrawString(CurrentPlotInfo.TrackInfoList[track].LogTrackMin.ToString("F1"), regular9, brush,
                                                new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2)], ystart + 42, 100, 20), wrapstring);    
                                        }

                                        wrapstring.Alignment = StringAlignment.Far;

                                        if (CurrentPlotInfo.TrackInfoList[track].ScaleType == 0)
                                        {
                                            g.DrawString(TempCurve.MaxVal.ToString(), regular9, brush,
                                                new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2) + 2] - 100, ystart + 42, 100, 20), wrapstring);
                                        }
                                        else
                                        {
                                            g.DrawString(CurrentPlotInfo.TrackInfoList[track].LogTrackMax.ToString("F1"), regular9, brush,
                                                new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2) + 2] - 100, ystart + 42, 100, 20), wrapstring);
                                        }

                                        Pen pen = new Pen(CurrentPlotInfo.TrackInfoList[track].ColorList[istr],
                                         (float)CurrentPlotInfo.TrackInfoList[track].LineWeightList[istr]);

                                        switch (CurrentPlotInfo.TrackInfoList[track].DashStyleList[istr])
                                        {
                                            case 0: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid; break;
                                            case 1: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
                                            case 2: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                                            case 3: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                                            case 4: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
                                        }

                                        // The sample line stops 5 px short of the box's right
                                        // edge, xshiftTrack[1 + 2k + 2].
                                        g.DrawLine(pen, xshiftTrack[1 + (TrackPoint0 * 2)] + 5, ystart + 59,
                                            xshiftTrack[1 + (TrackPoint0 * 2) + 2] - 5, ystart + 59);    

                                        // For the right-hand tracks, captions are left-aligned
                                        // from x 350 next to a black tick at x 340 and a coloured
                                        // stroke from 341 to 345. Both right-hand tracks stack
                                        // into this one column through the shared Track3ColPoint,
                                        // so within a row each caption gets its own height.
                                        if ((CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count - 1) == istr)
                                        {
                                            for (int curveloop = 0; curveloop < CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count; curveloop++)
                                            {
                                                if (CurrentPlotInfo.TrackInfoList[track].DataDensityList[curveloop])
                                                {
                                                    wrapstring.Alignment = StringAlignment.Near;

                                                    SolidBrush brushdinsity = new SolidBrush(CurrentPlotInfo.TrackInfoList[track].ColorList[curveloop]);

                                                    g.DrawString(CurrentPlotInfo.TrackInfoList[track].CurveTagList[curveloop].Description, regular8, brushdinsity,
                                                        new Rectangle(xshiftTrack[3] + 10, ystart - 17 - Track3ColPoint * 20, 250, 20), wrapstring);

                                                    g.DrawLine(Pens.Black, xshiftTrack[3], ystart - 2 - Track3ColPoint * 20, xshiftTrack[3], ystart - 19 - Track3ColPoint * 20);
                                                    Pen penforADV = new Pen(CurrentPlotInfo.TrackInfoList[track].ColorList[curveloop]);
                                                    g.DrawLine(penforADV, xshiftTrack[3] + 1, ystart - 10 - Track3ColPoint * 20, xshiftTrack[3] + 5, ystart - 10 - Track3ColPoint * 20);
                                                    penforADV.Dispose();
                                                    brushdinsity.Dispose();

                                                    Track3ColPoint = Track3ColPoint + 1;
                                                }

                                            }
                                        }
                                        pen.Dispose();
                                        brush.Dispose();
                                    }
                                    else
                                    {
                                        // With TrackPoint0 = 1 the 500 px box spans 340 to 840,
                                        // and the Math.Min cap is not reached because the index is
                                        // 7. With TrackPoint0 = 2 it starts at 590, and the cap
                                        // holds the index at 7, so the maximum cell is 740 to 840
                                        // and the sample line runs 595 to 835.
                                        g.DrawRectangle(DrawingPen, xshiftTrack[1 + (TrackPoint0 * 2)], ystart, 500, 65);

                                        wrapstring.Alignment = StringAlignment.Center;

                                        SolidBrush brush = new SolidBrush(CurrentPlotInfo.TrackInfoList[track].ColorList[istr]);

                                        CurveTag TempCurve = CurrentPlotInfo.TrackInfoList[track].CurveTagList[istr];

                                        g.DrawString(TempCurve.Description, regular8, brush,
                                            new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2)], ystart + 8, 500, 20), wrapstring);

                                        g.DrawString(TempCurve.DataTag, regular9, brush,
                                            new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2)], ystart + 25, 500, 20), wrapstring);
                                       
                                        g.DrawString(TempCurve.Unit, regular8, brush,
                                            new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2)], ystart + 42, 500, 15), wrapstring); 

                                        wrapstring.Alignment = StringAlignment.Near;
                                        if (CurrentPlotInfo.TrackInfoList[track].ScaleType == 0)
                                        {
                                            g.DrawString(TempCurve.MinVal.ToString(), regular9, brush,
                                                new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2)], ystart + 42, 100, 20), wrapstring);
                                        }
                                        else
                                        {
                                            g.DrawString(CurrentPlotInfo.TrackInfoList[track].LogTrackMin.ToString("F1"), regular9, brush,
                                                new Rectangle(xshiftTrack[1 + (TrackPoint0 * 2)], ystart + 42, 100, 20), wrapstring);   
                                        }

                                        wrapstring.Alignment = StringAlignment.Far;

                                        if (CurrentPlotInfo.TrackInfoList[track].ScaleType == 0)
                                        {
                                            g.DrawString(TempCurve.MaxVal.ToString(), regular9, brush,
                                                new Rectangle(xshiftTrack[Math.Min(1 + (TrackPoint0 * 2) + 4, xshiftTrack.Length - 1)] - 100, ystart + 42, 100, 20), wrapstring);
                                        }
                                        else
                                        {
                                            g.DrawString(CurrentPlotInfo.TrackInfoList[track].LogTrackMax.ToString("F1"), regular9, brush,
                                                new Rectangle(xshiftTrack[Math.Min(1 + (TrackPoint0 * 2) + 4, xshiftTrack.Length - 1)] - 100, ystart + 42, 100, 20), wrapstring);    
                                        }

                                        Pen pen = new Pen(CurrentPlotInfo.TrackInfoList[track].ColorList[istr],
                                         (float)CurrentPlotInfo.TrackInfoList[track].LineWeightList[istr]);

                                        switch (CurrentPlotInfo.TrackInfoList[track].DashStyleList[istr])
                                        {
                                            case 0: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid; break;
                                            case 1: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
                                            case 2: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                                            case 3: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                                            case 4: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
                                        }

                                        g.DrawLine(pen, xshiftTrack[1 + (TrackPoint0 * 2)] + 5, ystart + 59, 
                                            xshiftTrack[Math.Min(1 + (TrackPoint0 * 2) + 4, xshiftTrack.Length - 1)] - 5, ystart + 59);
                                        pen.Dispose();
                                        brush.Dispose();


                                        // These captions share the x 350 column and the
                                        // Track3ColPoint counter with the three-track case, but
                                        // only the caption text is drawn.
                                        if ((CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count - 1) == istr)
                                        {
                                            for (int curveloop = 0; curveloop < CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count; curveloop++)
                                            {
                                                if (CurrentPlotInfo.TrackInfoList[track].DataDensityList[curveloop])
                                                {
                                                    wrapstring.Alignment = StringAlignment.Near;

                                                    SolidBrush brushdinsity = new SolidBrush(CurrentPlotInfo.TrackInfoList[track].ColorList[curveloop]);

                                                    g.DrawString(CurrentPlotInfo.TrackInfoList[track].CurveTagList[curveloop].Description, regular8, brushdinsity,
                                                        new Rectangle(xshiftTrack[3] + 10, ystart - 17 - Track3ColPoint * 20, 250, 20), wrapstring);

                                                    Pen penforADV = new Pen(CurrentPlotInfo.TrackInfoList[track].ColorList[curveloop]);
                                                    penforADV.Dispose();
                                                    brushdinsity.Dispose();

                                                    Track3ColPoint = Track3ColPoint + 1;
                                                }

                                            }
                                        }
                                    }  
                                }

                            }

                            // This sits outside the curve check, so a visible track with no curve
                            // in this row still keeps its column and the next track does not shift
                            // left.
                            TrackPoint0 = TrackPoint0 + 1;
                        }
                    }

                    // Only the bottom row (curve 0) carries the axis caption, centred in the 80 px
                    // gap between xshiftTrack[2] and xshiftTrack[3]. The axis name is at +5, the
                    // unit at +25 and the scale at +45.
                    if (istr == 0)
                    {
                        wrapstring.Alignment = StringAlignment.Center;

                        switch (CurrentPlotInfo.YAxisType)
                        {
                            case 0:
                                g.DrawString("MD", regular9, Brushes.Black, new Rectangle(xshiftTrack[2], ystart + 5, xshiftTrack[3] - xshiftTrack[2], 20), wrapstring);
                                // Any DepthUnit other than exactly "m" is labelled FEET.
                                if (CurrentPlotInfo.DepthUnit == "m")
                                {
                                    g.DrawString("METERS", regular9, Brushes.Black, new Rectangle(xshiftTrack[2], ystart + 25, xshiftTrack[3] - xshiftTrack[2], 20), wrapstring);
                                }
                                else
                                {
                                    g.DrawString("FEET", regular9, Brushes.Black, new Rectangle(xshiftTrack[2], ystart + 25, xshiftTrack[3] - xshiftTrack[2], 20), wrapstring);
                                }
                                break;
                            case 1:
                                g.DrawString("TVD", regular9, Brushes.Black, new Rectangle(xshiftTrack[2], ystart + 5, xshiftTrack[3] - xshiftTrack[2], 20), wrapstring);
                                // For TVD the unit string is printed as stored, not mapped to a
                                // word.
                                g.DrawString(CurrentPlotInfo.DepthUnit, regular9, Brushes.Black, new Rectangle(xshiftTrack[2], ystart + 25, xshiftTrack[3] - xshiftTrack[2], 20), wrapstring);
                                break;
                            case 2:
                                g.DrawString("TIME", regular9, Brushes.Black, new Rectangle(xshiftTrack[2], ystart + 5, xshiftTrack[3] - xshiftTrack[2], 20), wrapstring);
                                g.DrawString("inch", regular9, Brushes.Black, new Rectangle(xshiftTrack[2], ystart + 25, xshiftTrack[3] - xshiftTrack[2], 20), wrapstring);
                                break;
                        }

                        
                         
                        // Depth scales print as "1:" plus the value rounded to a whole number, so
                        // 500 gives "1:500" and 250.4 gives "1:250". A YAxisType outside 0 to 2
                        // gets neither caption.
                        switch (CurrentPlotInfo.YAxisType)
                        {
                            case 0:
                                g.DrawString("1:" + scale.ToString("f0"),
                                regular9, Brushes.Black, new Rectangle(xshiftTrack[2], ystart + 45, xshiftTrack[3] - xshiftTrack[2], 20), wrapstring);
                                break;
                            case 1:
                                g.DrawString("1:" + scale.ToString("f0"),
                                regular9, Brushes.Black, new Rectangle(xshiftTrack[2], ystart + 45, xshiftTrack[3] - xshiftTrack[2], 20), wrapstring);
                                break;
                            case 2:
                                // This is an exact comparison. A scale of 1 prints "1:1 hour";
                                // anything else prints one decimal with "hours", for example 0.5
                                // gives "1:0.5 hours" and 2 gives "1:2.0 hours".
                                if (scale == 1)
                                {
                                    g.DrawString("1:" + scale.ToString("f0") + " hour",
                                        regular9, Brushes.Black, new Rectangle(xshiftTrack[2], ystart + 45, xshiftTrack[3] - xshiftTrack[2], 20), wrapstring);
                                }
                                else
                                {
                                    g.DrawString("1:" + scale.ToString("f1") + " hours",
                                        regular9, Brushes.Black, new Rectangle(xshiftTrack[2], ystart + 45, xshiftTrack[3] - xshiftTrack[2], 20), wrapstring);
                                }
                                break;
                        }
                    }

                    // Each row advances 66 px, so the rows add (ilegend1 + 1) * 66 in total, the
                    // same figure GetPlotLegendHeight computes.
                    ystart = ystart + 66;
                }

                // A full-width rule from x 10 to 840 closes the legend just below the last row.
                g.DrawLine(DrawingPen, xshiftTrack[0], ystart, xshiftTrack[7], ystart);
                // Equals the incoming ystart plus idensity1 * 20 plus 66 per row. For one density
                // curve and three rows from 0, that is 0 + 20 + 198 = 218.
                ystartorginal = ystart;          
                ystart = ystart - depth1offset;
                printstep = 3;
            }

            // Disposes the shared GDI+ objects. The brushes and pens made for each box were
            // already disposed where they were used.
            regular8.Dispose(); bold8.Dispose(); regular9.Dispose(); bold9.Dispose(); regular10.Dispose();
            bold10.Dispose(); regular11.Dispose(); bold11.Dispose(); italic11.Dispose(); bold18.Dispose();
            DrawingPen.Dispose(); DrawingPenForCurve.Dispose(); wrapstring.Dispose();
            return ystartorginal;
        }

        /// <summary>
        /// Computes the height that PlotPaintLegendRows returns when started at y 0, without
        /// drawing, from the form's CurrentPlotInfo field. It writes the form fields ystart,
        /// ilegend1 and idensity1 instead of locals, so later readers of those fields see these
        /// values.
        /// </summary>
        private int GetPlotLegendHeight()
        {
            ystart = 0;
            ilegend1 = -1;
            idensity1 = 0;
            // Uses the same counting rules as the drawing: rows follow the tallest visible track,
            // and density flags count on every track, hidden ones included.
            for (int track = 0; track < CurrentPlotInfo.TrackInfoList.Count; track++)
            {
                if ((CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count - 1 > ilegend1) && (CurrentPlotInfo.TrackInfoList[track].Visible))
                {
                    ilegend1 = CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count - 1;                    
                }

                for (int curve = 0; curve < CurrentPlotInfo.TrackInfoList[track].CurveTagList.Count; curve++)
                {
                    if (CurrentPlotInfo.TrackInfoList[track].DataDensityList[curve])
                    {
                        idensity1 = idensity1 + 1;
                    }
                }
            }

            ystart = ystart + idensity1 * 20;

            // Adds 66 per row. With no visible curves ilegend1 stays -1 and only the density band
            // is returned. For example, visible tracks of 2 and 4 curves with two density flags
            // give 2 * 20 + 4 * 66 = 304.
            for (int istr = ilegend1; istr >= 0; istr--)
            {
                ystart = ystart + 66;
            }

            return ystart;
         }
    }
}
