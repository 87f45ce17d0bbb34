namespace TORMENEX
{
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Windows.Forms;
    
    public partial class FormTormeNex : System.Windows.Forms.Form
    {
        private int PlotPaintPlot(System.Drawing.Graphics g, int ystartin, PlotInfo CurrentPlotInfo_in)
        {
            #region deep copy CurrentPlotInfo for realtime plotting

            realtime_CurrentPlotInfo = new PlotInfo(CurrentPlotInfo_in.Name);
            realtime_CurrentPlotInfo.DepthUnit = CurrentPlotInfo_in.DepthUnit;
            realtime_CurrentPlotInfo.YAxisType = CurrentPlotInfo_in.YAxisType;
            realtime_CurrentPlotInfo.DepthScale = CurrentPlotInfo_in.DepthScale;
            realtime_CurrentPlotInfo.TimeScale = CurrentPlotInfo_in.TimeScale;
            realtime_CurrentPlotInfo.dataversion = CurrentPlotInfo_in.dataversion;
            realtime_CurrentPlotInfo.TrackInfoList = new List<TrackInfo>();
            for (int i = 0; i < CurrentPlotInfo_in.TrackInfoList.Count; i++)
            {
                TrackInfo _trackinfo = new TrackInfo(CurrentPlotInfo_in.TrackInfoList[i].Name);
                _trackinfo.Name = CurrentPlotInfo_in.TrackInfoList[i].Name;
                _trackinfo.Visible = CurrentPlotInfo_in.TrackInfoList[i].Visible;
                _trackinfo.GridVisible = CurrentPlotInfo_in.TrackInfoList[i].GridVisible;
                _trackinfo.ColorList = CurrentPlotInfo_in.TrackInfoList[i].ColorList;
                _trackinfo.FillingList = CurrentPlotInfo_in.TrackInfoList[i].FillingList;
                _trackinfo.FillingLColorList = CurrentPlotInfo_in.TrackInfoList[i].FillingLColorList;
                _trackinfo.FillingRColorList = CurrentPlotInfo_in.TrackInfoList[i].FillingRColorList;
                _trackinfo.FillingRThredhList = CurrentPlotInfo_in.TrackInfoList[i].FillingRThredhList;
                _trackinfo.FillingLThredhList = CurrentPlotInfo_in.TrackInfoList[i].FillingLThredhList;
                _trackinfo.DashStyleList = CurrentPlotInfo_in.TrackInfoList[i].DashStyleList;
                _trackinfo.LineWeightList = CurrentPlotInfo_in.TrackInfoList[i].LineWeightList;
                _trackinfo.DataDensityList = CurrentPlotInfo_in.TrackInfoList[i].DataDensityList;

                _trackinfo.ScaleType = CurrentPlotInfo_in.TrackInfoList[i].ScaleType;
                _trackinfo.LogTrackMin = CurrentPlotInfo_in.TrackInfoList[i].LogTrackMin;
                _trackinfo.LogDecadeCount = CurrentPlotInfo_in.TrackInfoList[i].LogDecadeCount;
                _trackinfo.LogTrackMax = CurrentPlotInfo_in.TrackInfoList[i].LogTrackMax;

                for (int j = 0; j < CurrentPlotInfo_in.TrackInfoList[i].CurveTagList.Count; j++)
                {
                    CurveTag _curvetag = new CurveTag(CurrentPlotInfo_in.TrackInfoList[i].CurveTagList[j].DataTag);
                    _curvetag.Description = CurrentPlotInfo_in.TrackInfoList[i].CurveTagList[j].Description;
                    _curvetag.Unit = CurrentPlotInfo_in.TrackInfoList[i].CurveTagList[j].Unit;
                    _curvetag.MinVal = CurrentPlotInfo_in.TrackInfoList[i].CurveTagList[j].MinVal;
                    _curvetag.MaxVal = CurrentPlotInfo_in.TrackInfoList[i].CurveTagList[j].MaxVal;
                    _curvetag.Visible = CurrentPlotInfo_in.TrackInfoList[i].CurveTagList[j].Visible;
                    _curvetag.Smoothing = CurrentPlotInfo_in.TrackInfoList[i].CurveTagList[j].Smoothing;
                    _curvetag.SmoothSpan = CurrentPlotInfo_in.TrackInfoList[i].CurveTagList[j].SmoothSpan;
                    _trackinfo.CurveTagList.Add(_curvetag);
                }
                realtime_CurrentPlotInfo.TrackInfoList.Add(_trackinfo);
            }

            realtime_CurrentPlotInfo.inonegroup = CurrentPlotInfo_in.inonegroup;
            #endregion deep copy CurrentPlotInfo for realtime plotting

            #region initiate plot variables

            realtime_pagemax = 110000; 
            realtime_pagenumber = 0;
            realtime_ystart = 0;
            realtime_ilegend1 = -1;
            realtime_ilegend2 = 0;
            realtime_imaxlegend2 = 0;
            realtime_printstep = 0; 
            realtime_ystartinpage = -1; 
            realtime_valuepoint = 0; 
            realtime_ycnt = 0; 
            realtime_plotpagepoint = 0;
            realtime_ystep = 10; 
            numberofstepsinblock = 10;

            #endregion initiate plot variables

            #region set depth and time status

            if (realtime_CurrentPlotInfo.YAxisType <= 1) // YAxisType == DepthIndex or TVD
            {
                realtime_scale = (int)realtime_CurrentPlotInfo.DepthScale;
                if (realtime_CurrentPlotInfo.DepthUnit == "ft")
                {
                    if (realtime_scale == 100 || realtime_scale == 200 || realtime_scale == 500 || realtime_scale == 1000)
                    {
                        realtime_ystep = 12;
                        realtime_scaleinterval = ( int)realtime_scale / 4;
                        numberofstepsinblock = 25;
                    }
                    else
                    {
                        realtime_ystep = 10;
                        realtime_scaleinterval = (int)realtime_scale / 12;

                    }
                }
                else
                {
                    realtime_ystep = 39.4;
                    realtime_scaleinterval = (int)realtime_scale / 10;
                }
                if (realtime_CurrentPlotInfo.YAxisType != 1)
                {
                    realtime_zeroscalepoint = (int)Math.Floor(realtime_depth1 / realtime_scaleinterval);
                    realtime_startdepthonplot = realtime_zeroscalepoint * realtime_scaleinterval;
                    realtime_minscale = 0;
                    realtime_maxscale = (int)Math.Ceiling(realtime_depth2 / realtime_scaleinterval) - realtime_zeroscalepoint;
                    realtime_depth1offset = (int)Math.Floor((realtime_depth1 - realtime_zeroscalepoint * realtime_scaleinterval) / realtime_scaleinterval * realtime_ystep * numberofstepsinblock + 0.5);
                    realtime_depth2offset = (int)Math.Floor((Math.Ceiling(realtime_depth2 / realtime_scaleinterval) * realtime_scaleinterval - realtime_depth2) / realtime_scaleinterval * realtime_ystep * numberofstepsinblock + 0.5);
                }
                else
                {
                    realtime_zeroscalepoint = (int)Math.Floor(realtime_depth1 / realtime_scaleinterval);
                    realtime_startdepthonplot = realtime_zeroscalepoint * realtime_scaleinterval;
                    realtime_minscale = 0;
                    realtime_maxscale = (int)Math.Ceiling(realtime_depth2 / realtime_scaleinterval) - realtime_zeroscalepoint;
                    realtime_depth1offset = (int)Math.Floor((realtime_depth1 - realtime_zeroscalepoint * realtime_scaleinterval) / realtime_scaleinterval * realtime_ystep * numberofstepsinblock + 0.5);
                    realtime_depth2offset = (int)Math.Floor((Math.Ceiling(realtime_depth2 / realtime_scaleinterval) * realtime_scaleinterval - realtime_depth2) / realtime_scaleinterval * realtime_ystep * numberofstepsinblock + 0.5);
                }
            }
            else // YAxisType == TIME
            {
                realtime_scale = realtime_CurrentPlotInfo.TimeScale; //in the unit of hour
                realtime_scaleintervaltime = new TimeSpan((long)(realtime_scale * 60 * 60) * (long)(1e+7)); //in the unit of 100ns
                realtime_minscale = 0;
                if (RealtimeDataRecordArrayForPlot.Count > 0)
                {
                    realtime_starttimeonplot = new DateTime(RealtimeDataRecordArrayForPlot[0].datetime.Year, RealtimeDataRecordArrayForPlot[0].datetime.Month, RealtimeDataRecordArrayForPlot[0].datetime.Day, RealtimeDataRecordArrayForPlot[0].datetime.Hour, 0, 0);
                    realtime_maxscale = (int)Math.Ceiling((RealtimeDataRecordArrayForPlot[RealtimeDataRecordArrayForPlot.Count - 1].datetime - realtime_starttimeonplot).TotalHours / realtime_scale);
                    realtime_depth1offset = (int)Math.Floor(((realtime_dt1 - realtime_starttimeonplot).TotalHours) / realtime_scale * realtime_ystep * numberofstepsinblock + 0.5);
                    realtime_depth2offset = (int)Math.Floor(((realtime_starttimeonplot.AddHours(realtime_maxscale * realtime_scale) - realtime_dt2).TotalHours) / realtime_scale * realtime_ystep * numberofstepsinblock + 0.5);
                }
            }

            #endregion set depth and time status

            #region set our display tracks

            realtime_icurrentscale = realtime_minscale;
            realtime_trackcnt = 0;
            for (int i = 0; i < realtime_CurrentPlotInfo.TrackInfoList.Count; i++)
            {
                if (realtime_CurrentPlotInfo.TrackInfoList[i].Visible)
                {
                    realtime_trackcnt++;
                }
                if (realtime_CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count - 1 > realtime_ilegend1 && realtime_CurrentPlotInfo.TrackInfoList[i].Visible)
                {
                    realtime_ilegend1 = realtime_CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count - 1;
                    realtime_imaxlegend2 = realtime_ilegend1;
                }
                for (int j = 0; j < realtime_CurrentPlotInfo.TrackInfoList[i].CurveTagList.Count; j++)
                {
                    realtime_CurrentPlotInfo.TrackInfoList[i].CurveTagList[j].PrevDepthTime = -999.25;
                    realtime_CurrentPlotInfo.TrackInfoList[i].CurveTagList[j].PrevVal = -999.25;
                }
            }
            #endregion set our display tracks
            if (RealtimeDataRecordArrayForPlot.Count==0) return 100;
            g.Clear(Color.White);
            int ystart = PlotPaintPlotBody(g, realtime_CurrentPlotInfo, RealtimeDataRecordArrayForPlot, realtime_ystep, numberofstepsinblock,
                realtime_ystart, realtime_depth1offset, realtime_scaleinterval, realtime_startdepthonplot,
                realtime_scaleintervaltime, realtime_starttimeonplot, realtime_maxscale, realtime_trackcnt);
            return PlotPaintPlotFooter(g, ystart, realtime_CurrentPlotInfo, realtime_scale);
        }

        /// <summary>
        /// Draws the track grid, the depth or time index and the curves of a plot body whose top
        /// edge is ystart, for the records given (sorted by the plot's Y axis), and returns the
        /// row below the body. The realtime plot, the preview, the JPEG and the printed pages all
        /// draw their body here; the parameters keep the names of the realtime fields this code was
        /// first written with, so each caller hands in its own scale.
        /// </summary>
        private int PlotPaintPlotBody(System.Drawing.Graphics g, PlotInfo CurrentPlotInfoFormalOut, List<DataRecordShort> RealtimeDataRecordArrayForPlot,
            double realtime_ystep, int numberofstepsinblock, int ystart, int depth1offset, int scaleinterval, int startdepthonplot,
            TimeSpan scaleintervaltime, DateTime starttimeonplot, int maxscale, int trackcnt)
        {
            int ycnt = 0;
            int pagenumber = 0;
            int pagemax;
            int printstep = 0;
            int valuepoint = 0;
            int plotpagepoint = 0;
            int ystartinpage = -1;
            int icurrentscale = 0;
            pagemax = (int)(maxscale * Math.Ceiling(realtime_ystep * numberofstepsinblock));
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            pagenumber++;
            Font normalfont9 = new Font("Arial", 9, FontStyle.Regular);
            int[] pxcoord = { 10, 135, 260, 340, 465, 590 , 715, 840};
            Pen pen1 = new Pen(Color.Black, 1);
            Pen pen2 = new Pen(Color.Black, 2);
            StringFormat f = new StringFormat();
            if (pagenumber == 1) printstep = 1;
            if (printstep <= 1) printstep = 2;
            
            ystartorginal = ystart ;
            ystart = ystart - depth1offset;
            printstep =3;
            if (printstep <= 3)
            {
                    int pageystep;
                    pageystep = ystartorginal + pagemax - 1-depth1offset;
                    int i1, i2, i2a, i3;

                    #region draw first column
                    if (CurrentPlotInfoFormalOut.TrackInfoList[0].ScaleType == 0)
                    {
                        for (i1 = 1; i1 < 3; i1++)
                        {
                            if (i1 == 2)
                            {
                                g.DrawLine(pen1, (float)pxcoord[i1], (float)ystartorginal, (float)pxcoord[i1], (float)pageystep);
                            }
                            else
                                g.DrawLine(pen2gray, (int)(pxcoord[i1]), (int)(ystartorginal), (int)(pxcoord[i1]), (int)(pageystep));
                            if (i1 != 3)
                            {
                                for (i3 = 25; i3 <= 100; i3 += 25)
                                {
                                    g.DrawLine(pen1gray, (int)(pxcoord[i1 - 1] + i3), (int)(ystartorginal), (int)(pxcoord[i1 - 1] + i3), (int)(pageystep));
                                }
                            }
                        }
                        g.DrawLine(pen1, (float)pxcoord[0], (float)ystartorginal, (float)pxcoord[0], (float)pageystep);
                    }
                    else
                    {
                        double decadewidth = 250.0 / CurrentPlotInfoFormalOut.TrackInfoList[0].LogDecadeCount;
                        for (double ld = CurrentPlotInfoFormalOut.TrackInfoList[0].LogTrackMin;
                            ld < CurrentPlotInfoFormalOut.TrackInfoList[0].LogTrackMax;
                            ld = ld * 10)
                        {
                            for (int ldd =1; ldd<=9; ldd++)
                            {
                                double log = Math.Log10(ldd * ld) - Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[0].LogTrackMin);
                                g.DrawLine(pen1gray, pxcoord[0] + (int)(log * decadewidth), (int)(ystartorginal), pxcoord[0] + (int)(log * decadewidth), (int)(pageystep));
                            }
                        
                        }
                        g.DrawLine(pen1, (float)pxcoord[0] + 250, (float)ystartorginal, (float)pxcoord[0] + 250, (float)pageystep);
                        g.DrawLine(pen1, (float)pxcoord[0], (float)ystartorginal, (float)pxcoord[0], (float)pageystep);
                    }
                    #endregion draw first column
                    #region draw second column
                    if (trackcnt == 3)
                    {
                        if (CurrentPlotInfoFormalOut.TrackInfoList[1].ScaleType == 0)
                        {
                            for (i2 = 3; i2 < 6; i2++)
                            {
                                if (i2 == 5)
                                {
                                    g.DrawLine(pen1, (float)pxcoord[i2], (float)ystartorginal, (float)pxcoord[i2], (float)pageystep);
                                }
                                else
                                    g.DrawLine(pen2gray, (int)(pxcoord[i2]), (int)(ystartorginal), (int)(pxcoord[i2]), (int)(pageystep));
                                if (i2 != 3)
                                {
                                    for (i3 = 25; i3 <= 100; i3 += 25)
                                    {
                                        g.DrawLine(pen1gray, (int)(pxcoord[i2 - 1] + i3), (int)(ystartorginal), (int)(pxcoord[i2 - 1] + i3), (int)(pageystep));
                                    }
                                }
                            }
                            g.DrawLine(pen1, (float)pxcoord[3], (float)ystartorginal, (float)pxcoord[3], (float)pageystep);
                        }
                        else
                        {
                            double decadewidth = 250.0 / CurrentPlotInfoFormalOut.TrackInfoList[1].LogDecadeCount;
                            for (double ld = CurrentPlotInfoFormalOut.TrackInfoList[1].LogTrackMin;
                                ld < CurrentPlotInfoFormalOut.TrackInfoList[1].LogTrackMax;
                                ld = ld * 10)
                            {
                                for (int ldd = 1; ldd <= 9; ldd++)
                                {
                                    double log = Math.Log10(ldd * ld) - Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[1].LogTrackMin);
                                    g.DrawLine(pen1gray, pxcoord[3] + (int)(log * decadewidth), (int)(ystartorginal), pxcoord[3] + (int)(log * decadewidth), (int)(pageystep));
                                }

                            }
                            g.DrawLine(pen2gray, (float)pxcoord[3] + 250, (float)ystartorginal, (float)pxcoord[3] + 250, (float)pageystep);
                            g.DrawLine(pen1, (float)pxcoord[3], (float)ystartorginal, (float)pxcoord[3], (float)pageystep);
                        }
                        if (CurrentPlotInfoFormalOut.TrackInfoList[2].ScaleType == 0)
                        {
                            for (i2a = 6; i2a < 8; i2a++)
                            {
                                if (i2a == 7)
                                {
                                    g.DrawLine(pen1, (float)pxcoord[i2a], (float)ystartorginal, (float)pxcoord[i2a], (float)pageystep);
                                }
                                else
                                    g.DrawLine(pen2gray, (int)(pxcoord[i2a]), (int)(ystartorginal), (int)(pxcoord[i2a]), (int)(pageystep));
                                if (i2a != 3)
                                {
                                    for (i3 = 25; i3 <= 100; i3 += 25)
                                    {
                                        g.DrawLine(pen1gray, (int)(pxcoord[i2a - 1] + i3), (int)(ystartorginal), (int)(pxcoord[i2a - 1] + i3), (int)(pageystep));
                                    }
                                }

                            }
                            
                        }
                        else
                        {
                            double decadewidth = 250.0 / CurrentPlotInfoFormalOut.TrackInfoList[2].LogDecadeCount;
                            for (double ld = CurrentPlotInfoFormalOut.TrackInfoList[2].LogTrackMin;
                                ld < CurrentPlotInfoFormalOut.TrackInfoList[2].LogTrackMax;
                                ld = ld * 10)
                            {
                                for (int ldd = 1; ldd <= 9; ldd++)
                                {
                                    double log = Math.Log10(ldd * ld) - Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[2].LogTrackMin);
                                    g.DrawLine(pen1gray, pxcoord[5] + (int)(log * decadewidth), (int)(ystartorginal), pxcoord[5] + (int)(log * decadewidth), (int)(pageystep));
                                }

                            }
                            g.DrawLine(pen1, (float)pxcoord[5] + 250, (float)ystartorginal, (float)pxcoord[5] + 250, (float)pageystep);
                        }
                    }
                    else
                    {
                        int i23;
                        i23 = 1;
                        if (CurrentPlotInfoFormalOut.TrackInfoList[2].Visible)
                        {
                            i23 = 2;
                        }
                        if (CurrentPlotInfoFormalOut.TrackInfoList[i23].ScaleType == 0)
                        {
                            for (i2 = 3; i2 < 8; i2++, i2++)
                            {
                                if (i2 < 7)
                                {
                                    g.DrawLine(pen2gray, (int)(pxcoord[i2]), (int)(ystartorginal), (int)(pxcoord[i2]), (int)(pageystep));
                                }
                                else
                                {
                                    g.DrawLine(pen1, (float)pxcoord[i2], (float)ystartorginal, (float)pxcoord[i2], (float)pageystep);
                                }
                                if (i2 != 3)
                                {
                                    for (i3 = 0; i3 < 260; i3 += 50)
                                    {
                                        g.DrawLine(pen1gray, pxcoord[i2 - 2] + i3, (int)(ystartorginal), pxcoord[i2 - 2] + i3, (int)(pageystep));
                                    }
                                }
                            }
                            g.DrawLine(pen1, (float)pxcoord[3], (float)ystartorginal, (float)pxcoord[3], (float)pageystep);
                        }
                        else
                        {
                            double decadewidth = 500.0 / CurrentPlotInfoFormalOut.TrackInfoList[i23].LogDecadeCount;
                            for (double ld = CurrentPlotInfoFormalOut.TrackInfoList[i23].LogTrackMin;
                                ld < CurrentPlotInfoFormalOut.TrackInfoList[i23].LogTrackMax;
                                ld = ld * 10)
                            {
                                for (int ldd = 1; ldd <= 9; ldd++)
                                {
                                    double log = Math.Log10(ldd * ld) - Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[i23].LogTrackMin);
                                    g.DrawLine(pen1gray, pxcoord[3] + (int)(log * decadewidth), (int)(ystartorginal), pxcoord[3] + (int)(log * decadewidth), (int)(pageystep));
                                }

                            }
                            g.DrawLine(pen1, (float)pxcoord[3] + 500, (float)ystartorginal, (float)pxcoord[3] + 500, (float)pageystep);
                        }
                    }
                    #endregion draw second column
                    #region draw depth index
                    if (ystartinpage == -1) ystartinpage = ystart;
                    while (ystart <= pageystep)
                    {
                        int i_hstep;
                        for (i_hstep = 1; i_hstep < numberofstepsinblock; i_hstep++)
                        {
                            if (ystart + i_hstep * realtime_ystep >= ystartorginal && ystart + i_hstep * realtime_ystep <= pageystep)
                            {
                                if (i_hstep % 5 == 0 && numberofstepsinblock == 25)
                                {
                                    g.DrawLine(pen2gray, (int)(pxcoord[0] + 1), (int)(ystart + i_hstep * realtime_ystep), (int)(pxcoord[2] - 1), (int)(ystart + i_hstep * realtime_ystep));
                                    g.DrawLine(pen2gray, (int)(pxcoord[3] + 1), (int)(ystart + i_hstep * realtime_ystep), (int)(pxcoord[7] - 1), (int)(ystart + i_hstep * realtime_ystep));
                                }
                                else
                                {
                                    g.DrawLine(pen1gray, (int)(pxcoord[0] + 1), (int)(ystart + i_hstep * realtime_ystep), (int)(pxcoord[2] - 1), (int)(ystart + i_hstep * realtime_ystep));
                                    g.DrawLine(pen1gray, (int)(pxcoord[3] + 1), (int)(ystart + i_hstep * realtime_ystep), (int)(pxcoord[7] - 1), (int)(ystart + i_hstep * realtime_ystep));
                                }
                            }
                            if (i_hstep == 5)
                            {
                                if (CurrentPlotInfoFormalOut.YAxisType <= 1
                                    && CurrentPlotInfoFormalOut.DepthUnit == "m")
                                {
                                    f.Alignment = StringAlignment.Center;
                                    if (ystart + i_hstep * realtime_ystep >= ystartorginal && ystart + i_hstep * realtime_ystep <= pageystep)
                                    {
                                        if (System.Math.Abs((ystart + i_hstep * realtime_ystep) - ystartorginal) < 8)
                                        {
                                            if (maxscale != ycnt)
                                                g.DrawString((startdepthonplot + (ycnt + 0.5) * scaleinterval).ToString(),
                                                normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep), pxcoord[3] - pxcoord[2], 20), f);
                                            else
                                                g.DrawString((startdepthonplot + (ycnt + 0.5) * scaleinterval).ToString(),
                                                normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 7, pxcoord[3] - pxcoord[2], 20), f);
                                        }

                                        else
                                            if (maxscale != ycnt)
                                                g.DrawString((startdepthonplot + (ycnt + 0.5) * scaleinterval).ToString(),
                                                normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 8, pxcoord[3] - pxcoord[2], 20), f);
                                            else g.DrawString((startdepthonplot + (ycnt + 0.5) * scaleinterval).ToString(),
                                                normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 15, pxcoord[3] - pxcoord[2], 20), f);
                                    }
                                }
                            }
                        }
                        icurrentscale++;
                        if (ystart + i_hstep * realtime_ystep >= ystartorginal && ystart + i_hstep * realtime_ystep <= pageystep)
                        {
                            g.DrawLine(pen2gray, (int)(pxcoord[0] + 1), (int)(ystart + i_hstep * realtime_ystep), (int)(pxcoord[2] - 1), (int)(ystart + i_hstep * realtime_ystep));
                            g.DrawLine(pen2gray, (int)(pxcoord[3] + 1), (int)(ystart + i_hstep * realtime_ystep), (int)(pxcoord[7] - 1), (int)(ystart + i_hstep * realtime_ystep));
                        }
                        ycnt++;
                        f.Alignment = StringAlignment.Center;
                        if (CurrentPlotInfoFormalOut.YAxisType <= 1)
                        {
                            #region DepthIndex axisType
                            if (ystart + i_hstep * realtime_ystep >= ystartorginal && ystart + i_hstep * realtime_ystep <= pageystep)
                            {
                                if (System.Math.Abs((ystart + i_hstep * realtime_ystep) - ystartorginal) < 8)
                                {
                                    if (maxscale != ycnt)
                                        g.DrawString((startdepthonplot + ycnt * scaleinterval).ToString(),
                            normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep), pxcoord[3] - pxcoord[2], 20), f);
                                    else
                                        g.DrawString((startdepthonplot + ycnt * scaleinterval).ToString(),
                            normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 7, pxcoord[3] - pxcoord[2], 20), f);
                                }

                                else
                                    if (maxscale != ycnt)
                                        g.DrawString((startdepthonplot + ycnt * scaleinterval).ToString(),
                            normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 8, pxcoord[3] - pxcoord[2], 20), f);
                                    else g.DrawString((startdepthonplot + ycnt * scaleinterval).ToString(),
                    normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 15, pxcoord[3] - pxcoord[2], 20), f);

                                yfirst = false;
                            }

                            #endregion DepthIndex axisType
                        }
                        else
                        {
                            #region Time axisType
                            if (ystart + i_hstep * realtime_ystep >= ystartorginal && ystart + i_hstep * realtime_ystep <= pageystep)
                            {
                                if (System.Math.Abs((ystart + i_hstep * realtime_ystep) - ystartorginal) < 8)
                                {
                                    if (maxscale != ycnt)
                                    {

                                        g.DrawString((starttimeonplot.AddHours(ycnt * scaleintervaltime.TotalHours)).ToString("yyyy-MM-dd"),
                                        normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 18, pxcoord[3] - pxcoord[2], 18), f);

                                        g.DrawString((starttimeonplot.AddHours(ycnt * scaleintervaltime.TotalHours)).ToString("HH:mm:ss"),
                                        normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep), pxcoord[3] - pxcoord[2], 20), f);
                                    }
                                    else
                                    {

                                        g.DrawString((starttimeonplot.AddHours(ycnt * scaleintervaltime.TotalHours)).ToString("yyyy-MM-dd"),
                                        normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 25, pxcoord[3] - pxcoord[2], 18), f);
                                        g.DrawString((starttimeonplot.AddHours(ycnt * scaleintervaltime.TotalHours)).ToString("HH:mm:ss"),
                                        normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 7, pxcoord[3] - pxcoord[2], 20), f);
                                    }
                                }

                                else
                                    if (maxscale != ycnt)
                                    {
                                        g.DrawString((starttimeonplot.AddHours(ycnt * scaleintervaltime.TotalHours)).ToString("yyyy-MM-dd"),
                                       normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 26, pxcoord[3] - pxcoord[2], 18), f);
                                        g.DrawString((starttimeonplot.AddHours(ycnt * scaleintervaltime.TotalHours)).ToString("HH:mm:ss"),
                                        normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 8, pxcoord[3] - pxcoord[2], 20), f);
                                    }

                                    else
                                    {
                                        g.DrawString((starttimeonplot.AddHours(ycnt * scaleintervaltime.TotalHours)).ToString("yyyy-MM-dd"),
                                       normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 33, pxcoord[3] - pxcoord[2], 18), f);
                                        g.DrawString((starttimeonplot.AddHours(ycnt * scaleintervaltime.TotalHours)).ToString("HH:mm:ss"),
                                        normalfont9, Brushes.Black, new Rectangle(pxcoord[2], (int)(ystart + i_hstep * realtime_ystep) - 15, pxcoord[3] - pxcoord[2], 20), f);
                                    }
                            }

                            #endregion Time axisType
                        }

                        ystart = ystart + (int)Math.Ceiling(realtime_ystep *numberofstepsinblock);
                    }
                    #endregion draw depth index
                    #region draw curves

                    // positive process
                    if (CurrentPlotInfoFormalOut.YAxisType == 0)
                    {
                        float square = 0;
                        while ((RealtimeDataRecordArrayForPlot[valuepoint].depth - startdepthonplot) / scaleinterval * Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax <= pageystep)
                        {
                            if (valuepoint < RealtimeDataRecordArrayForPlot.Count)
                            {
                                int g1 = 0;//g1: seems should be deprecated;

                                for (int k0 = 0; k0 < CurrentPlotInfoFormalOut.TrackInfoList.Count; k0++)
                                {
                                    TrackInfo trackinfo = CurrentPlotInfoFormalOut.TrackInfoList[k0];
                                    if (trackinfo.Visible)
                                    {
                                        g1++;
                                        if (g1 > 3) break;
                                        int xvalue = 0;
                                        switch (g1)
                                        {
                                            case 1:
                                                xvalue = pxcoord[0];
                                                break;
                                            case 2:
                                                xvalue = pxcoord[3];
                                                break;
                                            case 3:
                                                xvalue = pxcoord[5];
                                                break;
                                        }

                                        for (int tag1 = 0; tag1 < trackinfo.CurveTagList.Count; tag1++)
                                        {

                                            int matchindex = GetTagIdx(trackinfo.CurveTagList[tag1].DataTag);
                                            if (matchindex >= 0)
                                            {
                                                if (matchindex == RealtimeDataRecordArrayForPlot[valuepoint].tagidx || (matchindex == 53 && RealtimeDataRecordArrayForPlot[valuepoint].tagidx == 43))
                                                {
                                                    square = RealtimeDataRecordArrayForPlot[valuepoint].value;
                                                    if (matchindex == 53) square = RealtimeDataRecordArrayForPlot[valuepoint].tvdepth;
                                                    if (square != -999.25)
                                                    {
                                                        double plotwidth = 250;

                                                        if (trackcnt < 3 && g1 > 1) plotwidth = 500;

                                                        double logdecadewidth = plotwidth / trackinfo.LogDecadeCount;

                                                        int wellvalue = -1; int wellvalue1 = -1;

                                                        double smsquare = 0;
                                                        if (trackinfo.CurveTagList[tag1].Smoothing
                                                            && matchindex != 53) //Bit Depth do not smooth anyway it is straight line when sampling.
                                                        {
                                                            int Ismooth = valuepoint;
                                                            int Ismoothcount = 0;
                                                            while (Ismooth >= 0
                                                                && System.Math.Abs(RealtimeDataRecordArrayForPlot[valuepoint].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                                <= trackinfo.CurveTagList[tag1].SmoothSpan / 2)
                                                            {
                                                                if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                    && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                                {
                                                                    smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                    Ismoothcount++;
                                                                }
                                                                Ismooth--;
                                                            }
                                                            Ismooth = valuepoint + 1;
                                                            if (Ismooth < RealtimeDataRecordArrayForPlot.Count)
                                                            {
                                                                while (Ismooth < RealtimeDataRecordArrayForPlot.Count
                                                                    && System.Math.Abs(RealtimeDataRecordArrayForPlot[valuepoint].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                                    <= trackinfo.CurveTagList[tag1].SmoothSpan / 2)
                                                                {
                                                                    if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                        && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                                    {
                                                                        smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                        Ismoothcount++;
                                                                    }
                                                                    Ismooth++;
                                                                }
                                                            }
                                                            smsquare = smsquare / Ismoothcount;
                                                        }

                                                        else
                                                        {
                                                            smsquare = square;
                                                        }


                                                        if (trackinfo.ScaleType == 0)
                                                        {
                                                            wellvalue = (int)(((smsquare - trackinfo.CurveTagList[tag1].MinVal) * plotwidth /
                                                                (trackinfo.CurveTagList[tag1].MaxVal - trackinfo.CurveTagList[tag1].MinVal)) + xvalue);
                                                        }
                                                        else
                                                        {
                                                            double log10zone = smsquare;
                                                            if (log10zone > 0)
                                                                wellvalue = (int)((Math.Log10(log10zone) -
                                                                    Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k0].LogTrackMin))
                                                                    * logdecadewidth + xvalue);
                                                        }

                                                        wellvalue1 = (int)((RealtimeDataRecordArrayForPlot[valuepoint].depth - startdepthonplot) / scaleinterval 
                                                            * Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                        int wellvalue_pre = wellvalue; int wellvalue1_pre = wellvalue1;
                                                        if (trackinfo.CurveTagList[tag1].PrevVal != -999.25)
                                                        {
                                                            if (trackinfo.ScaleType == 0)
                                                            {
                                                                wellvalue_pre = (int)(((trackinfo.CurveTagList[tag1].PrevVal - trackinfo.CurveTagList[tag1].MinVal) * plotwidth /
                                                                    (trackinfo.CurveTagList[tag1].MaxVal - trackinfo.CurveTagList[tag1].MinVal)) + xvalue);
                                                            }
                                                            else
                                                            {
                                                                double log10zone = trackinfo.CurveTagList[tag1].PrevVal;
                                                                if (log10zone > 0)
                                                                    wellvalue_pre = (int)((Math.Log10(log10zone) -
                                                                        Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k0].LogTrackMin))
                                                                        * logdecadewidth + xvalue);
                                                            }
                                                            wellvalue1_pre = (int)((trackinfo.CurveTagList[tag1].PrevDepthTime - startdepthonplot) / scaleinterval * Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                        }
                                                        Pen newpen = new Pen(trackinfo.ColorList[tag1], (float)trackinfo.LineWeightList[tag1]);

                                                        #region for setting pen's dash style
                                                        int dash = trackinfo.DashStyleList[tag1];
                                                        switch (dash)
                                                        {
                                                            case 0:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                                                break;
                                                            case 1:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                                                break;
                                                            case 2:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                                                                break;
                                                            case 3:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                                                break;
                                                            case 4:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                                                                break;
                                                        }
                                                        #endregion for setting pen's dash style

                                                        #region Smoothing process
                                                        int nowvalue = wellvalue; int nowvalue1 = wellvalue1; int nowvalue_pre = wellvalue_pre; int nowvalue1_pre = wellvalue1_pre;

                                                        if ((wellvalue >= xvalue || wellvalue_pre >= xvalue)
                                                            && (wellvalue <= xvalue + plotwidth || wellvalue_pre <= xvalue + plotwidth))
                                                        {
                                                            if (wellvalue < xvalue)
                                                            {
                                                                nowvalue = xvalue;
                                                                if (wellvalue_pre == xvalue) nowvalue1 = nowvalue1_pre;
                                                                else
                                                                {
                                                                    double ratio = (xvalue - wellvalue) / (double)(wellvalue_pre - xvalue);
                                                                    nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                                }
                                                            }
                                                            if (wellvalue_pre < xvalue)
                                                            {
                                                                nowvalue_pre = xvalue;
                                                                if (wellvalue == xvalue) nowvalue1_pre = nowvalue1;
                                                                else
                                                                {
                                                                    double ratio = (xvalue - wellvalue_pre) / (double)(wellvalue - xvalue);
                                                                    nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                                }
                                                            }
                                                            if (wellvalue > xvalue + plotwidth)
                                                            {
                                                                nowvalue = xvalue + (int)plotwidth;
                                                                if (wellvalue_pre == xvalue + plotwidth)
                                                                    nowvalue1 = nowvalue1_pre;
                                                                else
                                                                {
                                                                    double ratio = (xvalue + plotwidth - wellvalue) / (double)(wellvalue_pre - (xvalue + plotwidth));
                                                                    nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                                }
                                                            }
                                                            if (wellvalue_pre > xvalue + plotwidth)
                                                            {
                                                                nowvalue_pre = xvalue + (int)(plotwidth);
                                                                if (wellvalue == xvalue + plotwidth) nowvalue1_pre = nowvalue1;
                                                                else
                                                                {
                                                                    double ratio = (xvalue + plotwidth - wellvalue_pre) / (double)(wellvalue - (xvalue + plotwidth));
                                                                    nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                                }
                                                            }
                                                            g.DrawLine(newpen, nowvalue, nowvalue1, nowvalue_pre, nowvalue1_pre);

                                                        }
                                                        #endregion Smoothing process

                                                        if (CurrentPlotInfoFormalOut.TrackInfoList[k0].DataDensityList[tag1])
                                                        {
                                                            Pen newpen2 = new Pen(CurrentPlotInfoFormalOut.TrackInfoList[k0].ColorList[tag1],
                                                                (float)(trackinfo.LineWeightList[tag1] + 1));

                                                            if (g1 == 1)
                                                            {
                                                                g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                    (int)wellvalue1,
                                                                    (int)(pxcoord[2] + 5),
                                                                    (int)wellvalue1);
                                                                g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                    (int)wellvalue1_pre,
                                                                    (int)(pxcoord[2] + 5),
                                                                    (int)wellvalue1_pre);
                                                            }
                                                            else
                                                            {
                                                                g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                    (int)wellvalue1,
                                                                    (int)(pxcoord[3] - 5),
                                                                    (int)wellvalue1);
                                                                g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                    (int)wellvalue1_pre,
                                                                    (int)(pxcoord[3] - 5),
                                                                    (int)wellvalue1_pre);
                                                            }
                                                            if (RealtimeDataRecordArrayForPlot[valuepoint].depth - trackinfo.CurveTagList[tag1].PrevDepthTime > 3
                                                                && RealtimeDataRecordArrayForPlot[valuepoint].depth - trackinfo.CurveTagList[tag1].PrevDepthTime < 12
                                                                && CurrentProjectInfo.DepthUnit == "m"
                                                                ||
                                                                RealtimeDataRecordArrayForPlot[valuepoint].depth - trackinfo.CurveTagList[tag1].PrevDepthTime > 10
                                                                && RealtimeDataRecordArrayForPlot[valuepoint].depth - trackinfo.CurveTagList[tag1].PrevDepthTime < 40
                                                                && CurrentProjectInfo.DepthUnit != "m"
                                                                )
                                                            {
                                                                if (g1 == 1)
                                                                {
                                                                    g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0),
                                                                        (int)(pxcoord[2] + 5),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0));
                                                                    g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0),
                                                                        (int)(pxcoord[2] + 5),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0));
                                                                }
                                                                else
                                                                {
                                                                    g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0),
                                                                        (int)(pxcoord[3] - 5),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0));
                                                                    g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0),
                                                                        (int)(pxcoord[3] - 5),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0));
                                                                }

                                                            }
                                                            newpen2.Dispose();
                                                        }

                                                        newpen.Dispose();
                                                        CurrentPlotInfoFormalOut.TrackInfoList[k0].CurveTagList[tag1].PrevVal = smsquare;
                                                        CurrentPlotInfoFormalOut.TrackInfoList[k0].CurveTagList[tag1].PrevDepthTime = RealtimeDataRecordArrayForPlot[valuepoint].depth;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            valuepoint++;
                            if (valuepoint >= RealtimeDataRecordArrayForPlot.Count) break;
                        }

                        if (valuepoint < RealtimeDataRecordArrayForPlot.Count)
                        {
                            int g1 = 0;
                            for (int k = 0; k < CurrentPlotInfoFormalOut.TrackInfoList.Count; k++)
                            {
                                TrackInfo trackinfo = CurrentPlotInfoFormalOut.TrackInfoList[k];
                                if (trackinfo.Visible)
                                {
                                    g1++;
                                    if (g1 > 3) break;
                                    int xvalue = 0;
                                    switch (g1)
                                    {
                                        case 1:
                                            xvalue = pxcoord[0];
                                            break;
                                        case 2:
                                            xvalue = pxcoord[3];
                                            break;
                                        case 3:
                                            xvalue = pxcoord[5];
                                            break;
                                    }
                                    for (int tag = 0; tag < trackinfo.CurveTagList.Count; tag++)
                                    {
                                        int matchindex = GetTagIdx(trackinfo.CurveTagList[tag].DataTag);

                                        for (int irec = valuepoint; irec < RealtimeDataRecordArrayForPlot.Count; irec++)
                                        {
                                            if (matchindex == RealtimeDataRecordArrayForPlot[irec].tagidx
                                                || (matchindex == 53 && RealtimeDataRecordArrayForPlot[irec].tagidx == 43))
                                            {
                                                square = RealtimeDataRecordArrayForPlot[irec].value;
                                                if (matchindex == 53) square = RealtimeDataRecordArrayForPlot[irec].tvdepth;

                                                if (square != -999.25)
                                                {
                                                    int plotwidth = 250;
                                                    if (trackcnt < 3 && g1 > 1) plotwidth = 500;
                                                    double logdecadewidth = (double)plotwidth / trackinfo.LogDecadeCount;

                                                    int wellvalue = -1; int wellvalue1 = -1;

                                                    double smsquare = 0;
                                                    if (trackinfo.CurveTagList[tag].Smoothing
                                                        && matchindex != 53) //Bit Depth do not smooth anyway it is straight line when sampling.
                                                    {
                                                        int Ismooth = irec;
                                                        int Ismoothcount = 0;
                                                        while (Ismooth >= 0
                                                            && System.Math.Abs(RealtimeDataRecordArrayForPlot[irec].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                            <= trackinfo.CurveTagList[tag].SmoothSpan / 2)
                                                        {
                                                            if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                            {
                                                                smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                Ismoothcount++;
                                                            }
                                                            Ismooth--;
                                                        }
                                                        Ismooth = irec + 1;
                                                        if (Ismooth < RealtimeDataRecordArrayForPlot.Count)
                                                        {
                                                            while (Ismooth < RealtimeDataRecordArrayForPlot.Count
                                                                && System.Math.Abs(RealtimeDataRecordArrayForPlot[irec].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                                <= trackinfo.CurveTagList[tag].SmoothSpan / 2)
                                                            {
                                                                if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                    && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                                {
                                                                    smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                    Ismoothcount++;
                                                                }
                                                                Ismooth++;
                                                            }
                                                        }
                                                        if (Ismoothcount != 0)
                                                        {
                                                            smsquare = smsquare / Ismoothcount;
                                                        }
                                                        else smsquare = RealtimeDataRecordArrayForPlot[irec].value;
                                                    }

                                                    else
                                                    {
                                                        smsquare = square;
                                                    }

                                                    if (trackinfo.ScaleType == 0)
                                                    {
                                                        wellvalue = (int)(((smsquare - trackinfo.CurveTagList[tag].MinVal) * plotwidth /
                                                            (trackinfo.CurveTagList[tag].MaxVal - trackinfo.CurveTagList[tag].MinVal)) + xvalue);
                                                    }
                                                    else
                                                    {
                                                        double log10zone = smsquare;
                                                        if (log10zone > 0)
                                                            wellvalue = (int)((Math.Log10(log10zone) -
                                                                Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k].LogTrackMin))
                                                                * logdecadewidth + xvalue);
                                                    }

                                                    wellvalue1 = (int)((RealtimeDataRecordArrayForPlot[irec].depth - startdepthonplot) / scaleinterval * Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                    int wellvalue_pre = wellvalue; int wellvalue1_pre = wellvalue1;
                                                    if (trackinfo.CurveTagList[tag].PrevVal != -999.25)
                                                    {
                                                        if (trackinfo.ScaleType == 0)
                                                        {
                                                            wellvalue_pre = (int)(((trackinfo.CurveTagList[tag].PrevVal - trackinfo.CurveTagList[tag].MinVal) * plotwidth /
                                                                (trackinfo.CurveTagList[tag].MaxVal - trackinfo.CurveTagList[tag].MinVal)) + xvalue);
                                                        }
                                                        else
                                                        {
                                                            double log10zone = trackinfo.CurveTagList[tag].PrevVal;

                                                            if (log10zone > 0)
                                                                wellvalue_pre = (int)((Math.Log10(log10zone) -
                                                                    Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k].LogTrackMin))
                                                                    * logdecadewidth + xvalue);
                                                        }
                                                        wellvalue1_pre = (int)((trackinfo.CurveTagList[tag].PrevDepthTime - startdepthonplot) / scaleinterval * Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                    }
                                                    Pen newpen = new Pen(trackinfo.ColorList[tag], (float)trackinfo.LineWeightList[tag]);

                                                    #region for setting pen's dash style
                                                    int dash = trackinfo.DashStyleList[tag];
                                                    switch (dash)
                                                    {
                                                        case 0:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                                            break;
                                                        case 1:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                                            break;
                                                        case 2:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                                                            break;
                                                        case 3:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                                            break;
                                                        case 4:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                                                            break;
                                                    }
                                                    #endregion for setting pen's dash style

                                                    #region Smoothing process
                                                    int nowvalue = wellvalue; int nowvalue1 = wellvalue1;
                                                    int nowvalue_pre = wellvalue_pre; int nowvalue1_pre = wellvalue1_pre;
                                                    if ((wellvalue >= xvalue || wellvalue_pre >= xvalue)
                                                        && (wellvalue <= xvalue + plotwidth || wellvalue_pre <= xvalue + plotwidth))
                                                    {
                                                        if (wellvalue < xvalue)
                                                        {
                                                            nowvalue = xvalue;
                                                            if (wellvalue_pre == xvalue) nowvalue1 = nowvalue1_pre;
                                                            else
                                                            {
                                                                double ratio = (xvalue - wellvalue) / (double)(wellvalue_pre - xvalue);
                                                                nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                            }
                                                        }
                                                        if (wellvalue_pre < xvalue)
                                                        {
                                                            nowvalue_pre = xvalue;
                                                            if (wellvalue == xvalue) nowvalue1_pre = nowvalue1;
                                                            else
                                                            {
                                                                double ratio = (xvalue - wellvalue_pre) / (double)(wellvalue - xvalue);
                                                                nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                            }
                                                        }
                                                        if (wellvalue > xvalue + plotwidth)
                                                        {
                                                            nowvalue = xvalue + (int)(plotwidth);
                                                            if (wellvalue_pre == xvalue + plotwidth)
                                                                nowvalue1 = nowvalue1_pre;
                                                            else
                                                            {
                                                                double ratio = (xvalue + plotwidth - wellvalue) / (double)(wellvalue_pre - (xvalue + plotwidth));
                                                                nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                            }
                                                        }
                                                        if (wellvalue_pre > xvalue + plotwidth)
                                                        {
                                                            nowvalue_pre = xvalue + (int)(plotwidth);
                                                            if (wellvalue == xvalue + plotwidth) nowvalue1_pre = nowvalue1;
                                                            else
                                                            {
                                                                double ratio = (xvalue + plotwidth - wellvalue_pre) / (double)(wellvalue - (xvalue + plotwidth));
                                                                nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                            }
                                                        }

                                                        g.DrawLine(newpen, nowvalue, nowvalue1, nowvalue_pre, nowvalue1_pre);
                                                    }
                                                    #endregion Smoothing process

                                                    if (CurrentPlotInfoFormalOut.TrackInfoList[k].DataDensityList[tag])
                                                    {
                                                        Pen newpen2 = new Pen(CurrentPlotInfoFormalOut.TrackInfoList[k].ColorList[tag],
                                                            (float)(trackinfo.LineWeightList[tag] + 1));

                                                        if (g1 == 1)
                                                        {
                                                            g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                (int)wellvalue1,
                                                                (int)(pxcoord[2] + 5),
                                                                (int)wellvalue1);
                                                            g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                (int)wellvalue1_pre,
                                                                (int)(pxcoord[2] + 5),
                                                                (int)wellvalue1_pre);
                                                        }
                                                        else
                                                        {
                                                            g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                (int)wellvalue1,
                                                                (int)(pxcoord[3] - 5),
                                                                (int)wellvalue1);
                                                            g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                (int)wellvalue1_pre,
                                                                (int)(pxcoord[3] - 5),
                                                                (int)wellvalue1_pre);
                                                        }
                                                        if (RealtimeDataRecordArrayForPlot[irec].depth - trackinfo.CurveTagList[tag].PrevDepthTime > 3
                                                            && RealtimeDataRecordArrayForPlot[irec].depth - trackinfo.CurveTagList[tag].PrevDepthTime < 12
                                                            && CurrentProjectInfo.DepthUnit == "m"
                                                            ||
                                                            RealtimeDataRecordArrayForPlot[irec].depth - trackinfo.CurveTagList[tag].PrevDepthTime > 10
                                                            && RealtimeDataRecordArrayForPlot[irec].depth - trackinfo.CurveTagList[tag].PrevDepthTime < 40
                                                            && CurrentProjectInfo.DepthUnit != "m"
                                                            )
                                                        {
                                                            if (g1 == 1)
                                                            {
                                                                g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0),
                                                                    (int)(pxcoord[2] + 5),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0));
                                                                g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0),
                                                                    (int)(pxcoord[2] + 5),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0));
                                                            }
                                                            else
                                                            {
                                                                g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0),
                                                                    (int)(pxcoord[3] - 5),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0));
                                                                g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0),
                                                                    (int)(pxcoord[3] - 5),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0));
                                                            }

                                                        }
                                                        newpen2.Dispose();
                                                    }
                                                    newpen.Dispose();
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // positive process end here, then anti-postive begin, antipositive if for bug in TVD
                    }

                    else if (CurrentPlotInfoFormalOut.YAxisType==1) //anti-postive
                    {
                        float square = 0;
                        while ((RealtimeDataRecordArrayForPlot[valuepoint].tvdepth - startdepthonplot) / scaleinterval * Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax <= pageystep)
                        {
                            if (valuepoint < RealtimeDataRecordArrayForPlot.Count)
                            {
                                int g1 = 0;
                                for (int k = 0; k < CurrentPlotInfoFormalOut.TrackInfoList.Count; k++)
                                {
                                    TrackInfo trackinfo = CurrentPlotInfoFormalOut.TrackInfoList[k];
                                    if (trackinfo.Visible)
                                    {
                                        g1++;
                                        if (g1 > 3) break;
                                        int xvalue = 0;
                                        switch (g1)
                                        {
                                            case 1:
                                                xvalue = pxcoord[0];
                                                break;
                                            case 2:
                                                xvalue = pxcoord[3];
                                                break;
                                            case 3:
                                                xvalue = pxcoord[5];
                                                break;
                                        }
                                        for (int tag = 0; tag < trackinfo.CurveTagList.Count; tag++)
                                        {
                                            int matchindex = GetTagIdx(trackinfo.CurveTagList[tag].DataTag);
                                            if (matchindex >= 0)
                                            {
                                                if (matchindex == RealtimeDataRecordArrayForPlot[valuepoint].tagidx
                                                    || (matchindex == 53 && RealtimeDataRecordArrayForPlot[valuepoint].tagidx == 43))
                                                {
                                                    square = RealtimeDataRecordArrayForPlot[valuepoint].value;
                                                    if (matchindex == 53) square = RealtimeDataRecordArrayForPlot[valuepoint].tvdepth;

                                                    if (square != -999.25)
                                                    {
                                                        double plotwidth = 250;

                                                        if (trackcnt < 3 && g1 > 1) plotwidth = 500;
                                                        double logdecadewidth = plotwidth / trackinfo.LogDecadeCount;
                                                        int wellvalue = -1; int wellvalue1 = -1;
                                                        double smsquare = 0;
                                                        if (trackinfo.CurveTagList[tag].Smoothing
                                                            && matchindex != 53) //Bit Depth do not smooth anyway it is straight line when sampling.
                                                        {
                                                            int Ismooth = valuepoint;
                                                            int Ismoothcount = 0;
                                                            while (Ismooth >= 0
                                                                && System.Math.Abs(RealtimeDataRecordArrayForPlot[valuepoint].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                                <= trackinfo.CurveTagList[tag].SmoothSpan / 2)
                                                            {
                                                                if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                    && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                                {
                                                                    smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                    Ismoothcount++;
                                                                }
                                                                Ismooth--;
                                                            }
                                                            Ismooth = valuepoint + 1;
                                                            if (Ismooth < RealtimeDataRecordArrayForPlot.Count)
                                                            {
                                                                while (Ismooth < RealtimeDataRecordArrayForPlot.Count
                                                                    && System.Math.Abs(RealtimeDataRecordArrayForPlot[valuepoint].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                                    <= trackinfo.CurveTagList[tag].SmoothSpan / 2)
                                                                {
                                                                    if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                        && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                                    {
                                                                        smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                        Ismoothcount++;
                                                                    }
                                                                    Ismooth++;
                                                                }
                                                            }
                                                            smsquare = smsquare / Ismoothcount;
                                                        }

                                                        else
                                                        {
                                                            smsquare = square;
                                                        }

                                                        if (trackinfo.ScaleType == 0)
                                                        {
                                                            wellvalue = (int)(((smsquare - trackinfo.CurveTagList[tag].MinVal) * plotwidth /
                                                                (trackinfo.CurveTagList[tag].MaxVal - trackinfo.CurveTagList[tag].MinVal)) + xvalue);
                                                        }
                                                        else
                                                        {
                                                            double log10zone = smsquare;
                                                            if (log10zone > 0)
                                                                wellvalue = (int)((Math.Log10(log10zone) -
                                                                    Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k].LogTrackMin))
                                                                    * logdecadewidth + xvalue);
                                                        }

                                                        wellvalue1 = (int)((RealtimeDataRecordArrayForPlot[valuepoint].tvdepth - startdepthonplot) / scaleinterval * Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                        int wellvalue_pre = wellvalue; int wellvalue1_pre = wellvalue1;
                                                        if (trackinfo.CurveTagList[tag].PrevVal != -999.25)
                                                        {
                                                            if (trackinfo.ScaleType == 0)
                                                            {
                                                                wellvalue_pre = (int)(((trackinfo.CurveTagList[tag].PrevVal - trackinfo.CurveTagList[tag].MinVal) * plotwidth /
                                                                    (trackinfo.CurveTagList[tag].MaxVal - trackinfo.CurveTagList[tag].MinVal)) + xvalue);
                                                            }
                                                            else
                                                            {
                                                                double log10zone = trackinfo.CurveTagList[tag].PrevVal;
                                                                if (log10zone > 0)
                                                                    wellvalue_pre = (int)((Math.Log10(log10zone) -
                                                                        Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k].LogTrackMin))
                                                                        * logdecadewidth + xvalue);
                                                            }
                                                            wellvalue1_pre = (int)((trackinfo.CurveTagList[tag].PrevDepthTime - startdepthonplot) / scaleinterval * Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                        }
                                                        Pen newpen = new Pen(trackinfo.ColorList[tag], (float)trackinfo.LineWeightList[tag]);

                                                        #region for setting pen's dash style
                                                        int dash = trackinfo.DashStyleList[tag];
                                                        switch (dash)
                                                        {
                                                            case 0:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                                                break;
                                                            case 1:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                                                break;
                                                            case 2:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                                                                break;
                                                            case 3:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                                                break;
                                                            case 4:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                                                                break;
                                                        }
                                                        #endregion for setting pen's dash style

                                                        #region Smoothing process
                                                        int nowvalue = wellvalue; int nowvalue1 = wellvalue1; int nowvalue_pre = wellvalue_pre; int nowvalue1_pre = wellvalue1_pre;
                                                        if ((wellvalue >= xvalue || wellvalue_pre >= xvalue)
                                                            && (wellvalue <= xvalue + plotwidth || wellvalue_pre <= xvalue + plotwidth))
                                                        {
                                                            if (wellvalue < xvalue)
                                                            {
                                                                nowvalue = xvalue;
                                                                if (wellvalue_pre == xvalue) nowvalue1 = nowvalue1_pre;
                                                                else
                                                                {
                                                                    double ratio = (xvalue - wellvalue) / (double)(wellvalue_pre - xvalue);
                                                                    nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                                }
                                                            }
                                                            if (wellvalue_pre < xvalue)
                                                            {
                                                                nowvalue_pre = xvalue;
                                                                if (wellvalue == xvalue) nowvalue1_pre = nowvalue1;
                                                                else
                                                                {
                                                                    double ratio = (xvalue - wellvalue_pre) / (double)(wellvalue - xvalue);
                                                                    nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                                }
                                                            }
                                                            if (wellvalue > xvalue + plotwidth)
                                                            {
                                                                nowvalue = xvalue + (int)(plotwidth);
                                                                if (wellvalue_pre == xvalue + plotwidth)
                                                                    nowvalue1 = nowvalue1_pre;
                                                                else
                                                                {
                                                                    double ratio = (xvalue + plotwidth - wellvalue) / (double)(wellvalue_pre - (xvalue + plotwidth));
                                                                    nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                                }
                                                            }
                                                            if (wellvalue_pre > xvalue + plotwidth)
                                                            {
                                                                nowvalue_pre = xvalue + (int)(plotwidth);
                                                                if (wellvalue == xvalue + plotwidth) nowvalue1_pre = nowvalue1;
                                                                else
                                                                {
                                                                    double ratio = (xvalue + plotwidth - wellvalue_pre) / (double)(wellvalue - (xvalue + plotwidth));
                                                                    nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                                }
                                                            }
                                                            g.DrawLine(newpen, nowvalue, nowvalue1, nowvalue_pre, nowvalue1_pre);
                                                        }
                                                        #endregion Smoothing process

                                                        if (CurrentPlotInfoFormalOut.TrackInfoList[k].DataDensityList[tag])
                                                        {
                                                            Pen newpen2 = new Pen(CurrentPlotInfoFormalOut.TrackInfoList[k].ColorList[tag],
                                                                (float)(trackinfo.LineWeightList[tag] + 1));

                                                            if (g1 == 1)
                                                            {
                                                                g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                    (int)wellvalue1,
                                                                    (int)(pxcoord[2] + 5),
                                                                    (int)wellvalue1);
                                                                g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                    (int)wellvalue1_pre,
                                                                    (int)(pxcoord[2] + 5),
                                                                    (int)wellvalue1_pre);
                                                            }
                                                            else
                                                            {
                                                                g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                    (int)wellvalue1,
                                                                    (int)(pxcoord[3] - 5),
                                                                    (int)wellvalue1);
                                                                g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                    (int)wellvalue1_pre,
                                                                    (int)(pxcoord[3] - 5),
                                                                    (int)wellvalue1_pre);
                                                            }
                                                            if (RealtimeDataRecordArrayForPlot[valuepoint].tvdepth - trackinfo.CurveTagList[tag].PrevDepthTime > 3
                                                                && RealtimeDataRecordArrayForPlot[valuepoint].tvdepth - trackinfo.CurveTagList[tag].PrevDepthTime < 12
                                                                && CurrentProjectInfo.DepthUnit == "m"
                                                                ||
                                                                RealtimeDataRecordArrayForPlot[valuepoint].tvdepth - trackinfo.CurveTagList[tag].PrevDepthTime > 10
                                                                && RealtimeDataRecordArrayForPlot[valuepoint].tvdepth - trackinfo.CurveTagList[tag].PrevDepthTime < 40
                                                                && CurrentProjectInfo.DepthUnit != "m"
                                                                )
                                                            {
                                                                if (g1 == 1)
                                                                {
                                                                    g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0),
                                                                        (int)(pxcoord[2] + 5),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0));
                                                                    g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0),
                                                                        (int)(pxcoord[2] + 5),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0));
                                                                }
                                                                else
                                                                {
                                                                    g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0),
                                                                        (int)(pxcoord[3] - 5),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0));
                                                                    g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0),
                                                                        (int)(pxcoord[3] - 5),
                                                                        (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0));
                                                                }

                                                            }
                                                            newpen2.Dispose();
                                                        }

                                                        newpen.Dispose();
                                                        CurrentPlotInfoFormalOut.TrackInfoList[k].CurveTagList[tag].PrevVal = smsquare;
                                                        CurrentPlotInfoFormalOut.TrackInfoList[k].CurveTagList[tag].PrevDepthTime = RealtimeDataRecordArrayForPlot[valuepoint].tvdepth;

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            valuepoint++;
                            if (valuepoint >= RealtimeDataRecordArrayForPlot.Count) break;
                        }

                        if (valuepoint < RealtimeDataRecordArrayForPlot.Count)
                        {
                            int g1 = 0;
                            for (int k = 0; k < CurrentPlotInfoFormalOut.TrackInfoList.Count; k++)
                            {
                                TrackInfo trackinfo = CurrentPlotInfoFormalOut.TrackInfoList[k];
                                if (trackinfo.Visible)
                                {
                                    g1++;
                                    if (g1 > 3) break;
                                    int xvalue = 0;
                                    switch (g1)
                                    {
                                        case 1:
                                            xvalue = pxcoord[0];
                                            break;
                                        case 2:
                                            xvalue = pxcoord[3];
                                            break;
                                        case 3:
                                            xvalue = pxcoord[5];
                                            break;
                                    }
                                    for (int tag = 0; tag < trackinfo.CurveTagList.Count; tag++)
                                    {
                                        int matchindex = GetTagIdx(trackinfo.CurveTagList[tag].DataTag);

                                        for (int irec = valuepoint; irec < RealtimeDataRecordArrayForPlot.Count; irec++)
                                        {
                                            if (matchindex == RealtimeDataRecordArrayForPlot[irec].tagidx
                                                || (matchindex == 53 && RealtimeDataRecordArrayForPlot[irec].tagidx == 43))
                                            {
                                                square = RealtimeDataRecordArrayForPlot[irec].value;
                                                if (matchindex == 53) square = RealtimeDataRecordArrayForPlot[irec].tvdepth;

                                                if (square != -999.25)
                                                {
                                                    int plotwidth = 250;
                                                    if (trackcnt < 3 && g1 > 1) plotwidth = 500;
                                                    double logdecadewidth = (double)plotwidth / trackinfo.LogDecadeCount;

                                                    int wellvalue = -1; int wellvalue1 = -1;

                                                    double smsquare = 0;
                                                    if (trackinfo.CurveTagList[tag].Smoothing
                                                        && matchindex != 53) //Bit Depth do not smooth anyway it is straight line when sampling.
                                                    {
                                                        int Ismooth = irec;
                                                        int Ismoothcount = 0;
                                                        while (Ismooth >= 0
                                                            && System.Math.Abs(RealtimeDataRecordArrayForPlot[irec].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                            <= trackinfo.CurveTagList[tag].SmoothSpan / 2)
                                                        {
                                                            if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                            {
                                                                smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                Ismoothcount++;
                                                            }
                                                            Ismooth--;
                                                        }
                                                        Ismooth = irec + 1;
                                                        if (Ismooth < RealtimeDataRecordArrayForPlot.Count)
                                                        {
                                                            while (Ismooth < RealtimeDataRecordArrayForPlot.Count
                                                                && System.Math.Abs(RealtimeDataRecordArrayForPlot[irec].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                                <= trackinfo.CurveTagList[tag].SmoothSpan / 2)
                                                            {
                                                                if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                    && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                                {
                                                                    smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                    Ismoothcount++;
                                                                }
                                                                Ismooth++;
                                                            }
                                                        }
                                                        if (Ismoothcount != 0)
                                                        {
                                                            smsquare = smsquare / Ismoothcount;
                                                        }
                                                        else smsquare = RealtimeDataRecordArrayForPlot[irec].value;
                                                    }

                                                    else
                                                    {
                                                        smsquare = square;
                                                    }

                                                    if (trackinfo.ScaleType == 0)
                                                    {
                                                        wellvalue = (int)(((smsquare - trackinfo.CurveTagList[tag].MinVal) * plotwidth /
                                                            (trackinfo.CurveTagList[tag].MaxVal - trackinfo.CurveTagList[tag].MinVal)) + xvalue);
                                                    }
                                                    else
                                                    {
                                                        double log10zone = smsquare;
                                                        if (log10zone > 0)
                                                            wellvalue = (int)((Math.Log10(log10zone) -
                                                                Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k].LogTrackMin))
                                                                * logdecadewidth + xvalue);
                                                    }

                                                    wellvalue1 = (int)((RealtimeDataRecordArrayForPlot[irec].tvdepth - startdepthonplot) / scaleinterval *
                                                        Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                    int wellvalue_pre = wellvalue; int wellvalue1_pre = wellvalue1;
                                                    if (trackinfo.CurveTagList[tag].PrevVal != -999.25)
                                                    {
                                                        if (trackinfo.ScaleType == 0)
                                                        {
                                                            wellvalue_pre = (int)(((trackinfo.CurveTagList[tag].PrevVal - trackinfo.CurveTagList[tag].MinVal) * plotwidth /
                                                                (trackinfo.CurveTagList[tag].MaxVal - trackinfo.CurveTagList[tag].MinVal)) + xvalue);
                                                        }
                                                        else
                                                        {
                                                            double log10zone = trackinfo.CurveTagList[tag].PrevVal;

                                                            if (log10zone > 0)
                                                                wellvalue_pre = (int)((Math.Log10(log10zone) -
                                                                    Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k].LogTrackMin))
                                                                    * logdecadewidth + xvalue);
                                                        }
                                                        wellvalue1_pre = (int)((trackinfo.CurveTagList[tag].PrevDepthTime - startdepthonplot) / scaleinterval *
                                                            Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                    }
                                                    Pen newpen = new Pen(trackinfo.ColorList[tag], (float)trackinfo.LineWeightList[tag]);

                                                    #region for setting pen's dash style
                                                    int dash = trackinfo.DashStyleList[tag];
                                                    switch (dash)
                                                    {
                                                        case 0:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                                            break;
                                                        case 1:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                                            break;
                                                        case 2:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                                                            break;
                                                        case 3:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                                            break;
                                                        case 4:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                                                            break;
                                                    }
                                                    #endregion for setting pen's dash style

                                                    #region Smoothing process
                                                    int nowvalue = wellvalue; int nowvalue1 = wellvalue1; int nowvalue_pre = wellvalue_pre; int nowvalue1_pre = wellvalue1_pre;
                                                    if ((wellvalue >= xvalue || wellvalue_pre >= xvalue)
                                                        && (wellvalue <= xvalue + plotwidth || wellvalue_pre <= xvalue + plotwidth))
                                                    {
                                                        if (wellvalue < xvalue)
                                                        {
                                                            nowvalue = xvalue;
                                                            if (wellvalue_pre == xvalue) nowvalue1 = nowvalue1_pre;
                                                            else
                                                            {
                                                                double ratio = (xvalue - wellvalue) / (double)(wellvalue_pre - xvalue);
                                                                nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                            }
                                                        }
                                                        if (wellvalue_pre < xvalue)
                                                        {
                                                            nowvalue_pre = xvalue;
                                                            if (wellvalue == xvalue) nowvalue1_pre = nowvalue1;
                                                            else
                                                            {
                                                                double ratio = (xvalue - wellvalue_pre) / (double)(wellvalue - xvalue);
                                                                nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                            }
                                                        }
                                                        if (wellvalue > xvalue + plotwidth)
                                                        {
                                                            nowvalue = xvalue + (int)(plotwidth);
                                                            if (wellvalue_pre == xvalue + plotwidth)
                                                                nowvalue1 = nowvalue1_pre;
                                                            else
                                                            {
                                                                double ratio = (xvalue + plotwidth - wellvalue) / (double)(wellvalue_pre - (xvalue + plotwidth));
                                                                nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                            }
                                                        }
                                                        if (wellvalue_pre > xvalue + plotwidth)
                                                        {
                                                            nowvalue_pre = xvalue + (int)(plotwidth);
                                                            if (wellvalue == xvalue + plotwidth) nowvalue1_pre = nowvalue1;
                                                            else
                                                            {
                                                                double ratio = (xvalue + plotwidth - wellvalue_pre) / (double)(wellvalue - (xvalue + plotwidth));
                                                                nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                            }
                                                        }

                                                        g.DrawLine(newpen, nowvalue, nowvalue1, nowvalue_pre, nowvalue1_pre);
                                                    }
                                                    #endregion Smoothing process

                                                    if (CurrentPlotInfoFormalOut.TrackInfoList[k].DataDensityList[tag])
                                                    {
                                                        Pen newpen2 = new Pen(CurrentPlotInfoFormalOut.TrackInfoList[k].ColorList[tag],
                                                            (float)(trackinfo.LineWeightList[tag] + 1));

                                                        if (g1 == 1)
                                                        {
                                                            g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                (int)wellvalue1,
                                                                (int)(pxcoord[2] + 5),
                                                                (int)wellvalue1);
                                                            g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                (int)wellvalue1_pre,
                                                                (int)(pxcoord[2] + 5),
                                                                (int)wellvalue1_pre);
                                                        }
                                                        else
                                                        {
                                                            g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                (int)wellvalue1,
                                                                (int)(pxcoord[3] - 5),
                                                                (int)wellvalue1);
                                                            g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                (int)wellvalue1_pre,
                                                                (int)(pxcoord[3] - 5),
                                                                (int)wellvalue1_pre);
                                                        }
                                                        if (RealtimeDataRecordArrayForPlot[irec].tvdepth - trackinfo.CurveTagList[tag].PrevDepthTime > 3
                                                            && RealtimeDataRecordArrayForPlot[irec].tvdepth - trackinfo.CurveTagList[tag].PrevDepthTime < 12
                                                            && CurrentProjectInfo.DepthUnit == "m"
                                                            ||
                                                            RealtimeDataRecordArrayForPlot[irec].tvdepth - trackinfo.CurveTagList[tag].PrevDepthTime > 10
                                                            && RealtimeDataRecordArrayForPlot[irec].tvdepth - trackinfo.CurveTagList[tag].PrevDepthTime < 40
                                                            && CurrentProjectInfo.DepthUnit != "m"
                                                            )
                                                        {
                                                            if (g1 == 1)
                                                            {
                                                                g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0),
                                                                    (int)(pxcoord[2] + 5),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0));
                                                                g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0),
                                                                    (int)(pxcoord[2] + 5),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0));
                                                            }
                                                            else
                                                            {
                                                                g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0),
                                                                    (int)(pxcoord[3] - 5),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) / 3.0));
                                                                g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0),
                                                                    (int)(pxcoord[3] - 5),
                                                                    (int)(wellvalue1 + (wellvalue1_pre - wellvalue1) * 2 / 3.0));
                                                            }

                                                        }
                                                        newpen2.Dispose();
                                                    }
                                                    newpen.Dispose();
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } // anti-positive end here;

                    else
                    {
                        float square = 0;
                        while ((RealtimeDataRecordArrayForPlot[valuepoint].datetime - starttimeonplot).TotalHours / scaleintervaltime.TotalHours * Math.Ceiling(realtime_ystep * numberofstepsinblock) +
                            ystartinpage - plotpagepoint * pagemax <= pageystep)
                        {
                            if (valuepoint < RealtimeDataRecordArrayForPlot.Count)
                            {
                                int g1 = 0;
                                for (int k1 = 0; k1 < CurrentPlotInfoFormalOut.TrackInfoList.Count; k1++)
                                {
                                    TrackInfo trackinfo = CurrentPlotInfoFormalOut.TrackInfoList[k1];
                                    if (trackinfo.Visible)
                                    {
                                        g1++;
                                        if (g1 > 3) break;
                                        int xvalue = 0;
                                        switch (g1)
                                        {
                                            case 1:
                                                xvalue = pxcoord[0];
                                                break;
                                            case 2:
                                                xvalue = pxcoord[3];
                                                break;
                                            case 3:
                                                xvalue = pxcoord[5];
                                                break;
                                        }
                                        for (int tag = 0; tag < trackinfo.CurveTagList.Count; tag++)
                                        {
                                            int matchindex = GetTagIdx(trackinfo.CurveTagList[tag].DataTag);
                                            if (matchindex >= 0)
                                            {
                                                if (matchindex == RealtimeDataRecordArrayForPlot[valuepoint].tagidx
                                                    || (matchindex == 53 && RealtimeDataRecordArrayForPlot[valuepoint].tagidx == 43))
                                                {
                                                    square = RealtimeDataRecordArrayForPlot[valuepoint].value;
                                                    if (matchindex == 53) square = RealtimeDataRecordArrayForPlot[valuepoint].tvdepth;
                                                    if (square != -999.25)
                                                    {
                                                        double plotwidth = 250;
                                                        if (trackcnt < 3 && g1 > 1) plotwidth = 500;
                                                        double logdecadewidth = plotwidth / trackinfo.LogDecadeCount;

                                                        int wellvalue = -1; int wellvalue1 = -1;

                                                        double smsquare = 0;
                                                        if (trackinfo.CurveTagList[tag].Smoothing
                                                            && matchindex != 53) //Bit Depth do not smooth anyway it is straight line when sampling.
                                                        {
                                                            int Ismooth = valuepoint;
                                                            int Ismoothcount = 0;
                                                            while (Ismooth >= 0
                                                                && System.Math.Abs(RealtimeDataRecordArrayForPlot[valuepoint].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                                <= trackinfo.CurveTagList[tag].SmoothSpan / 2)
                                                            {
                                                                if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                    && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                                {
                                                                    smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                    Ismoothcount++;
                                                                }
                                                                Ismooth--;
                                                            }
                                                            Ismooth = valuepoint + 1;
                                                            if (Ismooth < RealtimeDataRecordArrayForPlot.Count)
                                                            {
                                                                while (Ismooth < RealtimeDataRecordArrayForPlot.Count
                                                                    && System.Math.Abs(RealtimeDataRecordArrayForPlot[valuepoint].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                                    <= trackinfo.CurveTagList[tag].SmoothSpan / 2)
                                                                {
                                                                    if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                        && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                                    {
                                                                        smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                        Ismoothcount++;
                                                                    }
                                                                    Ismooth++;
                                                                }
                                                            }
                                                            smsquare = smsquare / Ismoothcount;
                                                        }

                                                        else
                                                        {
                                                            smsquare = square;
                                                        }

                                                        if (trackinfo.ScaleType == 0)
                                                        {
                                                            wellvalue = (int)(((smsquare - trackinfo.CurveTagList[tag].MinVal) * plotwidth /
                                                                (trackinfo.CurveTagList[tag].MaxVal - trackinfo.CurveTagList[tag].MinVal)) + xvalue);
                                                        }
                                                        else
                                                        {
                                                            double log10zone = smsquare;
                                                            if (log10zone > 0)
                                                                wellvalue = (int)((Math.Log10(log10zone) -
                                                                    Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k1].LogTrackMin))
                                                                    * logdecadewidth + xvalue);
                                                        }

                                                        wellvalue1 = (int)((RealtimeDataRecordArrayForPlot[valuepoint].datetime - starttimeonplot).TotalHours / scaleintervaltime.TotalHours * Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                        int wellvalue_pre = wellvalue; int wellvalue1_pre = wellvalue1;
                                                        if (trackinfo.CurveTagList[tag].PrevVal != -999.25)
                                                        {
                                                            if (trackinfo.ScaleType == 0)
                                                            {
                                                                wellvalue_pre = (int)(((trackinfo.CurveTagList[tag].PrevVal - trackinfo.CurveTagList[tag].MinVal) * plotwidth /
                                                                    (trackinfo.CurveTagList[tag].MaxVal - trackinfo.CurveTagList[tag].MinVal)) + xvalue);
                                                            }
                                                            else
                                                            {
                                                                double log10zone = trackinfo.CurveTagList[tag].PrevVal;
                                                                if (log10zone > 0)
                                                                    wellvalue_pre = (int)((Math.Log10(log10zone) -
                                                                        Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k1].LogTrackMin))
                                                                        * logdecadewidth + xvalue);
                                                            }
                                                            wellvalue1_pre = (int)((trackinfo.CurveTagList[tag].PrevTime - starttimeonplot).TotalHours / scaleintervaltime.TotalHours * Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                        }
                                                        Pen newpen = new Pen(trackinfo.ColorList[tag], (float)trackinfo.LineWeightList[tag]);

                                                        #region for setting pen's dash style
                                                        int dash = trackinfo.DashStyleList[tag];
                                                        switch (dash)
                                                        {
                                                            case 0:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                                                break;
                                                            case 1:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                                                break;
                                                            case 2:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                                                                break;
                                                            case 3:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                                                break;
                                                            case 4:
                                                                newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                                                                break;
                                                        }
                                                        #endregion for setting pen's dash style

                                                        #region Smoothing process
                                                        int nowvalue = wellvalue; int nowvalue1 = wellvalue1; int nowvalue_pre = wellvalue_pre; int nowvalue1_pre = wellvalue1_pre;
                                                        if ((wellvalue >= xvalue || wellvalue_pre >= xvalue)
                                                            && (wellvalue <= xvalue + plotwidth || wellvalue_pre <= xvalue + plotwidth))
                                                        {
                                                            if (wellvalue < xvalue)
                                                            {
                                                                nowvalue = xvalue;
                                                                if (wellvalue_pre == xvalue) nowvalue1 = nowvalue1_pre;
                                                                else
                                                                {
                                                                    double ratio = (xvalue - wellvalue) / (double)(wellvalue_pre - xvalue);
                                                                    nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                                }
                                                            }
                                                            if (wellvalue_pre < xvalue)
                                                            {
                                                                nowvalue_pre = xvalue;
                                                                if (wellvalue == xvalue) nowvalue1_pre = nowvalue1;
                                                                else
                                                                {
                                                                    double ratio = (xvalue - wellvalue_pre) / (double)(wellvalue - xvalue);
                                                                    nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                                }
                                                            }
                                                            if (wellvalue > xvalue + plotwidth)
                                                            {
                                                                nowvalue = xvalue + (int)(plotwidth);
                                                                if (wellvalue_pre == xvalue + plotwidth)
                                                                    nowvalue1 = nowvalue1_pre;
                                                                else
                                                                {
                                                                    double ratio = (xvalue + plotwidth - wellvalue) / (double)(wellvalue_pre - (xvalue + plotwidth));
                                                                    nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                                }
                                                            }
                                                            if (wellvalue_pre > xvalue + plotwidth)
                                                            {
                                                                nowvalue_pre = xvalue + (int)(plotwidth);
                                                                if (wellvalue == xvalue + plotwidth) nowvalue1_pre = nowvalue1;
                                                                else
                                                                {
                                                                    double ratio = (xvalue + plotwidth - wellvalue_pre) / (double)(wellvalue - (xvalue + plotwidth));
                                                                    nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                                }
                                                            }

                                                            g.DrawLine(newpen, nowvalue, nowvalue1, nowvalue_pre, nowvalue1_pre);
                                                        }
                                                        #endregion Smoothing process

                                                        if (CurrentPlotInfoFormalOut.TrackInfoList[k1].DataDensityList[tag])
                                                        {
                                                            Pen newpen2 = new Pen(CurrentPlotInfoFormalOut.TrackInfoList[k1].ColorList[tag],
                                                                (float)(trackinfo.LineWeightList[tag] + 1));

                                                            if (g1 == 1)
                                                            {
                                                                g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                    (int)wellvalue1,
                                                                    (int)(pxcoord[2] + 5),
                                                                    (int)wellvalue1);
                                                                g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                    (int)wellvalue1_pre,
                                                                    (int)(pxcoord[2] + 5),
                                                                    (int)wellvalue1_pre);
                                                            }
                                                            else
                                                            {
                                                                g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                    (int)wellvalue1,
                                                                    (int)(pxcoord[3] - 5),
                                                                    (int)wellvalue1);
                                                                g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                    (int)wellvalue1_pre,
                                                                    (int)(pxcoord[3] - 5),
                                                                    (int)wellvalue1_pre);
                                                            }

                                                            newpen2.Dispose();
                                                        }

                                                        newpen.Dispose();
                                                        CurrentPlotInfoFormalOut.TrackInfoList[k1].CurveTagList[tag].PrevVal = smsquare;
                                                        CurrentPlotInfoFormalOut.TrackInfoList[k1].CurveTagList[tag].PrevTime = RealtimeDataRecordArrayForPlot[valuepoint].datetime;

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            valuepoint++;
                            if (valuepoint >= RealtimeDataRecordArrayForPlot.Count) break;
                        }

                        if (valuepoint < RealtimeDataRecordArrayForPlot.Count)
                        {
                            int g1 = 0;
                            for (int k = 0; k < CurrentPlotInfoFormalOut.TrackInfoList.Count; k++)
                            {
                                TrackInfo trackinfo = CurrentPlotInfoFormalOut.TrackInfoList[k];
                                if (trackinfo.Visible)
                                {
                                    g1++;
                                    if (g1 > 3) break;
                                    int xvalue = 0;
                                    switch (g1)
                                    {
                                        case 1:
                                            xvalue = pxcoord[0];
                                            break;
                                        case 2:
                                            xvalue = pxcoord[3];
                                            break;
                                        case 3:
                                            xvalue = pxcoord[5];
                                            break;
                                    }
                                    for (int tag = 0; tag < trackinfo.CurveTagList.Count; tag++)
                                    {
                                        int matchindex = GetTagIdx(trackinfo.CurveTagList[tag].DataTag);
                                        for (int irec = valuepoint; irec < RealtimeDataRecordArrayForPlot.Count; irec++)
                                        {
                                            if (matchindex == RealtimeDataRecordArrayForPlot[irec].tagidx
                                                || (matchindex == 53 && RealtimeDataRecordArrayForPlot[irec].tagidx == 43))
                                            {
                                                square = RealtimeDataRecordArrayForPlot[irec].value;
                                                if (matchindex == 53) square = RealtimeDataRecordArrayForPlot[irec].tvdepth;
                                                if (square != -999.25)
                                                {
                                                    double plotwidth = 250;
                                                    if (trackcnt < 3 && g1 > 1) plotwidth = 500;
                                                    double logdecadewidth = plotwidth / trackinfo.LogDecadeCount;

                                                    int wellvalue = -1; int wellvalue1 = -1;

                                                    double smsquare = 0;
                                                    if (trackinfo.CurveTagList[tag].Smoothing
                                                        && matchindex != 53) //Bit Depth do not smooth anyway it is straight line when sampling.
                                                    {
                                                        int Ismooth = irec;
                                                        int Ismoothcount = 0;
                                                        while (Ismooth >= 0
                                                            && System.Math.Abs(RealtimeDataRecordArrayForPlot[irec].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                            <= trackinfo.CurveTagList[tag].SmoothSpan / 2)
                                                        {
                                                            if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                            {
                                                                smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                Ismoothcount++;
                                                            }
                                                            Ismooth--;
                                                        }
                                                        Ismooth = irec + 1;
                                                        if (Ismooth < RealtimeDataRecordArrayForPlot.Count)
                                                        {
                                                            while (Ismooth < RealtimeDataRecordArrayForPlot.Count
                                                                && System.Math.Abs(RealtimeDataRecordArrayForPlot[irec].depth - RealtimeDataRecordArrayForPlot[Ismooth].depth)
                                                                <= trackinfo.CurveTagList[tag].SmoothSpan / 2)
                                                            {
                                                                if (RealtimeDataRecordArrayForPlot[Ismooth].value != -999.25
                                                                    && matchindex == RealtimeDataRecordArrayForPlot[Ismooth].tagidx)
                                                                {
                                                                    smsquare += RealtimeDataRecordArrayForPlot[Ismooth].value;
                                                                    Ismoothcount++;
                                                                }
                                                                Ismooth++;
                                                            }
                                                        }
                                                        if (Ismoothcount != 0)
                                                        {
                                                            smsquare = smsquare / Ismoothcount;
                                                        }
                                                        else smsquare = RealtimeDataRecordArrayForPlot[irec].value;
                                                    }

                                                    else
                                                    {
                                                        smsquare = square;
                                                    }

                                                    if (trackinfo.ScaleType == 0)
                                                    {
                                                        wellvalue = (int)(((smsquare - trackinfo.CurveTagList[tag].MinVal) * plotwidth /
                                                            (trackinfo.CurveTagList[tag].MaxVal - trackinfo.CurveTagList[tag].MinVal)) + xvalue);
                                                    }
                                                    else
                                                    {
                                                        double log10zone = smsquare;
                                                        if (log10zone > 0)
                                                            wellvalue = (int)((Math.Log10(log10zone) -
                                                                Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k].LogTrackMin))
                                                                * logdecadewidth + xvalue);
                                                    }

                                                    wellvalue1 = (int)((RealtimeDataRecordArrayForPlot[irec].datetime - starttimeonplot).TotalHours / scaleintervaltime.TotalHours * Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                    int wellvalue_pre = wellvalue; int wellvalue1_pre = wellvalue1;
                                                    if (trackinfo.CurveTagList[tag].PrevVal != -999.25)
                                                    {
                                                        if (trackinfo.ScaleType == 0)
                                                        {
                                                            wellvalue_pre = (int)(((trackinfo.CurveTagList[tag].PrevVal - trackinfo.CurveTagList[tag].MinVal) * plotwidth /
                                                                (trackinfo.CurveTagList[tag].MaxVal - trackinfo.CurveTagList[tag].MinVal)) + xvalue);
                                                        }
                                                        else
                                                        {
                                                            double log10zone = trackinfo.CurveTagList[tag].PrevVal;

                                                            if (log10zone > 0)
                                                                wellvalue_pre = (int)((Math.Log10(log10zone) -
                                                                    Math.Log10(CurrentPlotInfoFormalOut.TrackInfoList[k].LogTrackMin))
                                                                    * logdecadewidth + xvalue);
                                                        }
                                                        wellvalue1_pre = (int)((trackinfo.CurveTagList[tag].PrevTime - starttimeonplot).TotalHours / scaleintervaltime.TotalHours *
                                                            Math.Ceiling(realtime_ystep * numberofstepsinblock) + ystartinpage - plotpagepoint * pagemax);
                                                    }
                                                    
                                                    Pen newpen = new Pen(trackinfo.ColorList[tag], (float)trackinfo.LineWeightList[tag]);


                                                    #region for setting pen's dash style
                                                    int dash = trackinfo.DashStyleList[tag];
                                                    switch (dash)
                                                    {
                                                        case 0:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                                            break;
                                                        case 1:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                                            break;
                                                        case 2:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                                                            break;
                                                        case 3:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                                            break;
                                                        case 4:
                                                            newpen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                                                            break;
                                                    }
                                                    #endregion for setting pen's dash style

                                                    #region Smoothing process
                                                    int nowvalue = wellvalue; int nowvalue1 = wellvalue1; int nowvalue_pre = wellvalue_pre; int nowvalue1_pre = wellvalue1_pre;
                                                    if ((wellvalue >= xvalue || wellvalue_pre >= xvalue)
                                                        && (wellvalue <= xvalue + plotwidth || wellvalue_pre <= xvalue + plotwidth))
                                                    {
                                                        if (wellvalue < xvalue)
                                                        {
                                                            nowvalue = xvalue;
                                                            if (wellvalue_pre == xvalue) nowvalue1 = nowvalue1_pre;
                                                            else
                                                            {
                                                                double ratio = (xvalue - wellvalue) / (double)(wellvalue_pre - xvalue);
                                                                nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                            }
                                                        }
                                                        if (wellvalue_pre < xvalue)
                                                        {
                                                            nowvalue_pre = xvalue;
                                                            if (wellvalue == xvalue) nowvalue1_pre = nowvalue1;
                                                            else
                                                            {
                                                                double ratio = (xvalue - wellvalue_pre) / (double)(wellvalue - xvalue);
                                                                nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                            }
                                                        }
                                                        if (wellvalue > xvalue + plotwidth)
                                                        {
                                                            nowvalue = xvalue + (int)(plotwidth);
                                                            if (wellvalue_pre == xvalue + plotwidth)
                                                                nowvalue1 = nowvalue1_pre;
                                                            else
                                                            {
                                                                double ratio = (xvalue + plotwidth - wellvalue) / (double)(wellvalue_pre - (xvalue + plotwidth));
                                                                nowvalue1 = (int)((ratio * wellvalue1_pre + wellvalue1) / (ratio + 1));
                                                            }
                                                        }
                                                        if (wellvalue_pre > xvalue + plotwidth)
                                                        {
                                                            nowvalue_pre = xvalue + (int)(plotwidth);
                                                            if (wellvalue == xvalue + plotwidth) nowvalue1_pre = nowvalue1;
                                                            else
                                                            {
                                                                double ratio = (xvalue + plotwidth - wellvalue_pre) / (double)(wellvalue - (xvalue + plotwidth));
                                                                nowvalue1_pre = (int)((ratio * wellvalue1 + wellvalue1_pre) / (ratio + 1));
                                                            }
                                                        }

                                                        g.DrawLine(newpen, nowvalue, nowvalue1, nowvalue_pre, nowvalue1_pre);
                                                    }
                                                    #endregion Smoothing process

                                                    if (CurrentPlotInfoFormalOut.TrackInfoList[k].DataDensityList[tag])
                                                    {
                                                        Pen newpen2 = new Pen(CurrentPlotInfoFormalOut.TrackInfoList[k].ColorList[tag],
                                                            (float)(trackinfo.LineWeightList[tag] + 1));

                                                        if (g1 == 1)
                                                        {
                                                            g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                (int)wellvalue1,
                                                                (int)(pxcoord[2] + 5),
                                                                (int)wellvalue1);
                                                            g.DrawLine(newpen2, (int)(pxcoord[2] + 1),
                                                                (int)wellvalue1_pre,
                                                                (int)(pxcoord[2] + 5),
                                                                (int)wellvalue1_pre);
                                                        }
                                                        else
                                                        {
                                                            g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                (int)wellvalue1,
                                                                (int)(pxcoord[3] - 5),
                                                                (int)wellvalue1);
                                                            g.DrawLine(newpen2, (int)(pxcoord[3] - 1),
                                                                (int)wellvalue1_pre,
                                                                (int)(pxcoord[3] - 5),
                                                                (int)wellvalue1_pre);
                                                        }

                                                        newpen2.Dispose();
                                                    }
                                                    newpen.Dispose();
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion draw curves

                plotpagepoint++;
                icurrentscale--;
                g.DrawLine(pen1, (int)(pxcoord[0]), (int)(pageystep), (int)(pxcoord[7]), (int)(pageystep));
                printstep = 4;
                ystart = pageystep + 1;
            }
            normalfont9.Dispose();
            pen1.Dispose();
            pen2.Dispose();
            f.Dispose();
            return ystart;
        }

        /// <summary>
        /// Writes the axis name, unit and scale under the realtime plot body, sizes the plot panel
        /// to the result and returns the height.
        /// </summary>
        private int PlotPaintPlotFooter(System.Drawing.Graphics g, int ystart, PlotInfo CurrentPlotInfoFormalOut, double scale)
        {
            Font normalfont9 = new Font("Arial", 9, FontStyle.Regular);
            int[] pxcoord = { 10, 135, 260, 340, 465, 590 , 715, 840};
            StringFormat f = new StringFormat();
            int printstep;
            int panelu = 0;
           
            f.Alignment = StringAlignment.Center;
            f.Alignment = StringAlignment.Center;

            
            switch (CurrentPlotInfoFormalOut.YAxisType)
            {
                    case 0:
                        g.DrawString("MD",normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart + 66*panelu + 45, pxcoord[3] - pxcoord[2], 20), f);
                        if( CurrentPlotInfoFormalOut.DepthUnit== "m") g.DrawString("METERS", normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart+66 * panelu + 25, pxcoord[3] - pxcoord[2], 20), f);
                        else    g.DrawString("FEET", normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart+ 66 * panelu + 25, pxcoord[3] - pxcoord[2], 20), f);
                        break;
                    case 1:                    
                        g.DrawString("TVD", normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart + 66 * panelu + 45, pxcoord[3] - pxcoord[2], 20), f);
                        if (CurrentPlotInfoFormalOut.DepthUnit == "m") g.DrawString("METERS", normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart + 66 * panelu + 25, pxcoord[3] - pxcoord[2], 20), f);
                        else g.DrawString("FEET", normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart + 66 * panelu + 25, pxcoord[3] - pxcoord[2], 20), f);
                        break;
                    case 2:
                        g.DrawString("TIME", normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart + 66 * panelu + 45, pxcoord[3] - pxcoord[2], 20), f);
                        g.DrawString("inch", normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart + 66 * panelu + 25, pxcoord[3] - pxcoord[2], 20), f);
                        break;
                    default:
                        break;
            }
            switch (CurrentPlotInfoFormalOut.YAxisType)
            {
                case 0:
                    g.DrawString("1:"+scale, normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart + 66 * panelu + 5, pxcoord[3] - pxcoord[2], 20), f);
                    break;
                case 1:
                    g.DrawString("1:" + scale, normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart + 66 * panelu + 5, pxcoord[3] - pxcoord[2], 20), f);
                    break;
                case 2:
                    if (scale == 1)
                        g.DrawString("1:" + scale.ToString()+" hour", normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart + 66 * panelu + 5, pxcoord[3] - pxcoord[2], 20), f);
                    else
                        g.DrawString("1:" + scale.ToString() + " hours", normalfont9, Brushes.Black, new Rectangle(pxcoord[2], ystart + 66 * panelu + 5, pxcoord[3] - pxcoord[2], 20), f);
                    break;
                default:
                    break;
            }

            ystart += 75;
            printstep = 5;

            normalfont9.Dispose();
            f.Dispose();
            panelUserPlotArea.Size = new Size(panelUserPlotArea.Size.Width, ystart);
            return ystart;
        }

        public FormTormeNex()
        {
            InitializeComponent();
            ProjectFolder = AppDomain.CurrentDomain.BaseDirectory.Replace("VELLABEX Plot", "") + "\\DRILL_PROJECT\\";
            // The realtime data server's address and port, kept in DRILL_PROJECT\SYSTEMSETTINGS.profile.
            LoadSystemSettings();
            Plots = new List<PlotInfo>();
            projectTags = new List<CurveTag>();
            mwdPlots = new MwdPlot[3];
            CurrentProjectInfo = new ProjectInfo();
            CurrentPlotInfo = new PlotInfo("Plot");
            CurrentRunInfoRealtime = new RunInfo();
            // One snapshot slot per tag index, each starting at the -999.25 null value.
            RealtimeDataRecordSnapshot = new DataRecordShort[Enum.GetNames(typeof(DataTag)).Length];
            for (int i = 0; i < RealtimeDataRecordSnapshot.Length; i++)
            {
                RealtimeDataRecordSnapshot[i] = new DataRecordShort((short)i, -999.25f);
            }
            // The tool forms of each plot take the main form, so they are made here.
            for (int i = 0; i < formToolOperation.Length; i++)
            {
                formToolOperation[i] = new FormToolOperation(this);
                formToolOperationVELLABEX71[i] = new FormToolOperationVELLABEX71(this);
            }
            ReadToolListXML();
            // The preview boxes start with blank images, which the first drawing disposes.
            pictureBoxPlot.Image = new Bitmap(pictureBoxPlot.Width, pictureBoxPlot.Height);
            pictureBoxPlotPrevious.Image = new Bitmap(pictureBoxPlotPrevious.Width, pictureBoxPlotPrevious.Height);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDataFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.depthAdjustmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createLASFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLASFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.combineReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fieldPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.finalPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelProject = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelPlot = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelReceived = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStripAddPlot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripRemovePlot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removePlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripAddCurve = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAddCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.removeTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripRemoveCurve = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemRemoveCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripPlotPreview = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAddAnnotation = new System.Windows.Forms.ToolStripMenuItem();
            this.editAnnotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTubingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTubingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDocumentReport = new System.Drawing.Printing.PrintDocument();
            this.openFileDialogReport = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogHeader = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogHeader = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogJPEG = new System.Windows.Forms.SaveFileDialog();
            this.comport = new System.IO.Ports.SerialPort(this.components);
            this.timerDDU = new System.Windows.Forms.Timer(this.components);
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerFileOption = new System.Windows.Forms.SplitContainer();
            this.buttonLoadMemoryData = new System.Windows.Forms.Button();
            this.buttonLoadReport = new System.Windows.Forms.Button();
            this.buttonToolOperation = new System.Windows.Forms.Button();
            this.buttonLWDMemory = new System.Windows.Forms.Button();
            this.buttonLWDDatabase = new System.Windows.Forms.Button();
            this.panelRealTimeRequest = new System.Windows.Forms.Panel();
            this.labelRealtimeRun = new System.Windows.Forms.Label();
            this.comboBoxRealtimeRun = new System.Windows.Forms.ComboBox();
            this.buttonDBData = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.buttonRequestData = new System.Windows.Forms.Button();
            this.panelReport = new System.Windows.Forms.Panel();
            this.buttonSaveData = new System.Windows.Forms.Button();
            this.buttonViewReport = new System.Windows.Forms.Button();
            this.buttonSaveAsJPG = new System.Windows.Forms.Button();
            this.buttonFieldPrint = new System.Windows.Forms.Button();
            this.buttonSavePDF = new System.Windows.Forms.Button();
            this.splitContainerSettings = new System.Windows.Forms.SplitContainer();
            this.treeViewPlotOption = new System.Windows.Forms.TreeView();
            this.tabControlSettingsFilter = new System.Windows.Forms.TabControl();
            this.panelControl = new System.Windows.Forms.Panel();
            this.buttonApplyChange = new System.Windows.Forms.Button();
            this.tabPageFilter = new System.Windows.Forms.TabPage();
            this.checkBoxStartTime = new System.Windows.Forms.CheckBox();
            this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.checkBoxEndTime = new System.Windows.Forms.CheckBox();
            this.dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
            this.checkBoxStartDepth = new System.Windows.Forms.CheckBox();
            this.textBoxStartDepth = new System.Windows.Forms.TextBox();
            this.checkBoxEndDepth = new System.Windows.Forms.CheckBox();
            this.textBoxEndDepth = new System.Windows.Forms.TextBox();
            this.groupBoxTieIn = new System.Windows.Forms.GroupBox();
            this.labelTieInMDepthTitle = new System.Windows.Forms.Label();
            this.textBoxTieInMDepth = new System.Windows.Forms.TextBox();
            this.labelTieInTVDTitle = new System.Windows.Forms.Label();
            this.textBoxTieInTVD = new System.Windows.Forms.TextBox();
            this.labelTieInINCTitle = new System.Windows.Forms.Label();
            this.textBoxTieInINC = new System.Windows.Forms.TextBox();
            this.buttonTieIn = new System.Windows.Forms.Button();
            this.tabPagePlotSettings = new System.Windows.Forms.TabPage();
            this.labelPlotNameTitle = new System.Windows.Forms.Label();
            this.textBoxPlotName = new System.Windows.Forms.TextBox();
            this.labelYAxisTypeTitle = new System.Windows.Forms.Label();
            this.comboBoxYAxisType = new System.Windows.Forms.ComboBox();
            this.labelDepthUnitTitle = new System.Windows.Forms.Label();
            this.comboBoxDepthUnit = new System.Windows.Forms.ComboBox();
            this.labelScaleTitle = new System.Windows.Forms.Label();
            this.labelScaleUnit = new System.Windows.Forms.Label();
            this.comboBoxScale = new System.Windows.Forms.ComboBox();
            this.labelHours = new System.Windows.Forms.Label();
            this.checkBoxGroup = new System.Windows.Forms.CheckBox();
            this.checkBoxTrackVisible1 = new System.Windows.Forms.CheckBox();
            this.checkBoxTrackVisible2 = new System.Windows.Forms.CheckBox();
            this.checkBoxTrackVisible3 = new System.Windows.Forms.CheckBox();
            this.checkBoxTrackVisible4 = new System.Windows.Forms.CheckBox();
            this.checkBoxTrackVisible5 = new System.Windows.Forms.CheckBox();
            this.checkBoxTrackVisible6 = new System.Windows.Forms.CheckBox();
            this.checkBoxTrackVisible7 = new System.Windows.Forms.CheckBox();
            this.checkBoxTrackVisible8 = new System.Windows.Forms.CheckBox();
            this.tabPageTrackSettings = new System.Windows.Forms.TabPage();
            this.labelTrackNameTitle = new System.Windows.Forms.Label();
            this.textBoxTrackSettingsName = new System.Windows.Forms.TextBox();
            this.labelScaleTypeTitle = new System.Windows.Forms.Label();
            this.comboBoxScaleType = new System.Windows.Forms.ComboBox();
            this.labelCurveColor1 = new System.Windows.Forms.Label();
            this.colorPicker1 = new TORMENEX.ColorPicker();
            this.labelCurveColor2 = new System.Windows.Forms.Label();
            this.colorPicker2 = new TORMENEX.ColorPicker();
            this.labelCurveColor3 = new System.Windows.Forms.Label();
            this.colorPicker3 = new TORMENEX.ColorPicker();
            this.labelCurveColor4 = new System.Windows.Forms.Label();
            this.colorPicker4 = new TORMENEX.ColorPicker();
            this.labelCurveColor5 = new System.Windows.Forms.Label();
            this.colorPicker5 = new TORMENEX.ColorPicker();
            this.labelCurveColor6 = new System.Windows.Forms.Label();
            this.colorPicker6 = new TORMENEX.ColorPicker();
            this.labelCurveColor7 = new System.Windows.Forms.Label();
            this.colorPicker7 = new TORMENEX.ColorPicker();
            this.labelCurveColor8 = new System.Windows.Forms.Label();
            this.colorPicker8 = new TORMENEX.ColorPicker();
            this.buttonAdvancedTrackSettings = new System.Windows.Forms.Button();
            this.tabPageSettingsCurve = new System.Windows.Forms.TabPage();
            this.labelTagCurveTitle = new System.Windows.Forms.Label();
            this.comboBoxTagCurveSettings = new System.Windows.Forms.ComboBox();
            this.labelDescriptionCurveTitle = new System.Windows.Forms.Label();
            this.textBoxDescriptionCurveSettings = new System.Windows.Forms.TextBox();
            this.labelUnitCurveTitle = new System.Windows.Forms.Label();
            this.textBoxUnitCurveSettings = new System.Windows.Forms.TextBox();
            this.labelMinCurveTitle = new System.Windows.Forms.Label();
            this.textBoxMinCurveSettings = new System.Windows.Forms.TextBox();
            this.labelMaxCurveTitle = new System.Windows.Forms.Label();
            this.textBoxMaxCurveSettings = new System.Windows.Forms.TextBox();
            this.checkBoxSmooth = new System.Windows.Forms.CheckBox();
            this.labelSmoothSpanTitle = new System.Windows.Forms.Label();
            this.textBoxSmoothSpan = new System.Windows.Forms.TextBox();
            this.checkBoxInDepthTrack = new System.Windows.Forms.CheckBox();
            this.tabControlDataView = new System.Windows.Forms.TabControl();
            this.tabPagePlotPreview = new System.Windows.Forms.TabPage();
            this.userControlPlotDataDetails = new TORMENEX.UserControlPlotDataDetails();
            this.panelPlotPreview = new System.Windows.Forms.Panel();
            this.pictureBoxPlot = new System.Windows.Forms.PictureBox();
            this.pictureBoxPlotPrevious = new System.Windows.Forms.PictureBox();
            this.tabPageData = new System.Windows.Forms.TabPage();
            this.dataGridViewData = new System.Windows.Forms.DataGridView();
            this.panelDataControl = new System.Windows.Forms.Panel();
            this.buttonGoLastData = new System.Windows.Forms.Button();
            this.tabPageHeader = new System.Windows.Forms.TabPage();
            this.splitContainerHeader = new System.Windows.Forms.SplitContainer();
            this.panelHeaderPreview = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.propertyGridHeader = new System.Windows.Forms.PropertyGrid();
            this.panelHeaderButtons = new System.Windows.Forms.Panel();
            this.buttonRefreshPreview = new System.Windows.Forms.Button();
            this.buttonToolList = new System.Windows.Forms.Button();
            this.buttonCopyHeader = new System.Windows.Forms.Button();
            this.buttonImportHeader = new System.Windows.Forms.Button();
            this.buttonExportHeader = new System.Windows.Forms.Button();
            this.tabPageRealtime = new System.Windows.Forms.TabPage();
            this.splitContainerRealtime = new System.Windows.Forms.SplitContainer();
            this.panelRealtimePlot = new System.Windows.Forms.Panel();
            this.panelUserPlotArea = new TORMENEX.BufferedPanel();
            this.tableLayoutPanelPlot = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxLegend = new System.Windows.Forms.PictureBox();
            this.slideDepthTime = new System.Windows.Forms.TrackBar();
            this.trackBarZoom = new System.Windows.Forms.TrackBar();
            this.splitContainerGraphData = new System.Windows.Forms.SplitContainer();
            this.groupBoxRealtimeData = new System.Windows.Forms.GroupBox();
            this.dataGridViewRealtime = new System.Windows.Forms.DataGridView();
            this.panelRealtimeDataControl = new System.Windows.Forms.Panel();
            this.buttonGoLast = new System.Windows.Forms.Button();
            this.buttonEditSelection = new System.Windows.Forms.Button();
            this.buttonSaveRealtimeChange = new System.Windows.Forms.Button();
            this.tabControlRealtimeData = new System.Windows.Forms.TabControl();
            this.tabPageSurvey = new System.Windows.Forms.TabPage();
            this.dataGridViewSurveyData = new System.Windows.Forms.DataGridView();
            this.panelTieIn = new System.Windows.Forms.Panel();
            this.linkLabelTiein = new System.Windows.Forms.LinkLabel();
            this.labelTieinDepthTitle = new System.Windows.Forms.Label();
            this.labelTieinDepth = new System.Windows.Forms.Label();
            this.labelTieinTVDTitle = new System.Windows.Forms.Label();
            this.labelTieinTVD = new System.Windows.Forms.Label();
            this.labelTieinINCTitle = new System.Windows.Forms.Label();
            this.labelTieinINC = new System.Windows.Forms.Label();
            this.labelTieinAZTitle = new System.Windows.Forms.Label();
            this.labelTieinAZ = new System.Windows.Forms.Label();
            this.labelTieinNSTitle = new System.Windows.Forms.Label();
            this.labelTieinNS = new System.Windows.Forms.Label();
            this.labelTieinEWTitle = new System.Windows.Forms.Label();
            this.labelTieinEW = new System.Windows.Forms.Label();
            this.tabPageDepth = new System.Windows.Forms.TabPage();
            this.groupBoxRealtimeDepth = new System.Windows.Forms.GroupBox();
            this.dataGridViewDepthData = new System.Windows.Forms.DataGridView();
            this.panelDepthData = new System.Windows.Forms.Panel();
            this.cmbPortName = new System.Windows.Forms.ComboBox();
            this.buttonStartDepth = new System.Windows.Forms.Button();
            this.buttonStopDepth = new System.Windows.Forms.Button();
            this.textBoxDepth = new System.Windows.Forms.TextBox();
            this.buttonLastDepth = new System.Windows.Forms.Button();
            this.tabPageSamples = new System.Windows.Forms.TabPage();
            this.panelSamples = new System.Windows.Forms.Panel();
            this.labelEditSamples = new System.Windows.Forms.Label();
            this.ColumnDataIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDataTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDataDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDataTVD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRealtimeRecord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRealtimeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRealtimeDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRealtimeTVD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRealtimeVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnRealtimeMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRealtimeTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRealtimeValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthRecord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthTVD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDepthMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepthValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyRecord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyTVD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyValid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnSurveyAZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyINC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyDIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyGT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSurveyBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStripMain.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.contextMenuStripAddPlot.SuspendLayout();
            this.contextMenuStripRemovePlot.SuspendLayout();
            this.contextMenuStripAddCurve.SuspendLayout();
            this.contextMenuStripRemoveCurve.SuspendLayout();
            this.contextMenuStripPlotPreview.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerFileOption.Panel1.SuspendLayout();
            this.splitContainerFileOption.Panel2.SuspendLayout();
            this.splitContainerFileOption.SuspendLayout();
            this.panelRealTimeRequest.SuspendLayout();
            this.panelReport.SuspendLayout();
            this.splitContainerSettings.Panel1.SuspendLayout();
            this.splitContainerSettings.Panel2.SuspendLayout();
            this.splitContainerSettings.SuspendLayout();
            this.tabControlSettingsFilter.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.tabPageFilter.SuspendLayout();
            this.groupBoxTieIn.SuspendLayout();
            this.tabPagePlotSettings.SuspendLayout();
            this.tabPageTrackSettings.SuspendLayout();
            this.tabPageSettingsCurve.SuspendLayout();
            this.tabControlDataView.SuspendLayout();
            this.tabPagePlotPreview.SuspendLayout();
            this.panelPlotPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlotPrevious)).BeginInit();
            this.tabPageData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).BeginInit();
            this.panelDataControl.SuspendLayout();
            this.tabPageHeader.SuspendLayout();
            this.splitContainerHeader.Panel1.SuspendLayout();
            this.splitContainerHeader.Panel2.SuspendLayout();
            this.splitContainerHeader.SuspendLayout();
            this.panelHeaderPreview.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelHeaderButtons.SuspendLayout();
            this.tabPageRealtime.SuspendLayout();
            this.splitContainerRealtime.Panel1.SuspendLayout();
            this.splitContainerRealtime.Panel2.SuspendLayout();
            this.splitContainerRealtime.SuspendLayout();
            this.panelRealtimePlot.SuspendLayout();
            this.tableLayoutPanelPlot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideDepthTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoom)).BeginInit();
            this.splitContainerGraphData.Panel1.SuspendLayout();
            this.splitContainerGraphData.Panel2.SuspendLayout();
            this.splitContainerGraphData.SuspendLayout();
            this.groupBoxRealtimeData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRealtime)).BeginInit();
            this.panelRealtimeDataControl.SuspendLayout();
            this.tabControlRealtimeData.SuspendLayout();
            this.tabPageSurvey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSurveyData)).BeginInit();
            this.panelTieIn.SuspendLayout();
            this.tabPageDepth.SuspendLayout();
            this.groupBoxRealtimeDepth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDepthData)).BeginInit();
            this.panelDepthData.SuspendLayout();
            this.tabPageSamples.SuspendLayout();
            this.panelSamples.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Size = new System.Drawing.Size(1280, 24);
            this.menuStripMain.Name = "menuStripMain";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openDataFilesToolStripMenuItem,
            this.depthAdjustmentToolStripMenuItem});
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // openDataFilesToolStripMenuItem
            // 
            this.openDataFilesToolStripMenuItem.Text = "Open Data Files...";
            this.openDataFilesToolStripMenuItem.Name = "openDataFilesToolStripMenuItem";
            this.openDataFilesToolStripMenuItem.Click += new System.EventHandler(this.openDataFilesToolStripMenuItem_Click);
            // 
            // depthAdjustmentToolStripMenuItem
            // 
            this.depthAdjustmentToolStripMenuItem.Text = "Depth Adjustment...";
            this.depthAdjustmentToolStripMenuItem.Name = "depthAdjustmentToolStripMenuItem";
            this.depthAdjustmentToolStripMenuItem.Click += new System.EventHandler(this.depthAdjustmentToolStripMenuItem_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createLASFileToolStripMenuItem,
            this.viewLASFileToolStripMenuItem,
            this.combineReportsToolStripMenuItem,
            this.fieldPrintToolStripMenuItem,
            this.finalPrintToolStripMenuItem});
            this.reportToolStripMenuItem.Text = "&Report";
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            // 
            // createLASFileToolStripMenuItem
            // 
            this.createLASFileToolStripMenuItem.Text = "Create LAS/CSV File...";
            this.createLASFileToolStripMenuItem.Name = "createLASFileToolStripMenuItem";
            this.createLASFileToolStripMenuItem.Click += new System.EventHandler(this.createLASFileToolStripMenuItem_Click);
            // 
            // viewLASFileToolStripMenuItem
            // 
            this.viewLASFileToolStripMenuItem.Text = "View LAS File...";
            this.viewLASFileToolStripMenuItem.Name = "viewLASFileToolStripMenuItem";
            this.viewLASFileToolStripMenuItem.Click += new System.EventHandler(this.viewLASFileToolStripMenuItem_Click);
            // 
            // combineReportsToolStripMenuItem
            // 
            this.combineReportsToolStripMenuItem.Text = "Combine Reports...";
            this.combineReportsToolStripMenuItem.Name = "combineReportsToolStripMenuItem";
            this.combineReportsToolStripMenuItem.Click += new System.EventHandler(this.combineReportsToolStripMenuItem_Click);
            // 
            // fieldPrintToolStripMenuItem
            // 
            this.fieldPrintToolStripMenuItem.Text = "Field Print...";
            this.fieldPrintToolStripMenuItem.Name = "fieldPrintToolStripMenuItem";
            this.fieldPrintToolStripMenuItem.Click += new System.EventHandler(this.fieldPrintToolStripMenuItem_Click);
            // 
            // finalPrintToolStripMenuItem
            // 
            this.finalPrintToolStripMenuItem.Text = "Final Print...";
            this.finalPrintToolStripMenuItem.Name = "finalPrintToolStripMenuItem";
            this.finalPrintToolStripMenuItem.Click += new System.EventHandler(this.finalPrintToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemSettingsToolStripMenuItem,
            this.projectSettingsToolStripMenuItem});
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            // 
            // systemSettingsToolStripMenuItem
            // 
            this.systemSettingsToolStripMenuItem.Text = "System Settings...";
            this.systemSettingsToolStripMenuItem.Name = "systemSettingsToolStripMenuItem";
            this.systemSettingsToolStripMenuItem.Click += new System.EventHandler(this.systemSettingsToolStripMenuItem_Click);
            // 
            // projectSettingsToolStripMenuItem
            // 
            this.projectSettingsToolStripMenuItem.Text = "Project Settings...";
            this.projectSettingsToolStripMenuItem.Name = "projectSettingsToolStripMenuItem";
            this.projectSettingsToolStripMenuItem.Click += new System.EventHandler(this.projectSettingsToolStripMenuItem_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelProject,
            this.toolStripStatusLabelPlot,
            this.toolStripStatusLabelConnection,
            this.toolStripStatusLabelReceived});
            this.statusStripMain.Location = new System.Drawing.Point(0, 838);
            this.statusStripMain.Size = new System.Drawing.Size(1280, 22);
            this.statusStripMain.Name = "statusStripMain";
            // 
            // toolStripStatusLabelProject
            // 
            this.toolStripStatusLabelProject.Text = "No project selected";
            this.toolStripStatusLabelProject.Name = "toolStripStatusLabelProject";
            // 
            // toolStripStatusLabelPlot
            // 
            this.toolStripStatusLabelPlot.Text = "";
            this.toolStripStatusLabelPlot.Name = "toolStripStatusLabelPlot";
            // 
            // toolStripStatusLabelConnection
            // 
            this.toolStripStatusLabelConnection.Text = "Disconnected";
            this.toolStripStatusLabelConnection.Name = "toolStripStatusLabelConnection";
            // 
            // toolStripStatusLabelReceived
            // 
            this.toolStripStatusLabelReceived.Text = "";
            this.toolStripStatusLabelReceived.Name = "toolStripStatusLabelReceived";
            // 
            // contextMenuStripAddPlot
            // 
            this.contextMenuStripAddPlot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPlotToolStripMenuItem});
            this.contextMenuStripAddPlot.Size = new System.Drawing.Size(140, 26);
            this.contextMenuStripAddPlot.Name = "contextMenuStripAddPlot";
            // 
            // addPlotToolStripMenuItem
            // 
            this.addPlotToolStripMenuItem.Text = "Add Plot";
            this.addPlotToolStripMenuItem.Name = "addPlotToolStripMenuItem";
            this.addPlotToolStripMenuItem.Click += new System.EventHandler(this.addPlotToolStripMenuItem_Click);
            // 
            // contextMenuStripRemovePlot
            // 
            this.contextMenuStripRemovePlot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTrackToolStripMenuItem,
            this.removePlotToolStripMenuItem});
            this.contextMenuStripRemovePlot.Size = new System.Drawing.Size(140, 48);
            this.contextMenuStripRemovePlot.Name = "contextMenuStripRemovePlot";
            // 
            // addTrackToolStripMenuItem
            // 
            this.addTrackToolStripMenuItem.Text = "Add Track";
            this.addTrackToolStripMenuItem.Name = "addTrackToolStripMenuItem";
            this.addTrackToolStripMenuItem.Click += new System.EventHandler(this.addTrackToolStripMenuItem_Click);
            // 
            // removePlotToolStripMenuItem
            // 
            this.removePlotToolStripMenuItem.Text = "Remove Plot";
            this.removePlotToolStripMenuItem.Name = "removePlotToolStripMenuItem";
            this.removePlotToolStripMenuItem.Click += new System.EventHandler(this.removePlotToolStripMenuItem_Click);
            // 
            // contextMenuStripAddCurve
            // 
            this.contextMenuStripAddCurve.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAddCurve,
            this.removeTrackToolStripMenuItem});
            this.contextMenuStripAddCurve.Size = new System.Drawing.Size(140, 48);
            this.contextMenuStripAddCurve.Name = "contextMenuStripAddCurve";
            // 
            // toolStripMenuItemAddCurve
            // 
            this.toolStripMenuItemAddCurve.Text = "Add Curve";
            this.toolStripMenuItemAddCurve.Name = "toolStripMenuItemAddCurve";
            this.toolStripMenuItemAddCurve.Click += new System.EventHandler(this.toolStripMenuItemAddCurve_Click);
            // 
            // removeTrackToolStripMenuItem
            // 
            this.removeTrackToolStripMenuItem.Text = "Remove Track";
            this.removeTrackToolStripMenuItem.Name = "removeTrackToolStripMenuItem";
            this.removeTrackToolStripMenuItem.Click += new System.EventHandler(this.removeTrackToolStripMenuItem_Click);
            // 
            // contextMenuStripRemoveCurve
            // 
            this.contextMenuStripRemoveCurve.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRemoveCurve});
            this.contextMenuStripRemoveCurve.Size = new System.Drawing.Size(140, 26);
            this.contextMenuStripRemoveCurve.Name = "contextMenuStripRemoveCurve";
            // 
            // toolStripMenuItemRemoveCurve
            // 
            this.toolStripMenuItemRemoveCurve.Text = "Remove Curve";
            this.toolStripMenuItemRemoveCurve.Name = "toolStripMenuItemRemoveCurve";
            this.toolStripMenuItemRemoveCurve.Click += new System.EventHandler(this.toolStripMenuItemRemoveCurve_Click);
            // 
            // contextMenuStripPlotPreview
            // 
            this.contextMenuStripPlotPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAddAnnotation,
            this.editAnnotationToolStripMenuItem,
            this.addTubingToolStripMenuItem,
            this.editTubingToolStripMenuItem});
            this.contextMenuStripPlotPreview.Size = new System.Drawing.Size(160, 92);
            this.contextMenuStripPlotPreview.Name = "contextMenuStripPlotPreview";
            // 
            // toolStripMenuItemAddAnnotation
            // 
            this.toolStripMenuItemAddAnnotation.Text = "Add Annotation...";
            this.toolStripMenuItemAddAnnotation.Name = "toolStripMenuItemAddAnnotation";
            this.toolStripMenuItemAddAnnotation.Click += new System.EventHandler(this.toolStripMenuItemAddAnnotation_Click);
            // 
            // editAnnotationToolStripMenuItem
            // 
            this.editAnnotationToolStripMenuItem.Text = "Edit Annotations...";
            this.editAnnotationToolStripMenuItem.Name = "editAnnotationToolStripMenuItem";
            this.editAnnotationToolStripMenuItem.Click += new System.EventHandler(this.editAnnotationToolStripMenuItem_Click);
            // 
            // addTubingToolStripMenuItem
            // 
            this.addTubingToolStripMenuItem.Text = "Add Tubing...";
            this.addTubingToolStripMenuItem.Name = "addTubingToolStripMenuItem";
            this.addTubingToolStripMenuItem.Click += new System.EventHandler(this.addTubingToolStripMenuItem_Click);
            // 
            // editTubingToolStripMenuItem
            // 
            this.editTubingToolStripMenuItem.Text = "Edit Tubings...";
            this.editTubingToolStripMenuItem.Name = "editTubingToolStripMenuItem";
            this.editTubingToolStripMenuItem.Click += new System.EventHandler(this.editTubingToolStripMenuItem_Click);
            // 
            // printDocumentReport
            // 
            this.printDocumentReport.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentReport_PrintPage);
            // 
            // openFileDialogReport
            // 
            this.openFileDialogReport.Filter = "LAS files(*.las)|*.las";
            // 
            // openFileDialogHeader
            // 
            this.openFileDialogHeader.Filter = "XML files(*.xml)|*.xml";
            // 
            // saveFileDialogHeader
            // 
            this.saveFileDialogHeader.Filter = "XML files(*.xml)|*.xml";
            // 
            // saveFileDialogJPEG
            // 
            this.saveFileDialogJPEG.Filter = "JPEG files(*.jpg)|*.jpg";
            // 
            // comport
            // 
            this.comport.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.port_DataReceived);
            // 
            // timerDDU
            // 
            this.timerDDU.Enabled = true;
            this.timerDDU.Interval = 1000;
            this.timerDDU.Tick += new System.EventHandler(this.timerDDU_Tick);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerFileOption);
            this.splitContainerMain.Panel2.Controls.Add(this.tabControlDataView);
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 24);
            this.splitContainerMain.Size = new System.Drawing.Size(1280, 814);
            this.splitContainerMain.SplitterDistance = 340;
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerFileOption
            // 
            this.splitContainerFileOption.Panel1.Controls.Add(this.buttonLoadMemoryData);
            this.splitContainerFileOption.Panel1.Controls.Add(this.buttonLoadReport);
            this.splitContainerFileOption.Panel1.Controls.Add(this.buttonToolOperation);
            this.splitContainerFileOption.Panel1.Controls.Add(this.buttonLWDMemory);
            this.splitContainerFileOption.Panel1.Controls.Add(this.buttonLWDDatabase);
            this.splitContainerFileOption.Panel1.Controls.Add(this.panelRealTimeRequest);
            this.splitContainerFileOption.Panel1.Controls.Add(this.panelReport);
            this.splitContainerFileOption.Panel2.Controls.Add(this.splitContainerSettings);
            this.splitContainerFileOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerFileOption.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerFileOption.Location = new System.Drawing.Point(0, 0);
            this.splitContainerFileOption.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerFileOption.Size = new System.Drawing.Size(340, 814);
            this.splitContainerFileOption.SplitterDistance = 200;
            this.splitContainerFileOption.Name = "splitContainerFileOption";
            // 
            // buttonLoadMemoryData
            // 
            this.buttonLoadMemoryData.Location = new System.Drawing.Point(6, 6);
            this.buttonLoadMemoryData.Size = new System.Drawing.Size(105, 25);
            this.buttonLoadMemoryData.Text = "Load Data";
            this.buttonLoadMemoryData.UseVisualStyleBackColor = true;
            this.buttonLoadMemoryData.Name = "buttonLoadMemoryData";
            this.buttonLoadMemoryData.Click += new System.EventHandler(this.buttonLoadMemoryData_Click);
            // 
            // buttonLoadReport
            // 
            this.buttonLoadReport.Location = new System.Drawing.Point(116, 6);
            this.buttonLoadReport.Size = new System.Drawing.Size(105, 25);
            this.buttonLoadReport.Text = "Load LAS File";
            this.buttonLoadReport.UseVisualStyleBackColor = true;
            this.buttonLoadReport.Name = "buttonLoadReport";
            this.buttonLoadReport.Click += new System.EventHandler(this.buttonLoadReport_Click);
            // 
            // buttonToolOperation
            // 
            this.buttonToolOperation.Location = new System.Drawing.Point(226, 6);
            this.buttonToolOperation.Size = new System.Drawing.Size(105, 25);
            this.buttonToolOperation.Text = "Tool Operation";
            this.buttonToolOperation.UseVisualStyleBackColor = true;
            this.buttonToolOperation.Name = "buttonToolOperation";
            this.buttonToolOperation.Click += new System.EventHandler(this.buttonToolOperation_Click);
            // 
            // buttonLWDMemory
            // 
            this.buttonLWDMemory.Location = new System.Drawing.Point(6, 35);
            this.buttonLWDMemory.Size = new System.Drawing.Size(105, 25);
            this.buttonLWDMemory.Text = "LWD Memory";
            this.buttonLWDMemory.UseVisualStyleBackColor = true;
            this.buttonLWDMemory.Name = "buttonLWDMemory";
            this.buttonLWDMemory.Click += new System.EventHandler(this.buttonLWDMemory_Click);
            // 
            // buttonLWDDatabase
            // 
            this.buttonLWDDatabase.Location = new System.Drawing.Point(116, 35);
            this.buttonLWDDatabase.Size = new System.Drawing.Size(105, 25);
            this.buttonLWDDatabase.Text = "LWD Database";
            this.buttonLWDDatabase.UseVisualStyleBackColor = true;
            this.buttonLWDDatabase.Name = "buttonLWDDatabase";
            this.buttonLWDDatabase.Click += new System.EventHandler(this.buttonLWDDatabase_Click);
            // 
            // panelRealTimeRequest
            // 
            this.panelRealTimeRequest.Controls.Add(this.labelRealtimeRun);
            this.panelRealTimeRequest.Controls.Add(this.comboBoxRealtimeRun);
            this.panelRealTimeRequest.Controls.Add(this.buttonDBData);
            this.panelRealTimeRequest.Controls.Add(this.buttonConnect);
            this.panelRealTimeRequest.Controls.Add(this.buttonDisconnect);
            this.panelRealTimeRequest.Controls.Add(this.buttonRequestData);
            this.panelRealTimeRequest.Location = new System.Drawing.Point(0, 64);
            this.panelRealTimeRequest.Size = new System.Drawing.Size(340, 64);
            this.panelRealTimeRequest.Name = "panelRealTimeRequest";
            // 
            // labelRealtimeRun
            // 
            this.labelRealtimeRun.AutoSize = true;
            this.labelRealtimeRun.Location = new System.Drawing.Point(6, 9);
            this.labelRealtimeRun.Text = "Realtime Run:";
            this.labelRealtimeRun.Name = "labelRealtimeRun";
            // 
            // comboBoxRealtimeRun
            // 
            this.comboBoxRealtimeRun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRealtimeRun.FormattingEnabled = true;
            this.comboBoxRealtimeRun.Location = new System.Drawing.Point(90, 6);
            this.comboBoxRealtimeRun.Size = new System.Drawing.Size(130, 21);
            this.comboBoxRealtimeRun.Name = "comboBoxRealtimeRun";
            this.comboBoxRealtimeRun.SelectedIndexChanged += new System.EventHandler(this.comboBoxRealtimeRun_SelectedIndexChanged);
            // 
            // buttonDBData
            // 
            this.buttonDBData.Location = new System.Drawing.Point(226, 4);
            this.buttonDBData.Size = new System.Drawing.Size(105, 25);
            this.buttonDBData.Text = "Load DB Data";
            this.buttonDBData.UseVisualStyleBackColor = true;
            this.buttonDBData.Name = "buttonDBData";
            this.buttonDBData.Click += new System.EventHandler(this.buttonDBData_Click);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(6, 33);
            this.buttonConnect.Size = new System.Drawing.Size(105, 25);
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(116, 33);
            this.buttonDisconnect.Size = new System.Drawing.Size(105, 25);
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // buttonRequestData
            // 
            this.buttonRequestData.Location = new System.Drawing.Point(226, 33);
            this.buttonRequestData.Size = new System.Drawing.Size(105, 25);
            this.buttonRequestData.Text = "Request Data";
            this.buttonRequestData.UseVisualStyleBackColor = true;
            this.buttonRequestData.Name = "buttonRequestData";
            this.buttonRequestData.Click += new System.EventHandler(this.buttonRequestData_Click);
            // 
            // panelReport
            // 
            this.panelReport.Controls.Add(this.buttonSaveData);
            this.panelReport.Controls.Add(this.buttonViewReport);
            this.panelReport.Controls.Add(this.buttonSaveAsJPG);
            this.panelReport.Controls.Add(this.buttonFieldPrint);
            this.panelReport.Controls.Add(this.buttonSavePDF);
            this.panelReport.Location = new System.Drawing.Point(0, 130);
            this.panelReport.Size = new System.Drawing.Size(340, 64);
            this.panelReport.Name = "panelReport";
            // 
            // buttonSaveData
            // 
            this.buttonSaveData.Location = new System.Drawing.Point(6, 4);
            this.buttonSaveData.Size = new System.Drawing.Size(105, 25);
            this.buttonSaveData.Text = "Save Data";
            this.buttonSaveData.UseVisualStyleBackColor = true;
            this.buttonSaveData.Name = "buttonSaveData";
            this.buttonSaveData.Click += new System.EventHandler(this.buttonSaveData_Click);
            // 
            // buttonViewReport
            // 
            this.buttonViewReport.Location = new System.Drawing.Point(116, 4);
            this.buttonViewReport.Size = new System.Drawing.Size(105, 25);
            this.buttonViewReport.Text = "View Report";
            this.buttonViewReport.UseVisualStyleBackColor = true;
            this.buttonViewReport.Name = "buttonViewReport";
            this.buttonViewReport.Click += new System.EventHandler(this.buttonViewReport_Click);
            // 
            // buttonSaveAsJPG
            // 
            this.buttonSaveAsJPG.Location = new System.Drawing.Point(226, 4);
            this.buttonSaveAsJPG.Size = new System.Drawing.Size(105, 25);
            this.buttonSaveAsJPG.Text = "Save as JPG";
            this.buttonSaveAsJPG.UseVisualStyleBackColor = true;
            this.buttonSaveAsJPG.Name = "buttonSaveAsJPG";
            this.buttonSaveAsJPG.Click += new System.EventHandler(this.buttonSaveAsJPG_Click);
            // 
            // buttonFieldPrint
            // 
            this.buttonFieldPrint.Location = new System.Drawing.Point(6, 33);
            this.buttonFieldPrint.Size = new System.Drawing.Size(105, 25);
            this.buttonFieldPrint.Text = "Field Print";
            this.buttonFieldPrint.UseVisualStyleBackColor = true;
            this.buttonFieldPrint.Name = "buttonFieldPrint";
            this.buttonFieldPrint.Click += new System.EventHandler(this.buttonFieldPrint_Click);
            // 
            // buttonSavePDF
            // 
            this.buttonSavePDF.Location = new System.Drawing.Point(116, 33);
            this.buttonSavePDF.Size = new System.Drawing.Size(105, 25);
            this.buttonSavePDF.Text = "Final Print";
            this.buttonSavePDF.UseVisualStyleBackColor = true;
            this.buttonSavePDF.Name = "buttonSavePDF";
            this.buttonSavePDF.Click += new System.EventHandler(this.buttonSavePDF_Click);
            // 
            // splitContainerSettings
            // 
            this.splitContainerSettings.Panel1.Controls.Add(this.treeViewPlotOption);
            this.splitContainerSettings.Panel2.Controls.Add(this.tabControlSettingsFilter);
            this.splitContainerSettings.Panel2.Controls.Add(this.panelControl);
            this.splitContainerSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSettings.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSettings.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerSettings.Size = new System.Drawing.Size(340, 610);
            this.splitContainerSettings.SplitterDistance = 190;
            this.splitContainerSettings.Name = "splitContainerSettings";
            // 
            // treeViewPlotOption
            // 
            this.treeViewPlotOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewPlotOption.HideSelection = false;
            this.treeViewPlotOption.Location = new System.Drawing.Point(0, 0);
            this.treeViewPlotOption.Size = new System.Drawing.Size(340, 190);
            this.treeViewPlotOption.Name = "treeViewPlotOption";
            this.treeViewPlotOption.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPlotOption_AfterSelect);
            this.treeViewPlotOption.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeViewPlotOption_MouseClick);
            // 
            // tabControlSettingsFilter
            // 
            this.tabControlSettingsFilter.Controls.Add(this.tabPageFilter);
            this.tabControlSettingsFilter.Controls.Add(this.tabPagePlotSettings);
            this.tabControlSettingsFilter.Controls.Add(this.tabPageTrackSettings);
            this.tabControlSettingsFilter.Controls.Add(this.tabPageSettingsCurve);
            this.tabControlSettingsFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSettingsFilter.Location = new System.Drawing.Point(0, 0);
            this.tabControlSettingsFilter.SelectedIndex = 0;
            this.tabControlSettingsFilter.Size = new System.Drawing.Size(340, 380);
            this.tabControlSettingsFilter.Name = "tabControlSettingsFilter";
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.buttonApplyChange);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl.Location = new System.Drawing.Point(0, 380);
            this.panelControl.Size = new System.Drawing.Size(340, 36);
            this.panelControl.Name = "panelControl";
            // 
            // buttonApplyChange
            // 
            this.buttonApplyChange.Location = new System.Drawing.Point(6, 5);
            this.buttonApplyChange.Size = new System.Drawing.Size(105, 25);
            this.buttonApplyChange.Text = "Apply";
            this.buttonApplyChange.UseVisualStyleBackColor = true;
            this.buttonApplyChange.Name = "buttonApplyChange";
            this.buttonApplyChange.Click += new System.EventHandler(this.buttonApplyChange_Click);
            // 
            // tabPageFilter
            // 
            this.tabPageFilter.Controls.Add(this.checkBoxStartTime);
            this.tabPageFilter.Controls.Add(this.dateTimePickerStartTime);
            this.tabPageFilter.Controls.Add(this.checkBoxEndTime);
            this.tabPageFilter.Controls.Add(this.dateTimePickerEndTime);
            this.tabPageFilter.Controls.Add(this.checkBoxStartDepth);
            this.tabPageFilter.Controls.Add(this.textBoxStartDepth);
            this.tabPageFilter.Controls.Add(this.checkBoxEndDepth);
            this.tabPageFilter.Controls.Add(this.textBoxEndDepth);
            this.tabPageFilter.Controls.Add(this.groupBoxTieIn);
            this.tabPageFilter.Location = new System.Drawing.Point(4, 22);
            this.tabPageFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFilter.Size = new System.Drawing.Size(332, 354);
            this.tabPageFilter.Text = "Filter";
            this.tabPageFilter.UseVisualStyleBackColor = true;
            this.tabPageFilter.Name = "tabPageFilter";
            // 
            // checkBoxStartTime
            // 
            this.checkBoxStartTime.AutoSize = true;
            this.checkBoxStartTime.Location = new System.Drawing.Point(6, 10);
            this.checkBoxStartTime.Text = "Start Time";
            this.checkBoxStartTime.UseVisualStyleBackColor = true;
            this.checkBoxStartTime.Name = "checkBoxStartTime";
            // 
            // dateTimePickerStartTime
            // 
            this.dateTimePickerStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartTime.Location = new System.Drawing.Point(110, 8);
            this.dateTimePickerStartTime.Size = new System.Drawing.Size(180, 20);
            this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
            // 
            // checkBoxEndTime
            // 
            this.checkBoxEndTime.AutoSize = true;
            this.checkBoxEndTime.Location = new System.Drawing.Point(6, 37);
            this.checkBoxEndTime.Text = "End Time";
            this.checkBoxEndTime.UseVisualStyleBackColor = true;
            this.checkBoxEndTime.Name = "checkBoxEndTime";
            // 
            // dateTimePickerEndTime
            // 
            this.dateTimePickerEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEndTime.Location = new System.Drawing.Point(110, 35);
            this.dateTimePickerEndTime.Size = new System.Drawing.Size(180, 20);
            this.dateTimePickerEndTime.Name = "dateTimePickerEndTime";
            // 
            // checkBoxStartDepth
            // 
            this.checkBoxStartDepth.AutoSize = true;
            this.checkBoxStartDepth.Location = new System.Drawing.Point(6, 64);
            this.checkBoxStartDepth.Text = "Start Depth";
            this.checkBoxStartDepth.UseVisualStyleBackColor = true;
            this.checkBoxStartDepth.Name = "checkBoxStartDepth";
            // 
            // textBoxStartDepth
            // 
            this.textBoxStartDepth.Location = new System.Drawing.Point(110, 62);
            this.textBoxStartDepth.Size = new System.Drawing.Size(100, 20);
            this.textBoxStartDepth.Name = "textBoxStartDepth";
            // 
            // checkBoxEndDepth
            // 
            this.checkBoxEndDepth.AutoSize = true;
            this.checkBoxEndDepth.Location = new System.Drawing.Point(6, 91);
            this.checkBoxEndDepth.Text = "End Depth";
            this.checkBoxEndDepth.UseVisualStyleBackColor = true;
            this.checkBoxEndDepth.Name = "checkBoxEndDepth";
            // 
            // textBoxEndDepth
            // 
            this.textBoxEndDepth.Location = new System.Drawing.Point(110, 89);
            this.textBoxEndDepth.Size = new System.Drawing.Size(100, 20);
            this.textBoxEndDepth.Name = "textBoxEndDepth";
            // 
            // groupBoxTieIn
            // 
            this.groupBoxTieIn.Controls.Add(this.labelTieInMDepthTitle);
            this.groupBoxTieIn.Controls.Add(this.textBoxTieInMDepth);
            this.groupBoxTieIn.Controls.Add(this.labelTieInTVDTitle);
            this.groupBoxTieIn.Controls.Add(this.textBoxTieInTVD);
            this.groupBoxTieIn.Controls.Add(this.labelTieInINCTitle);
            this.groupBoxTieIn.Controls.Add(this.textBoxTieInINC);
            this.groupBoxTieIn.Controls.Add(this.buttonTieIn);
            this.groupBoxTieIn.Location = new System.Drawing.Point(6, 120);
            this.groupBoxTieIn.Size = new System.Drawing.Size(300, 110);
            this.groupBoxTieIn.Text = "Tie-In";
            this.groupBoxTieIn.Name = "groupBoxTieIn";
            // 
            // labelTieInMDepthTitle
            // 
            this.labelTieInMDepthTitle.AutoSize = true;
            this.labelTieInMDepthTitle.Location = new System.Drawing.Point(8, 22);
            this.labelTieInMDepthTitle.Text = "MD";
            this.labelTieInMDepthTitle.Name = "labelTieInMDepthTitle";
            // 
            // textBoxTieInMDepth
            // 
            this.textBoxTieInMDepth.Location = new System.Drawing.Point(60, 19);
            this.textBoxTieInMDepth.Size = new System.Drawing.Size(90, 20);
            this.textBoxTieInMDepth.Name = "textBoxTieInMDepth";
            // 
            // labelTieInTVDTitle
            // 
            this.labelTieInTVDTitle.AutoSize = true;
            this.labelTieInTVDTitle.Location = new System.Drawing.Point(8, 48);
            this.labelTieInTVDTitle.Text = "TVD";
            this.labelTieInTVDTitle.Name = "labelTieInTVDTitle";
            // 
            // textBoxTieInTVD
            // 
            this.textBoxTieInTVD.Location = new System.Drawing.Point(60, 45);
            this.textBoxTieInTVD.Size = new System.Drawing.Size(90, 20);
            this.textBoxTieInTVD.Name = "textBoxTieInTVD";
            // 
            // labelTieInINCTitle
            // 
            this.labelTieInINCTitle.AutoSize = true;
            this.labelTieInINCTitle.Location = new System.Drawing.Point(8, 74);
            this.labelTieInINCTitle.Text = "INC";
            this.labelTieInINCTitle.Name = "labelTieInINCTitle";
            // 
            // textBoxTieInINC
            // 
            this.textBoxTieInINC.Location = new System.Drawing.Point(60, 71);
            this.textBoxTieInINC.Size = new System.Drawing.Size(90, 20);
            this.textBoxTieInINC.Name = "textBoxTieInINC";
            // 
            // buttonTieIn
            // 
            this.buttonTieIn.Location = new System.Drawing.Point(170, 69);
            this.buttonTieIn.Size = new System.Drawing.Size(90, 25);
            this.buttonTieIn.Text = "Tie In";
            this.buttonTieIn.UseVisualStyleBackColor = true;
            this.buttonTieIn.Name = "buttonTieIn";
            this.buttonTieIn.Click += new System.EventHandler(this.buttonTieIn_Click);
            // 
            // tabPagePlotSettings
            // 
            this.tabPagePlotSettings.Controls.Add(this.labelPlotNameTitle);
            this.tabPagePlotSettings.Controls.Add(this.textBoxPlotName);
            this.tabPagePlotSettings.Controls.Add(this.labelYAxisTypeTitle);
            this.tabPagePlotSettings.Controls.Add(this.comboBoxYAxisType);
            this.tabPagePlotSettings.Controls.Add(this.labelDepthUnitTitle);
            this.tabPagePlotSettings.Controls.Add(this.comboBoxDepthUnit);
            this.tabPagePlotSettings.Controls.Add(this.labelScaleTitle);
            this.tabPagePlotSettings.Controls.Add(this.labelScaleUnit);
            this.tabPagePlotSettings.Controls.Add(this.comboBoxScale);
            this.tabPagePlotSettings.Controls.Add(this.labelHours);
            this.tabPagePlotSettings.Controls.Add(this.checkBoxGroup);
            this.tabPagePlotSettings.Controls.Add(this.checkBoxTrackVisible1);
            this.tabPagePlotSettings.Controls.Add(this.checkBoxTrackVisible2);
            this.tabPagePlotSettings.Controls.Add(this.checkBoxTrackVisible3);
            this.tabPagePlotSettings.Controls.Add(this.checkBoxTrackVisible4);
            this.tabPagePlotSettings.Controls.Add(this.checkBoxTrackVisible5);
            this.tabPagePlotSettings.Controls.Add(this.checkBoxTrackVisible6);
            this.tabPagePlotSettings.Controls.Add(this.checkBoxTrackVisible7);
            this.tabPagePlotSettings.Controls.Add(this.checkBoxTrackVisible8);
            this.tabPagePlotSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPagePlotSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePlotSettings.Size = new System.Drawing.Size(332, 354);
            this.tabPagePlotSettings.Text = "Plot";
            this.tabPagePlotSettings.UseVisualStyleBackColor = true;
            this.tabPagePlotSettings.Name = "tabPagePlotSettings";
            // 
            // labelPlotNameTitle
            // 
            this.labelPlotNameTitle.AutoSize = true;
            this.labelPlotNameTitle.Location = new System.Drawing.Point(6, 11);
            this.labelPlotNameTitle.Text = "Plot Name";
            this.labelPlotNameTitle.Name = "labelPlotNameTitle";
            // 
            // textBoxPlotName
            // 
            this.textBoxPlotName.Location = new System.Drawing.Point(100, 8);
            this.textBoxPlotName.Size = new System.Drawing.Size(200, 20);
            this.textBoxPlotName.Name = "textBoxPlotName";
            this.textBoxPlotName.TextChanged += new System.EventHandler(this.textBoxPlotName_TextChanged);
            // 
            // labelYAxisTypeTitle
            // 
            this.labelYAxisTypeTitle.AutoSize = true;
            this.labelYAxisTypeTitle.Location = new System.Drawing.Point(6, 38);
            this.labelYAxisTypeTitle.Text = "Y Axis";
            this.labelYAxisTypeTitle.Name = "labelYAxisTypeTitle";
            // 
            // comboBoxYAxisType
            // 
            this.comboBoxYAxisType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxYAxisType.FormattingEnabled = true;
            this.comboBoxYAxisType.Items.AddRange(new object[] {
            "MD",
            "TVD",
            "Time"});
            this.comboBoxYAxisType.Location = new System.Drawing.Point(100, 35);
            this.comboBoxYAxisType.Size = new System.Drawing.Size(100, 21);
            this.comboBoxYAxisType.Name = "comboBoxYAxisType";
            this.comboBoxYAxisType.SelectedIndexChanged += new System.EventHandler(this.comboBoxYAxisType_SelectedIndexChanged);
            // 
            // labelDepthUnitTitle
            // 
            this.labelDepthUnitTitle.AutoSize = true;
            this.labelDepthUnitTitle.Location = new System.Drawing.Point(6, 65);
            this.labelDepthUnitTitle.Text = "Depth Unit";
            this.labelDepthUnitTitle.Name = "labelDepthUnitTitle";
            // 
            // comboBoxDepthUnit
            // 
            this.comboBoxDepthUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDepthUnit.FormattingEnabled = true;
            this.comboBoxDepthUnit.Items.AddRange(new object[] {
            "m",
            "ft"});
            this.comboBoxDepthUnit.Location = new System.Drawing.Point(100, 62);
            this.comboBoxDepthUnit.Size = new System.Drawing.Size(100, 21);
            this.comboBoxDepthUnit.Name = "comboBoxDepthUnit";
            this.comboBoxDepthUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxDepthUnit_SelectedIndexChanged);
            // 
            // labelScaleTitle
            // 
            this.labelScaleTitle.AutoSize = true;
            this.labelScaleTitle.Location = new System.Drawing.Point(6, 92);
            this.labelScaleTitle.Text = "Scale";
            this.labelScaleTitle.Name = "labelScaleTitle";
            // 
            // labelScaleUnit
            // 
            this.labelScaleUnit.AutoSize = true;
            this.labelScaleUnit.Location = new System.Drawing.Point(100, 92);
            this.labelScaleUnit.Text = "1 :";
            this.labelScaleUnit.Name = "labelScaleUnit";
            // 
            // comboBoxScale
            // 
            this.comboBoxScale.FormattingEnabled = true;
            this.comboBoxScale.Location = new System.Drawing.Point(160, 89);
            this.comboBoxScale.Size = new System.Drawing.Size(90, 21);
            this.comboBoxScale.Name = "comboBoxScale";
            this.comboBoxScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxScale_SelectedIndexChanged);
            // 
            // labelHours
            // 
            this.labelHours.AutoSize = true;
            this.labelHours.Location = new System.Drawing.Point(256, 92);
            this.labelHours.Text = "hours";
            this.labelHours.Visible = false;
            this.labelHours.Name = "labelHours";
            // 
            // checkBoxGroup
            // 
            this.checkBoxGroup.AutoSize = true;
            this.checkBoxGroup.Location = new System.Drawing.Point(6, 120);
            this.checkBoxGroup.Text = "Tracks in one group";
            this.checkBoxGroup.UseVisualStyleBackColor = true;
            this.checkBoxGroup.Name = "checkBoxGroup";
            this.checkBoxGroup.CheckedChanged += new System.EventHandler(this.checkBoxGroup_CheckedChanged);
            // 
            // checkBoxTrackVisible1
            // 
            this.checkBoxTrackVisible1.AutoSize = true;
            this.checkBoxTrackVisible1.Location = new System.Drawing.Point(6, 148);
            this.checkBoxTrackVisible1.Text = "Track 1";
            this.checkBoxTrackVisible1.UseVisualStyleBackColor = true;
            this.checkBoxTrackVisible1.Name = "checkBoxTrackVisible1";
            this.checkBoxTrackVisible1.CheckedChanged += new System.EventHandler(this.checkBoxTrackVisible1_CheckedChanged);
            // 
            // checkBoxTrackVisible2
            // 
            this.checkBoxTrackVisible2.AutoSize = true;
            this.checkBoxTrackVisible2.Location = new System.Drawing.Point(6, 173);
            this.checkBoxTrackVisible2.Text = "Track 2";
            this.checkBoxTrackVisible2.UseVisualStyleBackColor = true;
            this.checkBoxTrackVisible2.Name = "checkBoxTrackVisible2";
            this.checkBoxTrackVisible2.CheckedChanged += new System.EventHandler(this.checkBoxTrackVisible2_CheckedChanged);
            // 
            // checkBoxTrackVisible3
            // 
            this.checkBoxTrackVisible3.AutoSize = true;
            this.checkBoxTrackVisible3.Location = new System.Drawing.Point(6, 198);
            this.checkBoxTrackVisible3.Text = "Track 3";
            this.checkBoxTrackVisible3.UseVisualStyleBackColor = true;
            this.checkBoxTrackVisible3.Name = "checkBoxTrackVisible3";
            this.checkBoxTrackVisible3.CheckedChanged += new System.EventHandler(this.checkBoxTrackVisible3_CheckedChanged);
            // 
            // checkBoxTrackVisible4
            // 
            this.checkBoxTrackVisible4.AutoSize = true;
            this.checkBoxTrackVisible4.Location = new System.Drawing.Point(6, 223);
            this.checkBoxTrackVisible4.Text = "Track 4";
            this.checkBoxTrackVisible4.UseVisualStyleBackColor = true;
            this.checkBoxTrackVisible4.Name = "checkBoxTrackVisible4";
            this.checkBoxTrackVisible4.CheckedChanged += new System.EventHandler(this.checkBoxTrackVisible4_CheckedChanged);
            // 
            // checkBoxTrackVisible5
            // 
            this.checkBoxTrackVisible5.AutoSize = true;
            this.checkBoxTrackVisible5.Location = new System.Drawing.Point(156, 148);
            this.checkBoxTrackVisible5.Text = "Track 5";
            this.checkBoxTrackVisible5.UseVisualStyleBackColor = true;
            this.checkBoxTrackVisible5.Name = "checkBoxTrackVisible5";
            this.checkBoxTrackVisible5.CheckedChanged += new System.EventHandler(this.checkBoxTrackVisible5_CheckedChanged);
            // 
            // checkBoxTrackVisible6
            // 
            this.checkBoxTrackVisible6.AutoSize = true;
            this.checkBoxTrackVisible6.Location = new System.Drawing.Point(156, 173);
            this.checkBoxTrackVisible6.Text = "Track 6";
            this.checkBoxTrackVisible6.UseVisualStyleBackColor = true;
            this.checkBoxTrackVisible6.Name = "checkBoxTrackVisible6";
            this.checkBoxTrackVisible6.CheckedChanged += new System.EventHandler(this.checkBoxTrackVisible6_CheckedChanged);
            // 
            // checkBoxTrackVisible7
            // 
            this.checkBoxTrackVisible7.AutoSize = true;
            this.checkBoxTrackVisible7.Location = new System.Drawing.Point(156, 198);
            this.checkBoxTrackVisible7.Text = "Track 7";
            this.checkBoxTrackVisible7.UseVisualStyleBackColor = true;
            this.checkBoxTrackVisible7.Name = "checkBoxTrackVisible7";
            this.checkBoxTrackVisible7.CheckedChanged += new System.EventHandler(this.checkBoxTrackVisible7_CheckedChanged);
            // 
            // checkBoxTrackVisible8
            // 
            this.checkBoxTrackVisible8.AutoSize = true;
            this.checkBoxTrackVisible8.Location = new System.Drawing.Point(156, 223);
            this.checkBoxTrackVisible8.Text = "Track 8";
            this.checkBoxTrackVisible8.UseVisualStyleBackColor = true;
            this.checkBoxTrackVisible8.Name = "checkBoxTrackVisible8";
            this.checkBoxTrackVisible8.CheckedChanged += new System.EventHandler(this.checkBoxTrackVisible8_CheckedChanged);
            // 
            // tabPageTrackSettings
            // 
            this.tabPageTrackSettings.Controls.Add(this.labelTrackNameTitle);
            this.tabPageTrackSettings.Controls.Add(this.textBoxTrackSettingsName);
            this.tabPageTrackSettings.Controls.Add(this.labelScaleTypeTitle);
            this.tabPageTrackSettings.Controls.Add(this.comboBoxScaleType);
            this.tabPageTrackSettings.Controls.Add(this.labelCurveColor1);
            this.tabPageTrackSettings.Controls.Add(this.colorPicker1);
            this.tabPageTrackSettings.Controls.Add(this.labelCurveColor2);
            this.tabPageTrackSettings.Controls.Add(this.colorPicker2);
            this.tabPageTrackSettings.Controls.Add(this.labelCurveColor3);
            this.tabPageTrackSettings.Controls.Add(this.colorPicker3);
            this.tabPageTrackSettings.Controls.Add(this.labelCurveColor4);
            this.tabPageTrackSettings.Controls.Add(this.colorPicker4);
            this.tabPageTrackSettings.Controls.Add(this.labelCurveColor5);
            this.tabPageTrackSettings.Controls.Add(this.colorPicker5);
            this.tabPageTrackSettings.Controls.Add(this.labelCurveColor6);
            this.tabPageTrackSettings.Controls.Add(this.colorPicker6);
            this.tabPageTrackSettings.Controls.Add(this.labelCurveColor7);
            this.tabPageTrackSettings.Controls.Add(this.colorPicker7);
            this.tabPageTrackSettings.Controls.Add(this.labelCurveColor8);
            this.tabPageTrackSettings.Controls.Add(this.colorPicker8);
            this.tabPageTrackSettings.Controls.Add(this.buttonAdvancedTrackSettings);
            this.tabPageTrackSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageTrackSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTrackSettings.Size = new System.Drawing.Size(332, 354);
            this.tabPageTrackSettings.Text = "Track";
            this.tabPageTrackSettings.UseVisualStyleBackColor = true;
            this.tabPageTrackSettings.Name = "tabPageTrackSettings";
            // 
            // labelTrackNameTitle
            // 
            this.labelTrackNameTitle.AutoSize = true;
            this.labelTrackNameTitle.Location = new System.Drawing.Point(6, 11);
            this.labelTrackNameTitle.Text = "Track Name";
            this.labelTrackNameTitle.Name = "labelTrackNameTitle";
            // 
            // textBoxTrackSettingsName
            // 
            this.textBoxTrackSettingsName.Location = new System.Drawing.Point(100, 8);
            this.textBoxTrackSettingsName.Size = new System.Drawing.Size(200, 20);
            this.textBoxTrackSettingsName.Name = "textBoxTrackSettingsName";
            this.textBoxTrackSettingsName.TextChanged += new System.EventHandler(this.textBoxTrackSettingsName_TextChanged);
            // 
            // labelScaleTypeTitle
            // 
            this.labelScaleTypeTitle.AutoSize = true;
            this.labelScaleTypeTitle.Location = new System.Drawing.Point(6, 38);
            this.labelScaleTypeTitle.Text = "Scale Type";
            this.labelScaleTypeTitle.Name = "labelScaleTypeTitle";
            // 
            // comboBoxScaleType
            // 
            this.comboBoxScaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScaleType.FormattingEnabled = true;
            this.comboBoxScaleType.Items.AddRange(new object[] {
            "Linear",
            "Logarithmic"});
            this.comboBoxScaleType.Location = new System.Drawing.Point(100, 35);
            this.comboBoxScaleType.Size = new System.Drawing.Size(120, 21);
            this.comboBoxScaleType.Name = "comboBoxScaleType";
            this.comboBoxScaleType.SelectedIndexChanged += new System.EventHandler(this.comboBoxScaleType_SelectedIndexChanged);
            // 
            // labelCurveColor1
            // 
            this.labelCurveColor1.AutoSize = true;
            this.labelCurveColor1.Location = new System.Drawing.Point(6, 68);
            this.labelCurveColor1.Text = "Curve 1 colour";
            this.labelCurveColor1.Name = "labelCurveColor1";
            // 
            // colorPicker1
            // 
            this.colorPicker1.FormattingEnabled = true;
            this.colorPicker1.Location = new System.Drawing.Point(100, 65);
            this.colorPicker1.Size = new System.Drawing.Size(140, 21);
            this.colorPicker1.Name = "colorPicker1";
            this.colorPicker1.SelectedIndexChanged += new System.EventHandler(this.colorPicker1_SelectedIndexChanged);
            // 
            // labelCurveColor2
            // 
            this.labelCurveColor2.AutoSize = true;
            this.labelCurveColor2.Location = new System.Drawing.Point(6, 95);
            this.labelCurveColor2.Text = "Curve 2 colour";
            this.labelCurveColor2.Name = "labelCurveColor2";
            // 
            // colorPicker2
            // 
            this.colorPicker2.FormattingEnabled = true;
            this.colorPicker2.Location = new System.Drawing.Point(100, 92);
            this.colorPicker2.Size = new System.Drawing.Size(140, 21);
            this.colorPicker2.Name = "colorPicker2";
            this.colorPicker2.SelectedIndexChanged += new System.EventHandler(this.colorPicker2_SelectedIndexChanged);
            // 
            // labelCurveColor3
            // 
            this.labelCurveColor3.AutoSize = true;
            this.labelCurveColor3.Location = new System.Drawing.Point(6, 122);
            this.labelCurveColor3.Text = "Curve 3 colour";
            this.labelCurveColor3.Name = "labelCurveColor3";
            // 
            // colorPicker3
            // 
            this.colorPicker3.FormattingEnabled = true;
            this.colorPicker3.Location = new System.Drawing.Point(100, 119);
            this.colorPicker3.Size = new System.Drawing.Size(140, 21);
            this.colorPicker3.Name = "colorPicker3";
            this.colorPicker3.SelectedIndexChanged += new System.EventHandler(this.colorPicker3_SelectedIndexChanged);
            // 
            // labelCurveColor4
            // 
            this.labelCurveColor4.AutoSize = true;
            this.labelCurveColor4.Location = new System.Drawing.Point(6, 149);
            this.labelCurveColor4.Text = "Curve 4 colour";
            this.labelCurveColor4.Name = "labelCurveColor4";
            // 
            // colorPicker4
            // 
            this.colorPicker4.FormattingEnabled = true;
            this.colorPicker4.Location = new System.Drawing.Point(100, 146);
            this.colorPicker4.Size = new System.Drawing.Size(140, 21);
            this.colorPicker4.Name = "colorPicker4";
            this.colorPicker4.SelectedIndexChanged += new System.EventHandler(this.colorPicker4_SelectedIndexChanged);
            // 
            // labelCurveColor5
            // 
            this.labelCurveColor5.AutoSize = true;
            this.labelCurveColor5.Location = new System.Drawing.Point(6, 176);
            this.labelCurveColor5.Text = "Curve 5 colour";
            this.labelCurveColor5.Name = "labelCurveColor5";
            // 
            // colorPicker5
            // 
            this.colorPicker5.FormattingEnabled = true;
            this.colorPicker5.Location = new System.Drawing.Point(100, 173);
            this.colorPicker5.Size = new System.Drawing.Size(140, 21);
            this.colorPicker5.Name = "colorPicker5";
            this.colorPicker5.SelectedIndexChanged += new System.EventHandler(this.colorPicker5_SelectedIndexChanged);
            // 
            // labelCurveColor6
            // 
            this.labelCurveColor6.AutoSize = true;
            this.labelCurveColor6.Location = new System.Drawing.Point(6, 203);
            this.labelCurveColor6.Text = "Curve 6 colour";
            this.labelCurveColor6.Name = "labelCurveColor6";
            // 
            // colorPicker6
            // 
            this.colorPicker6.FormattingEnabled = true;
            this.colorPicker6.Location = new System.Drawing.Point(100, 200);
            this.colorPicker6.Size = new System.Drawing.Size(140, 21);
            this.colorPicker6.Name = "colorPicker6";
            this.colorPicker6.SelectedIndexChanged += new System.EventHandler(this.colorPicker6_SelectedIndexChanged);
            // 
            // labelCurveColor7
            // 
            this.labelCurveColor7.AutoSize = true;
            this.labelCurveColor7.Location = new System.Drawing.Point(6, 230);
            this.labelCurveColor7.Text = "Curve 7 colour";
            this.labelCurveColor7.Name = "labelCurveColor7";
            // 
            // colorPicker7
            // 
            this.colorPicker7.FormattingEnabled = true;
            this.colorPicker7.Location = new System.Drawing.Point(100, 227);
            this.colorPicker7.Size = new System.Drawing.Size(140, 21);
            this.colorPicker7.Name = "colorPicker7";
            this.colorPicker7.SelectedIndexChanged += new System.EventHandler(this.colorPicker7_SelectedIndexChanged);
            // 
            // labelCurveColor8
            // 
            this.labelCurveColor8.AutoSize = true;
            this.labelCurveColor8.Location = new System.Drawing.Point(6, 257);
            this.labelCurveColor8.Text = "Curve 8 colour";
            this.labelCurveColor8.Name = "labelCurveColor8";
            // 
            // colorPicker8
            // 
            this.colorPicker8.FormattingEnabled = true;
            this.colorPicker8.Location = new System.Drawing.Point(100, 254);
            this.colorPicker8.Size = new System.Drawing.Size(140, 21);
            this.colorPicker8.Name = "colorPicker8";
            this.colorPicker8.SelectedIndexChanged += new System.EventHandler(this.colorPicker8_SelectedIndexChanged);
            // 
            // buttonAdvancedTrackSettings
            // 
            this.buttonAdvancedTrackSettings.Location = new System.Drawing.Point(100, 284);
            this.buttonAdvancedTrackSettings.Size = new System.Drawing.Size(105, 25);
            this.buttonAdvancedTrackSettings.Text = "Advanced...";
            this.buttonAdvancedTrackSettings.UseVisualStyleBackColor = true;
            this.buttonAdvancedTrackSettings.Name = "buttonAdvancedTrackSettings";
            this.buttonAdvancedTrackSettings.Click += new System.EventHandler(this.buttonAdvancedTrackSettings_Click);
            // 
            // tabPageSettingsCurve
            // 
            this.tabPageSettingsCurve.Controls.Add(this.labelTagCurveTitle);
            this.tabPageSettingsCurve.Controls.Add(this.comboBoxTagCurveSettings);
            this.tabPageSettingsCurve.Controls.Add(this.labelDescriptionCurveTitle);
            this.tabPageSettingsCurve.Controls.Add(this.textBoxDescriptionCurveSettings);
            this.tabPageSettingsCurve.Controls.Add(this.labelUnitCurveTitle);
            this.tabPageSettingsCurve.Controls.Add(this.textBoxUnitCurveSettings);
            this.tabPageSettingsCurve.Controls.Add(this.labelMinCurveTitle);
            this.tabPageSettingsCurve.Controls.Add(this.textBoxMinCurveSettings);
            this.tabPageSettingsCurve.Controls.Add(this.labelMaxCurveTitle);
            this.tabPageSettingsCurve.Controls.Add(this.textBoxMaxCurveSettings);
            this.tabPageSettingsCurve.Controls.Add(this.checkBoxSmooth);
            this.tabPageSettingsCurve.Controls.Add(this.labelSmoothSpanTitle);
            this.tabPageSettingsCurve.Controls.Add(this.textBoxSmoothSpan);
            this.tabPageSettingsCurve.Controls.Add(this.checkBoxInDepthTrack);
            this.tabPageSettingsCurve.Location = new System.Drawing.Point(4, 22);
            this.tabPageSettingsCurve.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSettingsCurve.Size = new System.Drawing.Size(332, 354);
            this.tabPageSettingsCurve.Text = "Curve";
            this.tabPageSettingsCurve.UseVisualStyleBackColor = true;
            this.tabPageSettingsCurve.Name = "tabPageSettingsCurve";
            // 
            // labelTagCurveTitle
            // 
            this.labelTagCurveTitle.AutoSize = true;
            this.labelTagCurveTitle.Location = new System.Drawing.Point(6, 11);
            this.labelTagCurveTitle.Text = "Tag";
            this.labelTagCurveTitle.Name = "labelTagCurveTitle";
            // 
            // comboBoxTagCurveSettings
            // 
            this.comboBoxTagCurveSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTagCurveSettings.FormattingEnabled = true;
            this.comboBoxTagCurveSettings.Location = new System.Drawing.Point(100, 8);
            this.comboBoxTagCurveSettings.Size = new System.Drawing.Size(150, 21);
            this.comboBoxTagCurveSettings.Name = "comboBoxTagCurveSettings";
            this.comboBoxTagCurveSettings.SelectedIndexChanged += new System.EventHandler(this.comboBoxTagCurveSettings_SelectedIndexChanged);
            // 
            // labelDescriptionCurveTitle
            // 
            this.labelDescriptionCurveTitle.AutoSize = true;
            this.labelDescriptionCurveTitle.Location = new System.Drawing.Point(6, 38);
            this.labelDescriptionCurveTitle.Text = "Description";
            this.labelDescriptionCurveTitle.Name = "labelDescriptionCurveTitle";
            // 
            // textBoxDescriptionCurveSettings
            // 
            this.textBoxDescriptionCurveSettings.Location = new System.Drawing.Point(100, 35);
            this.textBoxDescriptionCurveSettings.Size = new System.Drawing.Size(200, 20);
            this.textBoxDescriptionCurveSettings.Name = "textBoxDescriptionCurveSettings";
            this.textBoxDescriptionCurveSettings.TextChanged += new System.EventHandler(this.textBoxDescriptionCurveSettings_TextChanged);
            // 
            // labelUnitCurveTitle
            // 
            this.labelUnitCurveTitle.AutoSize = true;
            this.labelUnitCurveTitle.Location = new System.Drawing.Point(6, 65);
            this.labelUnitCurveTitle.Text = "Unit";
            this.labelUnitCurveTitle.Name = "labelUnitCurveTitle";
            // 
            // textBoxUnitCurveSettings
            // 
            this.textBoxUnitCurveSettings.Location = new System.Drawing.Point(100, 62);
            this.textBoxUnitCurveSettings.Size = new System.Drawing.Size(100, 20);
            this.textBoxUnitCurveSettings.Name = "textBoxUnitCurveSettings";
            this.textBoxUnitCurveSettings.TextChanged += new System.EventHandler(this.textBoxUnitCurveSettings_TextChanged);
            // 
            // labelMinCurveTitle
            // 
            this.labelMinCurveTitle.AutoSize = true;
            this.labelMinCurveTitle.Location = new System.Drawing.Point(6, 92);
            this.labelMinCurveTitle.Text = "Min";
            this.labelMinCurveTitle.Name = "labelMinCurveTitle";
            // 
            // textBoxMinCurveSettings
            // 
            this.textBoxMinCurveSettings.Location = new System.Drawing.Point(100, 89);
            this.textBoxMinCurveSettings.Size = new System.Drawing.Size(100, 20);
            this.textBoxMinCurveSettings.Name = "textBoxMinCurveSettings";
            this.textBoxMinCurveSettings.TextChanged += new System.EventHandler(this.textBoxMinCurveSettings_TextChanged);
            // 
            // labelMaxCurveTitle
            // 
            this.labelMaxCurveTitle.AutoSize = true;
            this.labelMaxCurveTitle.Location = new System.Drawing.Point(6, 119);
            this.labelMaxCurveTitle.Text = "Max";
            this.labelMaxCurveTitle.Name = "labelMaxCurveTitle";
            // 
            // textBoxMaxCurveSettings
            // 
            this.textBoxMaxCurveSettings.Location = new System.Drawing.Point(100, 116);
            this.textBoxMaxCurveSettings.Size = new System.Drawing.Size(100, 20);
            this.textBoxMaxCurveSettings.Name = "textBoxMaxCurveSettings";
            this.textBoxMaxCurveSettings.TextChanged += new System.EventHandler(this.textBoxMaxCurveSettings_TextChanged);
            // 
            // checkBoxSmooth
            // 
            this.checkBoxSmooth.AutoSize = true;
            this.checkBoxSmooth.Location = new System.Drawing.Point(6, 146);
            this.checkBoxSmooth.Text = "Smoothing";
            this.checkBoxSmooth.UseVisualStyleBackColor = true;
            this.checkBoxSmooth.Name = "checkBoxSmooth";
            this.checkBoxSmooth.CheckedChanged += new System.EventHandler(this.checkBoxSmooth_CheckedChanged);
            // 
            // labelSmoothSpanTitle
            // 
            this.labelSmoothSpanTitle.AutoSize = true;
            this.labelSmoothSpanTitle.Location = new System.Drawing.Point(100, 147);
            this.labelSmoothSpanTitle.Text = "Span";
            this.labelSmoothSpanTitle.Name = "labelSmoothSpanTitle";
            // 
            // textBoxSmoothSpan
            // 
            this.textBoxSmoothSpan.Location = new System.Drawing.Point(140, 144);
            this.textBoxSmoothSpan.Size = new System.Drawing.Size(60, 20);
            this.textBoxSmoothSpan.Name = "textBoxSmoothSpan";
            this.textBoxSmoothSpan.TextChanged += new System.EventHandler(this.textBoxSmoothSpan_TextChanged);
            // 
            // checkBoxInDepthTrack
            // 
            this.checkBoxInDepthTrack.AutoSize = true;
            this.checkBoxInDepthTrack.Location = new System.Drawing.Point(6, 173);
            this.checkBoxInDepthTrack.Text = "In depth track";
            this.checkBoxInDepthTrack.UseVisualStyleBackColor = true;
            this.checkBoxInDepthTrack.Name = "checkBoxInDepthTrack";
            this.checkBoxInDepthTrack.CheckedChanged += new System.EventHandler(this.checkBoxInDepthTrack_CheckedChanged);
            // 
            // tabControlDataView
            // 
            this.tabControlDataView.Controls.Add(this.tabPagePlotPreview);
            this.tabControlDataView.Controls.Add(this.tabPageData);
            this.tabControlDataView.Controls.Add(this.tabPageHeader);
            this.tabControlDataView.Controls.Add(this.tabPageRealtime);
            this.tabControlDataView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDataView.Location = new System.Drawing.Point(0, 0);
            this.tabControlDataView.SelectedIndex = 0;
            this.tabControlDataView.Size = new System.Drawing.Size(936, 814);
            this.tabControlDataView.Name = "tabControlDataView";
            // 
            // tabPagePlotPreview
            // 
            this.tabPagePlotPreview.Controls.Add(this.userControlPlotDataDetails);
            this.tabPagePlotPreview.Controls.Add(this.panelPlotPreview);
            this.tabPagePlotPreview.Location = new System.Drawing.Point(4, 22);
            this.tabPagePlotPreview.Size = new System.Drawing.Size(928, 788);
            this.tabPagePlotPreview.Text = "Plot Preview";
            this.tabPagePlotPreview.UseVisualStyleBackColor = true;
            this.tabPagePlotPreview.Name = "tabPagePlotPreview";
            // 
            // userControlPlotDataDetails
            // 
            this.userControlPlotDataDetails.Location = new System.Drawing.Point(0, 0);
            this.userControlPlotDataDetails.Size = new System.Drawing.Size(560, 300);
            this.userControlPlotDataDetails.Visible = false;
            this.userControlPlotDataDetails.Name = "userControlPlotDataDetails";
            // 
            // panelPlotPreview
            // 
            this.panelPlotPreview.Controls.Add(this.pictureBoxPlot);
            this.panelPlotPreview.Controls.Add(this.pictureBoxPlotPrevious);
            this.panelPlotPreview.AutoScroll = true;
            this.panelPlotPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPlotPreview.Location = new System.Drawing.Point(0, 0);
            this.panelPlotPreview.Size = new System.Drawing.Size(928, 788);
            this.panelPlotPreview.Name = "panelPlotPreview";
            // 
            // pictureBoxPlot
            // 
            this.pictureBoxPlot.BackColor = System.Drawing.Color.White;
            this.pictureBoxPlot.ContextMenuStrip = this.contextMenuStripPlotPreview;
            this.pictureBoxPlot.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPlot.Size = new System.Drawing.Size(870, 100);
            this.pictureBoxPlot.Name = "pictureBoxPlot";
            this.pictureBoxPlot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPlot_MouseDown);
            this.pictureBoxPlot.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPlot_MouseUp);
            // 
            // pictureBoxPlotPrevious
            // 
            this.pictureBoxPlotPrevious.BackColor = System.Drawing.Color.White;
            this.pictureBoxPlotPrevious.Location = new System.Drawing.Point(880, 0);
            this.pictureBoxPlotPrevious.Size = new System.Drawing.Size(870, 100);
            this.pictureBoxPlotPrevious.Name = "pictureBoxPlotPrevious";
            // 
            // tabPageData
            // 
            this.tabPageData.Controls.Add(this.dataGridViewData);
            this.tabPageData.Controls.Add(this.panelDataControl);
            this.tabPageData.Location = new System.Drawing.Point(4, 22);
            this.tabPageData.Size = new System.Drawing.Size(928, 788);
            this.tabPageData.Text = "Data";
            this.tabPageData.UseVisualStyleBackColor = true;
            this.tabPageData.Name = "tabPageData";
            // 
            // dataGridViewData
            // 
            this.dataGridViewData.AllowUserToAddRows = false;
            this.dataGridViewData.AllowUserToDeleteRows = false;
            this.dataGridViewData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDataIndex,
            this.ColumnDataTime,
            this.ColumnDataDepth,
            this.ColumnDataTVD});
            this.dataGridViewData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewData.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewData.ReadOnly = true;
            this.dataGridViewData.RowHeadersVisible = false;
            this.dataGridViewData.Size = new System.Drawing.Size(928, 753);
            this.dataGridViewData.VirtualMode = true;
            this.dataGridViewData.Name = "dataGridViewData";
            this.dataGridViewData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewData_CellValueNeeded);
            // 
            // panelDataControl
            // 
            this.panelDataControl.Controls.Add(this.buttonGoLastData);
            this.panelDataControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDataControl.Location = new System.Drawing.Point(0, 753);
            this.panelDataControl.Size = new System.Drawing.Size(928, 35);
            this.panelDataControl.Name = "panelDataControl";
            // 
            // buttonGoLastData
            // 
            this.buttonGoLastData.Location = new System.Drawing.Point(6, 5);
            this.buttonGoLastData.Size = new System.Drawing.Size(105, 25);
            this.buttonGoLastData.Text = "Go to Last";
            this.buttonGoLastData.UseVisualStyleBackColor = true;
            this.buttonGoLastData.Name = "buttonGoLastData";
            this.buttonGoLastData.Click += new System.EventHandler(this.buttonGoLastData_Click);
            // 
            // tabPageHeader
            // 
            this.tabPageHeader.Controls.Add(this.splitContainerHeader);
            this.tabPageHeader.Location = new System.Drawing.Point(4, 22);
            this.tabPageHeader.Size = new System.Drawing.Size(928, 788);
            this.tabPageHeader.Text = "Header";
            this.tabPageHeader.UseVisualStyleBackColor = true;
            this.tabPageHeader.Name = "tabPageHeader";
            // 
            // splitContainerHeader
            // 
            this.splitContainerHeader.Panel1.Controls.Add(this.panelHeaderPreview);
            this.splitContainerHeader.Panel2.Controls.Add(this.propertyGridHeader);
            this.splitContainerHeader.Panel2.Controls.Add(this.panelHeaderButtons);
            this.splitContainerHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerHeader.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerHeader.Location = new System.Drawing.Point(0, 0);
            this.splitContainerHeader.Size = new System.Drawing.Size(928, 788);
            this.splitContainerHeader.SplitterDistance = 600;
            this.splitContainerHeader.Name = "splitContainerHeader";
            // 
            // panelHeaderPreview
            // 
            this.panelHeaderPreview.Controls.Add(this.panelHeader);
            this.panelHeaderPreview.AutoScroll = true;
            this.panelHeaderPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHeaderPreview.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderPreview.Size = new System.Drawing.Size(600, 788);
            this.panelHeaderPreview.Name = "panelHeaderPreview";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Size = new System.Drawing.Size(850, 3000);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.panelHeader_Paint);
            // 
            // propertyGridHeader
            // 
            this.propertyGridHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridHeader.Location = new System.Drawing.Point(0, 64);
            this.propertyGridHeader.Size = new System.Drawing.Size(324, 724);
            this.propertyGridHeader.Name = "propertyGridHeader";
            this.propertyGridHeader.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridHeader_PropertyValueChanged);
            // 
            // panelHeaderButtons
            // 
            this.panelHeaderButtons.Controls.Add(this.buttonRefreshPreview);
            this.panelHeaderButtons.Controls.Add(this.buttonToolList);
            this.panelHeaderButtons.Controls.Add(this.buttonCopyHeader);
            this.panelHeaderButtons.Controls.Add(this.buttonImportHeader);
            this.panelHeaderButtons.Controls.Add(this.buttonExportHeader);
            this.panelHeaderButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeaderButtons.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderButtons.Size = new System.Drawing.Size(324, 64);
            this.panelHeaderButtons.Name = "panelHeaderButtons";
            // 
            // buttonRefreshPreview
            // 
            this.buttonRefreshPreview.Location = new System.Drawing.Point(6, 4);
            this.buttonRefreshPreview.Size = new System.Drawing.Size(105, 25);
            this.buttonRefreshPreview.Text = "Refresh Preview";
            this.buttonRefreshPreview.UseVisualStyleBackColor = true;
            this.buttonRefreshPreview.Name = "buttonRefreshPreview";
            this.buttonRefreshPreview.Click += new System.EventHandler(this.buttonRefreshPreview_Click);
            // 
            // buttonToolList
            // 
            this.buttonToolList.Location = new System.Drawing.Point(116, 4);
            this.buttonToolList.Size = new System.Drawing.Size(105, 25);
            this.buttonToolList.Text = "Tool List...";
            this.buttonToolList.UseVisualStyleBackColor = true;
            this.buttonToolList.Name = "buttonToolList";
            this.buttonToolList.Click += new System.EventHandler(this.buttonToolList_Click);
            // 
            // buttonCopyHeader
            // 
            this.buttonCopyHeader.Location = new System.Drawing.Point(6, 33);
            this.buttonCopyHeader.Size = new System.Drawing.Size(105, 25);
            this.buttonCopyHeader.Text = "Copy Header...";
            this.buttonCopyHeader.UseVisualStyleBackColor = true;
            this.buttonCopyHeader.Name = "buttonCopyHeader";
            this.buttonCopyHeader.Click += new System.EventHandler(this.buttonCopyHeader_Click);
            // 
            // buttonImportHeader
            // 
            this.buttonImportHeader.Location = new System.Drawing.Point(116, 33);
            this.buttonImportHeader.Size = new System.Drawing.Size(105, 25);
            this.buttonImportHeader.Text = "Import...";
            this.buttonImportHeader.UseVisualStyleBackColor = true;
            this.buttonImportHeader.Name = "buttonImportHeader";
            this.buttonImportHeader.Click += new System.EventHandler(this.buttonImportHeader_Click);
            // 
            // buttonExportHeader
            // 
            this.buttonExportHeader.Location = new System.Drawing.Point(226, 33);
            this.buttonExportHeader.Size = new System.Drawing.Size(90, 25);
            this.buttonExportHeader.Text = "Export...";
            this.buttonExportHeader.UseVisualStyleBackColor = true;
            this.buttonExportHeader.Name = "buttonExportHeader";
            this.buttonExportHeader.Click += new System.EventHandler(this.buttonExportHeader_Click);
            // 
            // tabPageRealtime
            // 
            this.tabPageRealtime.Controls.Add(this.splitContainerRealtime);
            this.tabPageRealtime.Location = new System.Drawing.Point(4, 22);
            this.tabPageRealtime.Size = new System.Drawing.Size(928, 788);
            this.tabPageRealtime.Text = "Realtime";
            this.tabPageRealtime.UseVisualStyleBackColor = true;
            this.tabPageRealtime.Name = "tabPageRealtime";
            // 
            // splitContainerRealtime
            // 
            this.splitContainerRealtime.Panel1.Controls.Add(this.panelRealtimePlot);
            this.splitContainerRealtime.Panel1.Controls.Add(this.pictureBoxLegend);
            this.splitContainerRealtime.Panel1.Controls.Add(this.slideDepthTime);
            this.splitContainerRealtime.Panel1.Controls.Add(this.trackBarZoom);
            this.splitContainerRealtime.Panel2.Controls.Add(this.splitContainerGraphData);
            this.splitContainerRealtime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRealtime.Location = new System.Drawing.Point(0, 0);
            this.splitContainerRealtime.Size = new System.Drawing.Size(928, 788);
            this.splitContainerRealtime.SplitterDistance = 460;
            this.splitContainerRealtime.Name = "splitContainerRealtime";
            // 
            // panelRealtimePlot
            // 
            this.panelRealtimePlot.Controls.Add(this.panelUserPlotArea);
            this.panelRealtimePlot.Controls.Add(this.tableLayoutPanelPlot);
            this.panelRealtimePlot.AutoScroll = true;
            this.panelRealtimePlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRealtimePlot.Location = new System.Drawing.Point(0, 66);
            this.panelRealtimePlot.Size = new System.Drawing.Size(415, 677);
            this.panelRealtimePlot.Name = "panelRealtimePlot";
            // 
            // panelUserPlotArea
            // 
            this.panelUserPlotArea.BackColor = System.Drawing.Color.White;
            this.panelUserPlotArea.Location = new System.Drawing.Point(0, 0);
            this.panelUserPlotArea.Size = new System.Drawing.Size(870, 600);
            this.panelUserPlotArea.Name = "panelUserPlotArea";
            this.panelUserPlotArea.Paint += new System.Windows.Forms.PaintEventHandler(this.panelUserPlotArea_Paint);
            // 
            // tableLayoutPanelPlot
            // 
            this.tableLayoutPanelPlot.ColumnCount = 1;
            this.tableLayoutPanelPlot.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelPlot.RowCount = 1;
            this.tableLayoutPanelPlot.Size = new System.Drawing.Size(10, 10);
            this.tableLayoutPanelPlot.Visible = false;
            this.tableLayoutPanelPlot.Name = "tableLayoutPanelPlot";
            // 
            // pictureBoxLegend
            // 
            this.pictureBoxLegend.BackColor = System.Drawing.Color.White;
            this.pictureBoxLegend.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxLegend.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLegend.Size = new System.Drawing.Size(415, 66);
            this.pictureBoxLegend.Name = "pictureBoxLegend";
            // 
            // slideDepthTime
            // 
            this.slideDepthTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.slideDepthTime.Location = new System.Drawing.Point(415, 66);
            this.slideDepthTime.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.slideDepthTime.Size = new System.Drawing.Size(45, 677);
            this.slideDepthTime.Name = "slideDepthTime";
            this.slideDepthTime.Scroll += new System.EventHandler(this.slideDepthTime_Scroll);
            // 
            // trackBarZoom
            // 
            this.trackBarZoom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.trackBarZoom.Location = new System.Drawing.Point(0, 743);
            this.trackBarZoom.Size = new System.Drawing.Size(460, 45);
            this.trackBarZoom.Name = "trackBarZoom";
            // 
            // splitContainerGraphData
            // 
            this.splitContainerGraphData.Panel1.Controls.Add(this.groupBoxRealtimeData);
            this.splitContainerGraphData.Panel2.Controls.Add(this.tabControlRealtimeData);
            this.splitContainerGraphData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerGraphData.Location = new System.Drawing.Point(0, 0);
            this.splitContainerGraphData.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerGraphData.Size = new System.Drawing.Size(464, 788);
            this.splitContainerGraphData.SplitterDistance = 400;
            this.splitContainerGraphData.Name = "splitContainerGraphData";
            // 
            // groupBoxRealtimeData
            // 
            this.groupBoxRealtimeData.Controls.Add(this.dataGridViewRealtime);
            this.groupBoxRealtimeData.Controls.Add(this.panelRealtimeDataControl);
            this.groupBoxRealtimeData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRealtimeData.Enabled = false;
            this.groupBoxRealtimeData.Location = new System.Drawing.Point(0, 0);
            this.groupBoxRealtimeData.Size = new System.Drawing.Size(464, 400);
            this.groupBoxRealtimeData.Text = "Realtime Data";
            this.groupBoxRealtimeData.Name = "groupBoxRealtimeData";
            // 
            // dataGridViewRealtime
            // 
            this.dataGridViewRealtime.AllowUserToAddRows = false;
            this.dataGridViewRealtime.AllowUserToDeleteRows = false;
            this.dataGridViewRealtime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRealtime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRealtimeRecord,
            this.ColumnRealtimeTime,
            this.ColumnRealtimeDepth,
            this.ColumnRealtimeTVD,
            this.ColumnRealtimeVisible,
            this.ColumnRealtimeMode,
            this.ColumnRealtimeTag,
            this.ColumnRealtimeValue});
            this.dataGridViewRealtime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRealtime.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewRealtime.RowHeadersVisible = false;
            this.dataGridViewRealtime.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRealtime.Size = new System.Drawing.Size(458, 346);
            this.dataGridViewRealtime.VirtualMode = true;
            this.dataGridViewRealtime.Name = "dataGridViewRealtime";
            this.dataGridViewRealtime.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRealtime_CellContentClick);
            this.dataGridViewRealtime.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewRealtime_CellMouseDoubleClick);
            this.dataGridViewRealtime.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewRealtime_CellValueNeeded);
            this.dataGridViewRealtime.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRealtime_CellValueChanged);
            // 
            // panelRealtimeDataControl
            // 
            this.panelRealtimeDataControl.Controls.Add(this.buttonGoLast);
            this.panelRealtimeDataControl.Controls.Add(this.buttonEditSelection);
            this.panelRealtimeDataControl.Controls.Add(this.buttonSaveRealtimeChange);
            this.panelRealtimeDataControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRealtimeDataControl.Location = new System.Drawing.Point(3, 362);
            this.panelRealtimeDataControl.Size = new System.Drawing.Size(458, 35);
            this.panelRealtimeDataControl.Name = "panelRealtimeDataControl";
            // 
            // buttonGoLast
            // 
            this.buttonGoLast.Location = new System.Drawing.Point(3, 5);
            this.buttonGoLast.Size = new System.Drawing.Size(90, 25);
            this.buttonGoLast.Text = "Go to Last";
            this.buttonGoLast.UseVisualStyleBackColor = true;
            this.buttonGoLast.Name = "buttonGoLast";
            this.buttonGoLast.Click += new System.EventHandler(this.buttonGoLast_Click);
            // 
            // buttonEditSelection
            // 
            this.buttonEditSelection.Location = new System.Drawing.Point(99, 5);
            this.buttonEditSelection.Size = new System.Drawing.Size(100, 25);
            this.buttonEditSelection.Text = "Edit Selection...";
            this.buttonEditSelection.UseVisualStyleBackColor = true;
            this.buttonEditSelection.Name = "buttonEditSelection";
            this.buttonEditSelection.Click += new System.EventHandler(this.buttonEditSelection_Click);
            // 
            // buttonSaveRealtimeChange
            // 
            this.buttonSaveRealtimeChange.Location = new System.Drawing.Point(205, 5);
            this.buttonSaveRealtimeChange.Size = new System.Drawing.Size(90, 25);
            this.buttonSaveRealtimeChange.Text = "Redraw Plot";
            this.buttonSaveRealtimeChange.UseVisualStyleBackColor = true;
            this.buttonSaveRealtimeChange.Name = "buttonSaveRealtimeChange";
            this.buttonSaveRealtimeChange.Click += new System.EventHandler(this.buttonSaveRealtimeChange_Click);
            // 
            // tabControlRealtimeData
            // 
            this.tabControlRealtimeData.Controls.Add(this.tabPageSurvey);
            this.tabControlRealtimeData.Controls.Add(this.tabPageDepth);
            this.tabControlRealtimeData.Controls.Add(this.tabPageSamples);
            this.tabControlRealtimeData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRealtimeData.Location = new System.Drawing.Point(0, 0);
            this.tabControlRealtimeData.SelectedIndex = 0;
            this.tabControlRealtimeData.Size = new System.Drawing.Size(464, 384);
            this.tabControlRealtimeData.Name = "tabControlRealtimeData";
            // 
            // tabPageSurvey
            // 
            this.tabPageSurvey.Controls.Add(this.dataGridViewSurveyData);
            this.tabPageSurvey.Controls.Add(this.panelTieIn);
            this.tabPageSurvey.Location = new System.Drawing.Point(4, 22);
            this.tabPageSurvey.Size = new System.Drawing.Size(456, 358);
            this.tabPageSurvey.Text = "Survey";
            this.tabPageSurvey.UseVisualStyleBackColor = true;
            this.tabPageSurvey.Name = "tabPageSurvey";
            // 
            // dataGridViewSurveyData
            // 
            this.dataGridViewSurveyData.AllowUserToAddRows = false;
            this.dataGridViewSurveyData.AllowUserToDeleteRows = false;
            this.dataGridViewSurveyData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSurveyData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSurveyRecord,
            this.ColumnSurveyTime,
            this.ColumnSurveyDepth,
            this.ColumnSurveyTVD,
            this.ColumnSurveyValid,
            this.ColumnSurveyAZ,
            this.ColumnSurveyINC,
            this.ColumnSurveyDIP,
            this.ColumnSurveyGT,
            this.ColumnSurveyBT});
            this.dataGridViewSurveyData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSurveyData.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSurveyData.RowHeadersVisible = false;
            this.dataGridViewSurveyData.Size = new System.Drawing.Size(456, 298);
            this.dataGridViewSurveyData.VirtualMode = true;
            this.dataGridViewSurveyData.Name = "dataGridViewSurveyData";
            this.dataGridViewSurveyData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSurveyData_CellContentClick);
            this.dataGridViewSurveyData.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSurveyData_CellMouseDoubleClick);
            this.dataGridViewSurveyData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSurveyData_CellValueNeeded);
            // 
            // panelTieIn
            // 
            this.panelTieIn.Controls.Add(this.linkLabelTiein);
            this.panelTieIn.Controls.Add(this.labelTieinDepthTitle);
            this.panelTieIn.Controls.Add(this.labelTieinDepth);
            this.panelTieIn.Controls.Add(this.labelTieinTVDTitle);
            this.panelTieIn.Controls.Add(this.labelTieinTVD);
            this.panelTieIn.Controls.Add(this.labelTieinINCTitle);
            this.panelTieIn.Controls.Add(this.labelTieinINC);
            this.panelTieIn.Controls.Add(this.labelTieinAZTitle);
            this.panelTieIn.Controls.Add(this.labelTieinAZ);
            this.panelTieIn.Controls.Add(this.labelTieinNSTitle);
            this.panelTieIn.Controls.Add(this.labelTieinNS);
            this.panelTieIn.Controls.Add(this.labelTieinEWTitle);
            this.panelTieIn.Controls.Add(this.labelTieinEW);
            this.panelTieIn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTieIn.Location = new System.Drawing.Point(0, 298);
            this.panelTieIn.Size = new System.Drawing.Size(456, 60);
            this.panelTieIn.Name = "panelTieIn";
            // 
            // linkLabelTiein
            // 
            this.linkLabelTiein.AutoSize = true;
            this.linkLabelTiein.Location = new System.Drawing.Point(3, 6);
            this.linkLabelTiein.Text = "Tie-In:";
            this.linkLabelTiein.Name = "linkLabelTiein";
            this.linkLabelTiein.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTiein_LinkClicked);
            // 
            // labelTieinDepthTitle
            // 
            this.labelTieinDepthTitle.AutoSize = true;
            this.labelTieinDepthTitle.Location = new System.Drawing.Point(60, 6);
            this.labelTieinDepthTitle.Text = "MD";
            this.labelTieinDepthTitle.Name = "labelTieinDepthTitle";
            // 
            // labelTieinDepth
            // 
            this.labelTieinDepth.AutoSize = true;
            this.labelTieinDepth.Location = new System.Drawing.Point(95, 6);
            this.labelTieinDepth.Text = "---";
            this.labelTieinDepth.Name = "labelTieinDepth";
            // 
            // labelTieinTVDTitle
            // 
            this.labelTieinTVDTitle.AutoSize = true;
            this.labelTieinTVDTitle.Location = new System.Drawing.Point(190, 6);
            this.labelTieinTVDTitle.Text = "TVD";
            this.labelTieinTVDTitle.Name = "labelTieinTVDTitle";
            // 
            // labelTieinTVD
            // 
            this.labelTieinTVD.AutoSize = true;
            this.labelTieinTVD.Location = new System.Drawing.Point(225, 6);
            this.labelTieinTVD.Text = "---";
            this.labelTieinTVD.Name = "labelTieinTVD";
            // 
            // labelTieinINCTitle
            // 
            this.labelTieinINCTitle.AutoSize = true;
            this.labelTieinINCTitle.Location = new System.Drawing.Point(320, 6);
            this.labelTieinINCTitle.Text = "INC";
            this.labelTieinINCTitle.Name = "labelTieinINCTitle";
            // 
            // labelTieinINC
            // 
            this.labelTieinINC.AutoSize = true;
            this.labelTieinINC.Location = new System.Drawing.Point(355, 6);
            this.labelTieinINC.Text = "---";
            this.labelTieinINC.Name = "labelTieinINC";
            // 
            // labelTieinAZTitle
            // 
            this.labelTieinAZTitle.AutoSize = true;
            this.labelTieinAZTitle.Location = new System.Drawing.Point(60, 30);
            this.labelTieinAZTitle.Text = "AZ";
            this.labelTieinAZTitle.Name = "labelTieinAZTitle";
            // 
            // labelTieinAZ
            // 
            this.labelTieinAZ.AutoSize = true;
            this.labelTieinAZ.Location = new System.Drawing.Point(95, 30);
            this.labelTieinAZ.Text = "---";
            this.labelTieinAZ.Name = "labelTieinAZ";
            // 
            // labelTieinNSTitle
            // 
            this.labelTieinNSTitle.AutoSize = true;
            this.labelTieinNSTitle.Location = new System.Drawing.Point(190, 30);
            this.labelTieinNSTitle.Text = "NS";
            this.labelTieinNSTitle.Name = "labelTieinNSTitle";
            // 
            // labelTieinNS
            // 
            this.labelTieinNS.AutoSize = true;
            this.labelTieinNS.Location = new System.Drawing.Point(225, 30);
            this.labelTieinNS.Text = "---";
            this.labelTieinNS.Name = "labelTieinNS";
            // 
            // labelTieinEWTitle
            // 
            this.labelTieinEWTitle.AutoSize = true;
            this.labelTieinEWTitle.Location = new System.Drawing.Point(320, 30);
            this.labelTieinEWTitle.Text = "EW";
            this.labelTieinEWTitle.Name = "labelTieinEWTitle";
            // 
            // labelTieinEW
            // 
            this.labelTieinEW.AutoSize = true;
            this.labelTieinEW.Location = new System.Drawing.Point(355, 30);
            this.labelTieinEW.Text = "---";
            this.labelTieinEW.Name = "labelTieinEW";
            // 
            // tabPageDepth
            // 
            this.tabPageDepth.Controls.Add(this.groupBoxRealtimeDepth);
            this.tabPageDepth.Location = new System.Drawing.Point(4, 22);
            this.tabPageDepth.Size = new System.Drawing.Size(456, 358);
            this.tabPageDepth.Text = "Depth";
            this.tabPageDepth.UseVisualStyleBackColor = true;
            this.tabPageDepth.Name = "tabPageDepth";
            // 
            // groupBoxRealtimeDepth
            // 
            this.groupBoxRealtimeDepth.Controls.Add(this.dataGridViewDepthData);
            this.groupBoxRealtimeDepth.Controls.Add(this.panelDepthData);
            this.groupBoxRealtimeDepth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRealtimeDepth.Enabled = false;
            this.groupBoxRealtimeDepth.Location = new System.Drawing.Point(0, 0);
            this.groupBoxRealtimeDepth.Size = new System.Drawing.Size(456, 358);
            this.groupBoxRealtimeDepth.Text = "Depth Data";
            this.groupBoxRealtimeDepth.Name = "groupBoxRealtimeDepth";
            // 
            // dataGridViewDepthData
            // 
            this.dataGridViewDepthData.AllowUserToAddRows = false;
            this.dataGridViewDepthData.AllowUserToDeleteRows = false;
            this.dataGridViewDepthData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDepthData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDepthRecord,
            this.ColumnDepthTime,
            this.ColumnDepthDepth,
            this.ColumnDepthTVD,
            this.ColumnDepthVisible,
            this.ColumnDepthMode,
            this.ColumnDepthTag,
            this.ColumnDepthValue});
            this.dataGridViewDepthData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDepthData.Location = new System.Drawing.Point(3, 51);
            this.dataGridViewDepthData.ReadOnly = true;
            this.dataGridViewDepthData.RowHeadersVisible = false;
            this.dataGridViewDepthData.Size = new System.Drawing.Size(450, 304);
            this.dataGridViewDepthData.VirtualMode = true;
            this.dataGridViewDepthData.Name = "dataGridViewDepthData";
            this.dataGridViewDepthData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDepthData_CellValueNeeded);
            // 
            // panelDepthData
            // 
            this.panelDepthData.Controls.Add(this.cmbPortName);
            this.panelDepthData.Controls.Add(this.buttonStartDepth);
            this.panelDepthData.Controls.Add(this.buttonStopDepth);
            this.panelDepthData.Controls.Add(this.textBoxDepth);
            this.panelDepthData.Controls.Add(this.buttonLastDepth);
            this.panelDepthData.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDepthData.Location = new System.Drawing.Point(3, 16);
            this.panelDepthData.Size = new System.Drawing.Size(450, 35);
            this.panelDepthData.Name = "panelDepthData";
            // 
            // cmbPortName
            // 
            this.cmbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortName.FormattingEnabled = true;
            this.cmbPortName.Location = new System.Drawing.Point(3, 6);
            this.cmbPortName.Size = new System.Drawing.Size(90, 21);
            this.cmbPortName.Name = "cmbPortName";
            // 
            // buttonStartDepth
            // 
            this.buttonStartDepth.Location = new System.Drawing.Point(99, 4);
            this.buttonStartDepth.Size = new System.Drawing.Size(80, 25);
            this.buttonStartDepth.Text = "Open Port";
            this.buttonStartDepth.UseVisualStyleBackColor = true;
            this.buttonStartDepth.Name = "buttonStartDepth";
            this.buttonStartDepth.Click += new System.EventHandler(this.buttonStartDepth_Click);
            // 
            // buttonStopDepth
            // 
            this.buttonStopDepth.Location = new System.Drawing.Point(185, 4);
            this.buttonStopDepth.Size = new System.Drawing.Size(60, 25);
            this.buttonStopDepth.Text = "Stop";
            this.buttonStopDepth.UseVisualStyleBackColor = true;
            this.buttonStopDepth.Name = "buttonStopDepth";
            this.buttonStopDepth.Click += new System.EventHandler(this.buttonStopDepth_Click);
            // 
            // textBoxDepth
            // 
            this.textBoxDepth.Location = new System.Drawing.Point(251, 6);
            this.textBoxDepth.ReadOnly = true;
            this.textBoxDepth.Size = new System.Drawing.Size(80, 20);
            this.textBoxDepth.Name = "textBoxDepth";
            // 
            // buttonLastDepth
            // 
            this.buttonLastDepth.Location = new System.Drawing.Point(337, 4);
            this.buttonLastDepth.Size = new System.Drawing.Size(80, 25);
            this.buttonLastDepth.Text = "Go to Last";
            this.buttonLastDepth.UseVisualStyleBackColor = true;
            this.buttonLastDepth.Name = "buttonLastDepth";
            this.buttonLastDepth.Click += new System.EventHandler(this.buttonLastDepth_Click);
            // 
            // tabPageSamples
            // 
            this.tabPageSamples.Controls.Add(this.panelSamples);
            this.tabPageSamples.Controls.Add(this.labelEditSamples);
            this.tabPageSamples.Location = new System.Drawing.Point(4, 22);
            this.tabPageSamples.Size = new System.Drawing.Size(456, 358);
            this.tabPageSamples.Text = "Samples";
            this.tabPageSamples.UseVisualStyleBackColor = true;
            this.tabPageSamples.Name = "tabPageSamples";
            // 
            // panelSamples
            // 
            this.panelSamples.AutoScroll = true;
            this.panelSamples.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSamples.Location = new System.Drawing.Point(0, 20);
            this.panelSamples.Size = new System.Drawing.Size(456, 338);
            this.panelSamples.Name = "panelSamples";
            // 
            // labelEditSamples
            // 
            this.labelEditSamples.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelEditSamples.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEditSamples.ForeColor = System.Drawing.Color.Blue;
            this.labelEditSamples.Location = new System.Drawing.Point(0, 0);
            this.labelEditSamples.Size = new System.Drawing.Size(456, 20);
            this.labelEditSamples.Text = "Edit samples...";
            this.labelEditSamples.Name = "labelEditSamples";
            this.labelEditSamples.Click += new System.EventHandler(this.labelEditSamples_Click);
            // 
            // ColumnDataIndex
            // 
            this.ColumnDataIndex.HeaderText = "";
            this.ColumnDataIndex.Name = "ColumnDataIndex";
            this.ColumnDataIndex.ReadOnly = true;
            this.ColumnDataIndex.Width = 30;
            // 
            // ColumnDataTime
            // 
            this.ColumnDataTime.HeaderText = "Time";
            this.ColumnDataTime.Name = "ColumnDataTime";
            this.ColumnDataTime.ReadOnly = true;
            this.ColumnDataTime.Width = 120;
            // 
            // ColumnDataDepth
            // 
            this.ColumnDataDepth.HeaderText = "Depth";
            this.ColumnDataDepth.Name = "ColumnDataDepth";
            this.ColumnDataDepth.ReadOnly = true;
            this.ColumnDataDepth.Width = 70;
            // 
            // ColumnDataTVD
            // 
            this.ColumnDataTVD.HeaderText = "TVD";
            this.ColumnDataTVD.Name = "ColumnDataTVD";
            this.ColumnDataTVD.ReadOnly = true;
            this.ColumnDataTVD.Width = 70;
            // 
            // ColumnRealtimeRecord
            // 
            this.ColumnRealtimeRecord.HeaderText = "Record";
            this.ColumnRealtimeRecord.Name = "ColumnRealtimeRecord";
            this.ColumnRealtimeRecord.ReadOnly = true;
            this.ColumnRealtimeRecord.Width = 70;
            // 
            // ColumnRealtimeTime
            // 
            this.ColumnRealtimeTime.HeaderText = "Time";
            this.ColumnRealtimeTime.Name = "ColumnRealtimeTime";
            this.ColumnRealtimeTime.ReadOnly = true;
            this.ColumnRealtimeTime.Width = 110;
            // 
            // ColumnRealtimeDepth
            // 
            this.ColumnRealtimeDepth.HeaderText = "Depth";
            this.ColumnRealtimeDepth.Name = "ColumnRealtimeDepth";
            this.ColumnRealtimeDepth.ReadOnly = true;
            this.ColumnRealtimeDepth.Width = 60;
            // 
            // ColumnRealtimeTVD
            // 
            this.ColumnRealtimeTVD.HeaderText = "TVD";
            this.ColumnRealtimeTVD.Name = "ColumnRealtimeTVD";
            this.ColumnRealtimeTVD.ReadOnly = true;
            this.ColumnRealtimeTVD.Width = 60;
            // 
            // ColumnRealtimeVisible
            // 
            this.ColumnRealtimeVisible.HeaderText = "Visible";
            this.ColumnRealtimeVisible.Name = "ColumnRealtimeVisible";
            this.ColumnRealtimeVisible.Width = 45;
            // 
            // ColumnRealtimeMode
            // 
            this.ColumnRealtimeMode.HeaderText = "Mode";
            this.ColumnRealtimeMode.Name = "ColumnRealtimeMode";
            this.ColumnRealtimeMode.ReadOnly = true;
            this.ColumnRealtimeMode.Width = 60;
            // 
            // ColumnRealtimeTag
            // 
            this.ColumnRealtimeTag.HeaderText = "Tag";
            this.ColumnRealtimeTag.Name = "ColumnRealtimeTag";
            this.ColumnRealtimeTag.ReadOnly = true;
            this.ColumnRealtimeTag.Width = 70;
            // 
            // ColumnRealtimeValue
            // 
            this.ColumnRealtimeValue.HeaderText = "Value";
            this.ColumnRealtimeValue.Name = "ColumnRealtimeValue";
            this.ColumnRealtimeValue.ReadOnly = true;
            this.ColumnRealtimeValue.Width = 70;
            // 
            // ColumnDepthRecord
            // 
            this.ColumnDepthRecord.HeaderText = "Record";
            this.ColumnDepthRecord.Name = "ColumnDepthRecord";
            this.ColumnDepthRecord.ReadOnly = true;
            this.ColumnDepthRecord.Width = 70;
            // 
            // ColumnDepthTime
            // 
            this.ColumnDepthTime.HeaderText = "Time";
            this.ColumnDepthTime.Name = "ColumnDepthTime";
            this.ColumnDepthTime.ReadOnly = true;
            this.ColumnDepthTime.Width = 110;
            // 
            // ColumnDepthDepth
            // 
            this.ColumnDepthDepth.HeaderText = "Depth";
            this.ColumnDepthDepth.Name = "ColumnDepthDepth";
            this.ColumnDepthDepth.ReadOnly = true;
            this.ColumnDepthDepth.Width = 60;
            // 
            // ColumnDepthTVD
            // 
            this.ColumnDepthTVD.HeaderText = "TVD";
            this.ColumnDepthTVD.Name = "ColumnDepthTVD";
            this.ColumnDepthTVD.ReadOnly = true;
            this.ColumnDepthTVD.Width = 60;
            // 
            // ColumnDepthVisible
            // 
            this.ColumnDepthVisible.HeaderText = "Visible";
            this.ColumnDepthVisible.Name = "ColumnDepthVisible";
            this.ColumnDepthVisible.Width = 45;
            // 
            // ColumnDepthMode
            // 
            this.ColumnDepthMode.HeaderText = "Mode";
            this.ColumnDepthMode.Name = "ColumnDepthMode";
            this.ColumnDepthMode.ReadOnly = true;
            this.ColumnDepthMode.Width = 60;
            // 
            // ColumnDepthTag
            // 
            this.ColumnDepthTag.HeaderText = "Tag";
            this.ColumnDepthTag.Name = "ColumnDepthTag";
            this.ColumnDepthTag.ReadOnly = true;
            this.ColumnDepthTag.Width = 70;
            // 
            // ColumnDepthValue
            // 
            this.ColumnDepthValue.HeaderText = "Value";
            this.ColumnDepthValue.Name = "ColumnDepthValue";
            this.ColumnDepthValue.ReadOnly = true;
            this.ColumnDepthValue.Width = 70;
            // 
            // ColumnSurveyRecord
            // 
            this.ColumnSurveyRecord.HeaderText = "Record";
            this.ColumnSurveyRecord.Name = "ColumnSurveyRecord";
            this.ColumnSurveyRecord.ReadOnly = true;
            this.ColumnSurveyRecord.Width = 70;
            // 
            // ColumnSurveyTime
            // 
            this.ColumnSurveyTime.HeaderText = "Time";
            this.ColumnSurveyTime.Name = "ColumnSurveyTime";
            this.ColumnSurveyTime.ReadOnly = true;
            this.ColumnSurveyTime.Width = 110;
            // 
            // ColumnSurveyDepth
            // 
            this.ColumnSurveyDepth.HeaderText = "Depth";
            this.ColumnSurveyDepth.Name = "ColumnSurveyDepth";
            this.ColumnSurveyDepth.ReadOnly = true;
            this.ColumnSurveyDepth.Width = 60;
            // 
            // ColumnSurveyTVD
            // 
            this.ColumnSurveyTVD.HeaderText = "TVD";
            this.ColumnSurveyTVD.Name = "ColumnSurveyTVD";
            this.ColumnSurveyTVD.ReadOnly = true;
            this.ColumnSurveyTVD.Width = 60;
            // 
            // ColumnSurveyValid
            // 
            this.ColumnSurveyValid.HeaderText = "Valid";
            this.ColumnSurveyValid.Name = "ColumnSurveyValid";
            this.ColumnSurveyValid.Width = 40;
            // 
            // ColumnSurveyAZ
            // 
            this.ColumnSurveyAZ.HeaderText = "AZ";
            this.ColumnSurveyAZ.Name = "ColumnSurveyAZ";
            this.ColumnSurveyAZ.ReadOnly = true;
            this.ColumnSurveyAZ.Width = 55;
            // 
            // ColumnSurveyINC
            // 
            this.ColumnSurveyINC.HeaderText = "INC";
            this.ColumnSurveyINC.Name = "ColumnSurveyINC";
            this.ColumnSurveyINC.ReadOnly = true;
            this.ColumnSurveyINC.Width = 55;
            // 
            // ColumnSurveyDIP
            // 
            this.ColumnSurveyDIP.HeaderText = "DIP";
            this.ColumnSurveyDIP.Name = "ColumnSurveyDIP";
            this.ColumnSurveyDIP.ReadOnly = true;
            this.ColumnSurveyDIP.Width = 55;
            // 
            // ColumnSurveyGT
            // 
            this.ColumnSurveyGT.HeaderText = "GT";
            this.ColumnSurveyGT.Name = "ColumnSurveyGT";
            this.ColumnSurveyGT.ReadOnly = true;
            this.ColumnSurveyGT.Width = 55;
            // 
            // ColumnSurveyBT
            // 
            this.ColumnSurveyBT.HeaderText = "BT";
            this.ColumnSurveyBT.Name = "ColumnSurveyBT";
            this.ColumnSurveyBT.ReadOnly = true;
            this.ColumnSurveyBT.Width = 55;
            // 
            // FormTormeNex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 860);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FormTormeNex";
            this.Text = "TORMENEX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTormeNex_FormClosing);
            this.Shown += new System.EventHandler(this.FormTormeNex_Shown);
            this.panelSamples.ResumeLayout(false);
            this.panelSamples.PerformLayout();
            this.tabPageSamples.ResumeLayout(false);
            this.tabPageSamples.PerformLayout();
            this.panelDepthData.ResumeLayout(false);
            this.panelDepthData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDepthData)).EndInit();
            this.groupBoxRealtimeDepth.ResumeLayout(false);
            this.groupBoxRealtimeDepth.PerformLayout();
            this.tabPageDepth.ResumeLayout(false);
            this.tabPageDepth.PerformLayout();
            this.panelTieIn.ResumeLayout(false);
            this.panelTieIn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSurveyData)).EndInit();
            this.tabPageSurvey.ResumeLayout(false);
            this.tabPageSurvey.PerformLayout();
            this.tabControlRealtimeData.ResumeLayout(false);
            this.panelRealtimeDataControl.ResumeLayout(false);
            this.panelRealtimeDataControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRealtime)).EndInit();
            this.groupBoxRealtimeData.ResumeLayout(false);
            this.groupBoxRealtimeData.PerformLayout();
            this.splitContainerGraphData.Panel1.ResumeLayout(false);
            this.splitContainerGraphData.Panel2.ResumeLayout(false);
            this.splitContainerGraphData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideDepthTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLegend)).EndInit();
            this.tableLayoutPanelPlot.ResumeLayout(false);
            this.panelRealtimePlot.ResumeLayout(false);
            this.panelRealtimePlot.PerformLayout();
            this.splitContainerRealtime.Panel1.ResumeLayout(false);
            this.splitContainerRealtime.Panel2.ResumeLayout(false);
            this.splitContainerRealtime.ResumeLayout(false);
            this.tabPageRealtime.ResumeLayout(false);
            this.tabPageRealtime.PerformLayout();
            this.panelHeaderButtons.ResumeLayout(false);
            this.panelHeaderButtons.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelHeaderPreview.ResumeLayout(false);
            this.panelHeaderPreview.PerformLayout();
            this.splitContainerHeader.Panel1.ResumeLayout(false);
            this.splitContainerHeader.Panel2.ResumeLayout(false);
            this.splitContainerHeader.ResumeLayout(false);
            this.tabPageHeader.ResumeLayout(false);
            this.tabPageHeader.PerformLayout();
            this.panelDataControl.ResumeLayout(false);
            this.panelDataControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).EndInit();
            this.tabPageData.ResumeLayout(false);
            this.tabPageData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlotPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlot)).EndInit();
            this.panelPlotPreview.ResumeLayout(false);
            this.panelPlotPreview.PerformLayout();
            this.tabPagePlotPreview.ResumeLayout(false);
            this.tabPagePlotPreview.PerformLayout();
            this.tabControlDataView.ResumeLayout(false);
            this.tabPageSettingsCurve.ResumeLayout(false);
            this.tabPageSettingsCurve.PerformLayout();
            this.tabPageTrackSettings.ResumeLayout(false);
            this.tabPageTrackSettings.PerformLayout();
            this.tabPagePlotSettings.ResumeLayout(false);
            this.tabPagePlotSettings.PerformLayout();
            this.groupBoxTieIn.ResumeLayout(false);
            this.groupBoxTieIn.PerformLayout();
            this.tabPageFilter.ResumeLayout(false);
            this.tabPageFilter.PerformLayout();
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.tabControlSettingsFilter.ResumeLayout(false);
            this.splitContainerSettings.Panel1.ResumeLayout(false);
            this.splitContainerSettings.Panel2.ResumeLayout(false);
            this.splitContainerSettings.ResumeLayout(false);
            this.panelReport.ResumeLayout(false);
            this.panelReport.PerformLayout();
            this.panelRealTimeRequest.ResumeLayout(false);
            this.panelRealTimeRequest.PerformLayout();
            this.splitContainerFileOption.Panel1.ResumeLayout(false);
            this.splitContainerFileOption.Panel2.ResumeLayout(false);
            this.splitContainerFileOption.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.contextMenuStripPlotPreview.ResumeLayout(false);
            this.contextMenuStripRemoveCurve.ResumeLayout(false);
            this.contextMenuStripAddCurve.ResumeLayout(false);
            this.contextMenuStripRemovePlot.ResumeLayout(false);
            this.contextMenuStripAddPlot.ResumeLayout(false);
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDataFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem depthAdjustmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createLASFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLASFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem combineReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fieldPrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem finalPrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectSettingsToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelPlot;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelConnection;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelReceived;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAddPlot;
        private System.Windows.Forms.ToolStripMenuItem addPlotToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRemovePlot;
        private System.Windows.Forms.ToolStripMenuItem addTrackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removePlotToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAddCurve;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddCurve;
        private System.Windows.Forms.ToolStripMenuItem removeTrackToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRemoveCurve;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemoveCurve;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPlotPreview;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddAnnotation;
        private System.Windows.Forms.ToolStripMenuItem editAnnotationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addTubingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editTubingToolStripMenuItem;
        private System.Drawing.Printing.PrintDocument printDocumentReport;
        private System.Windows.Forms.OpenFileDialog openFileDialogReport;
        private System.Windows.Forms.OpenFileDialog openFileDialogHeader;
        private System.Windows.Forms.SaveFileDialog saveFileDialogHeader;
        private System.Windows.Forms.SaveFileDialog saveFileDialogJPEG;
        private System.IO.Ports.SerialPort comport;
        private System.Windows.Forms.Timer timerDDU;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerFileOption;
        private System.Windows.Forms.Button buttonLoadMemoryData;
        private System.Windows.Forms.Button buttonLoadReport;
        private System.Windows.Forms.Button buttonToolOperation;
        private System.Windows.Forms.Button buttonLWDMemory;
        private System.Windows.Forms.Button buttonLWDDatabase;
        private System.Windows.Forms.Panel panelRealTimeRequest;
        private System.Windows.Forms.Label labelRealtimeRun;
        private System.Windows.Forms.ComboBox comboBoxRealtimeRun;
        private System.Windows.Forms.Button buttonDBData;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Button buttonRequestData;
        private System.Windows.Forms.Panel panelReport;
        private System.Windows.Forms.Button buttonSaveData;
        private System.Windows.Forms.Button buttonViewReport;
        private System.Windows.Forms.Button buttonSaveAsJPG;
        private System.Windows.Forms.Button buttonFieldPrint;
        private System.Windows.Forms.Button buttonSavePDF;
        private System.Windows.Forms.SplitContainer splitContainerSettings;
        private System.Windows.Forms.TreeView treeViewPlotOption;
        private System.Windows.Forms.TabControl tabControlSettingsFilter;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button buttonApplyChange;
        private System.Windows.Forms.TabPage tabPageFilter;
        private System.Windows.Forms.CheckBox checkBoxStartTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
        private System.Windows.Forms.CheckBox checkBoxEndTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndTime;
        private System.Windows.Forms.CheckBox checkBoxStartDepth;
        private System.Windows.Forms.TextBox textBoxStartDepth;
        private System.Windows.Forms.CheckBox checkBoxEndDepth;
        private System.Windows.Forms.TextBox textBoxEndDepth;
        private System.Windows.Forms.GroupBox groupBoxTieIn;
        private System.Windows.Forms.Label labelTieInMDepthTitle;
        private System.Windows.Forms.TextBox textBoxTieInMDepth;
        private System.Windows.Forms.Label labelTieInTVDTitle;
        private System.Windows.Forms.TextBox textBoxTieInTVD;
        private System.Windows.Forms.Label labelTieInINCTitle;
        private System.Windows.Forms.TextBox textBoxTieInINC;
        private System.Windows.Forms.Button buttonTieIn;
        private System.Windows.Forms.TabPage tabPagePlotSettings;
        private System.Windows.Forms.Label labelPlotNameTitle;
        private System.Windows.Forms.TextBox textBoxPlotName;
        private System.Windows.Forms.Label labelYAxisTypeTitle;
        private System.Windows.Forms.ComboBox comboBoxYAxisType;
        private System.Windows.Forms.Label labelDepthUnitTitle;
        private System.Windows.Forms.ComboBox comboBoxDepthUnit;
        private System.Windows.Forms.Label labelScaleTitle;
        private System.Windows.Forms.Label labelScaleUnit;
        private System.Windows.Forms.ComboBox comboBoxScale;
        private System.Windows.Forms.Label labelHours;
        private System.Windows.Forms.CheckBox checkBoxGroup;
        private System.Windows.Forms.CheckBox checkBoxTrackVisible1;
        private System.Windows.Forms.CheckBox checkBoxTrackVisible2;
        private System.Windows.Forms.CheckBox checkBoxTrackVisible3;
        private System.Windows.Forms.CheckBox checkBoxTrackVisible4;
        private System.Windows.Forms.CheckBox checkBoxTrackVisible5;
        private System.Windows.Forms.CheckBox checkBoxTrackVisible6;
        private System.Windows.Forms.CheckBox checkBoxTrackVisible7;
        private System.Windows.Forms.CheckBox checkBoxTrackVisible8;
        private System.Windows.Forms.TabPage tabPageTrackSettings;
        private System.Windows.Forms.Label labelTrackNameTitle;
        private System.Windows.Forms.TextBox textBoxTrackSettingsName;
        private System.Windows.Forms.Label labelScaleTypeTitle;
        private System.Windows.Forms.ComboBox comboBoxScaleType;
        private System.Windows.Forms.Label labelCurveColor1;
        private ColorPicker colorPicker1;
        private System.Windows.Forms.Label labelCurveColor2;
        private ColorPicker colorPicker2;
        private System.Windows.Forms.Label labelCurveColor3;
        private ColorPicker colorPicker3;
        private System.Windows.Forms.Label labelCurveColor4;
        private ColorPicker colorPicker4;
        private System.Windows.Forms.Label labelCurveColor5;
        private ColorPicker colorPicker5;
        private System.Windows.Forms.Label labelCurveColor6;
        private ColorPicker colorPicker6;
        private System.Windows.Forms.Label labelCurveColor7;
        private ColorPicker colorPicker7;
        private System.Windows.Forms.Label labelCurveColor8;
        private ColorPicker colorPicker8;
        private System.Windows.Forms.Button buttonAdvancedTrackSettings;
        private System.Windows.Forms.TabPage tabPageSettingsCurve;
        private System.Windows.Forms.Label labelTagCurveTitle;
        private System.Windows.Forms.ComboBox comboBoxTagCurveSettings;
        private System.Windows.Forms.Label labelDescriptionCurveTitle;
        private System.Windows.Forms.TextBox textBoxDescriptionCurveSettings;
        private System.Windows.Forms.Label labelUnitCurveTitle;
        private System.Windows.Forms.TextBox textBoxUnitCurveSettings;
        private System.Windows.Forms.Label labelMinCurveTitle;
        private System.Windows.Forms.TextBox textBoxMinCurveSettings;
        private System.Windows.Forms.Label labelMaxCurveTitle;
        private System.Windows.Forms.TextBox textBoxMaxCurveSettings;
        private System.Windows.Forms.CheckBox checkBoxSmooth;
        private System.Windows.Forms.Label labelSmoothSpanTitle;
        private System.Windows.Forms.TextBox textBoxSmoothSpan;
        private System.Windows.Forms.CheckBox checkBoxInDepthTrack;
        private System.Windows.Forms.TabControl tabControlDataView;
        private System.Windows.Forms.TabPage tabPagePlotPreview;
        private UserControlPlotDataDetails userControlPlotDataDetails;
        private System.Windows.Forms.Panel panelPlotPreview;
        private System.Windows.Forms.PictureBox pictureBoxPlot;
        private System.Windows.Forms.PictureBox pictureBoxPlotPrevious;
        private System.Windows.Forms.TabPage tabPageData;
        private System.Windows.Forms.Panel panelDataControl;
        private System.Windows.Forms.Button buttonGoLastData;
        private System.Windows.Forms.TabPage tabPageHeader;
        private System.Windows.Forms.SplitContainer splitContainerHeader;
        private System.Windows.Forms.Panel panelHeaderPreview;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.PropertyGrid propertyGridHeader;
        private System.Windows.Forms.Panel panelHeaderButtons;
        private System.Windows.Forms.Button buttonRefreshPreview;
        private System.Windows.Forms.Button buttonToolList;
        private System.Windows.Forms.Button buttonCopyHeader;
        private System.Windows.Forms.Button buttonImportHeader;
        private System.Windows.Forms.Button buttonExportHeader;
        private System.Windows.Forms.TabPage tabPageRealtime;
        private System.Windows.Forms.SplitContainer splitContainerRealtime;
        private System.Windows.Forms.Panel panelRealtimePlot;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPlot;
        private System.Windows.Forms.PictureBox pictureBoxLegend;
        private System.Windows.Forms.SplitContainer splitContainerGraphData;
        private System.Windows.Forms.GroupBox groupBoxRealtimeData;
        private System.Windows.Forms.DataGridView dataGridViewRealtime;
        private System.Windows.Forms.Panel panelRealtimeDataControl;
        private System.Windows.Forms.Button buttonGoLast;
        private System.Windows.Forms.Button buttonEditSelection;
        private System.Windows.Forms.Button buttonSaveRealtimeChange;
        private System.Windows.Forms.TabControl tabControlRealtimeData;
        private System.Windows.Forms.TabPage tabPageSurvey;
        private System.Windows.Forms.DataGridView dataGridViewSurveyData;
        private System.Windows.Forms.Panel panelTieIn;
        private System.Windows.Forms.LinkLabel linkLabelTiein;
        private System.Windows.Forms.Label labelTieinDepthTitle;
        private System.Windows.Forms.Label labelTieinDepth;
        private System.Windows.Forms.Label labelTieinTVDTitle;
        private System.Windows.Forms.Label labelTieinTVD;
        private System.Windows.Forms.Label labelTieinINCTitle;
        private System.Windows.Forms.Label labelTieinINC;
        private System.Windows.Forms.Label labelTieinAZTitle;
        private System.Windows.Forms.Label labelTieinAZ;
        private System.Windows.Forms.Label labelTieinNSTitle;
        private System.Windows.Forms.Label labelTieinNS;
        private System.Windows.Forms.Label labelTieinEWTitle;
        private System.Windows.Forms.Label labelTieinEW;
        private System.Windows.Forms.TabPage tabPageDepth;
        private System.Windows.Forms.GroupBox groupBoxRealtimeDepth;
        private System.Windows.Forms.DataGridView dataGridViewDepthData;
        private System.Windows.Forms.Panel panelDepthData;
        private System.Windows.Forms.ComboBox cmbPortName;
        private System.Windows.Forms.Button buttonStartDepth;
        private System.Windows.Forms.Button buttonStopDepth;
        private System.Windows.Forms.TextBox textBoxDepth;
        private System.Windows.Forms.Button buttonLastDepth;
        private System.Windows.Forms.TabPage tabPageSamples;
        private System.Windows.Forms.Panel panelSamples;
        private System.Windows.Forms.Label labelEditSamples;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDataIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDataTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDataDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDataTVD;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRealtimeRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRealtimeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRealtimeDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRealtimeTVD;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnRealtimeVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRealtimeMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRealtimeTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRealtimeValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthTVD;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnDepthVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDepthValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyTVD;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnSurveyValid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyAZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyINC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyDIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyGT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSurveyBT;

        #region state
        private string CurrentProjectName = "";
        private int currentplotindex = -1;
        private int currenttrackindex = -1;
        private int currentcurvetagindex = -1;
        private int currentrunid = -1;
        private int datarequestmode = 0;
        private RunInfo CurrentRunInfo = new RunInfo();
        private List<RunInfo> ProjectBitRunList = new List<RunInfo>();
        private DataFilter currentdatafilter = new DataFilter();
        private List<string> currentplottags = new List<string>();
        private HeaderInfo headerInfo = new HeaderInfo();
        private ToolList theToolList = new ToolList();
        private System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
        private List<int> tagidxlistfordataGridViewData = new List<int>();
        private List<AnnotationRecord> AnnotationRecordList = new List<AnnotationRecord>();
        private List<TubingRecord> TubingRecordList = new List<TubingRecord>();
        private bool TubingVisible = true;
        private DataRecordShort[] RealtimeDataRecordSnapshot;
        private List<DataRecordShort> RealtimeDataRecordSamples = new List<DataRecordShort>();
        private List<SurveyDataRecord> SurveyDataRecordArrayForFinalPrint = new List<SurveyDataRecord>();
        private string[] DrillingMode = { "All", "Drilling", "Ream Out", "Ream In", "Trip I/O" };
        private DateTime TimeMin = DateTime.Now;
        private DateTime TimeMax = DateTime.Now;
        private double DepthMin;
        private double DepthMax;
        private string PreviousPlotName = "";
        private Point MousePointOnPictureBoxPlot;
        private string IPAddress = "";
        private int Port;
        private int LastDepthRecordID;
        private int LastPlotRecordID;
        private int LastPlotSurveyRecordID;
        private float lastDepthRealtime;
        private float lastDepthRealtimeDepth;
        private bool bReceivingData;
        private bool bDescriptionCurveSettingChanged;
        private bool isMTF;
        private bool isProcessRunning;
        private bool isReportFile;
        private bool isFinalPrint;
        private bool depthPortEnabled;
        private bool sendDDU;
        private int torquelevelairfile;
        private int torquelevelwaterfile;
        private string rxData = "";
        private FormViewReport formViewReport = new FormViewReport();
        private FormDatabase[] formDatabase = { new FormDatabase(), new FormDatabase(), new FormDatabase() };
        private FormMemoryData[] formMemoryData = { new FormMemoryData(), new FormMemoryData(), new FormMemoryData() };
        private FormLASData[] formLASData = { new FormLASData(), new FormLASData(), new FormLASData() };
        private FormToolOperation[] formToolOperation = new FormToolOperation[3];
        private FormToolOperationVELLABEX71[] formToolOperationVELLABEX71 = new FormToolOperationVELLABEX71[3];
        private FormCombine formCombine = new FormCombine();
        private List<UserControlSample> userControlSamples = new List<UserControlSample>();
        private float m_dDepth, m_dDepth_old, m_dHoleDepth, m_dBPOS, m_dROP, m_dHKLD, m_dWOB, m_dSlip, m_dPVEL;
        #endregion

        #region plot and print paging state
        private double depth1, depth2;
        private DateTime dt1, dt2;
        private double scale;
        private double ystep;
        private double previewystep;
        private int pagenumber, pagemax, plotpagepoint, printstep, valuepoint, ycnt;
        private int ystart, ystartin, ystartinpage, ystartorginal;
        private int ilegend1, ilegend2, imaxlegend2, idensity1, imaxdensity2;
        private int zeroscalepoint, minscale, maxscale, icurrentscale, trackcnt;
        private int depth1offset, depth2offset;
        private int numberofstepsinblock = 10;
        private int startdepthonplot, scaleinterval;
        private TimeSpan scaleintervaltime;
        private DateTime starttimeonplot;
        private bool yfirst;
        private int plotpaintplotheight;
        private int previewpagemax, previewplotpagepoint, previewscaleinterval, previewstartdepthonplot, previewystartinpage;
        private TimeSpan previewscaleintervaltime;
        private DateTime previewstarttimeonplot;
        private Pen pen1gray = new Pen(Color.Gray, 1);
        private Pen pen2gray = new Pen(Color.Gray, 2);
        private PlotInfo realtime_CurrentPlotInfo;
        private double realtime_depth1, realtime_depth2, realtime_scale, realtime_ystep;
        private DateTime realtime_dt1, realtime_dt2, realtime_starttimeonplot;
        private TimeSpan realtime_scaleintervaltime;
        private int realtime_depth1offset, realtime_depth2offset, realtime_icurrentscale, realtime_idensity1, realtime_ilegend1, realtime_ilegend2, realtime_imaxlegend2;
        private int realtime_maxscale, realtime_minscale, realtime_pagemax, realtime_pagenumber, realtime_plotpagepoint, realtime_printstep;
        private int realtime_scaleinterval, realtime_startdepthonplot, realtime_trackcnt, realtime_valuepoint, realtime_ycnt, realtime_ystart, realtime_ystartinpage, realtime_zeroscalepoint;
        #endregion
    }
}
