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
                realtime_starttimeonplot = new DateTime(RealtimeDataRecordArrayForPlot[0].datetime.Year, RealtimeDataRecordArrayForPlot[0].datetime.Month, RealtimeDataRecordArrayForPlot[0].datetime.Day, RealtimeDataRecordArrayForPlot[0].datetime.Hour, 0, 0);
                realtime_minscale = 0;
                realtime_maxscale = (int)Math.Ceiling((RealtimeDataRecordArrayForPlot[RealtimeDataRecordArrayForPlot.Count - 1].datetime - realtime_starttimeonplot).TotalHours / realtime_scale);
                realtime_depth1offset = (int)Math.Floor(((realtime_dt1 - realtime_starttimeonplot).TotalHours) / realtime_scale * realtime_ystep * numberofstepsinblock + 0.5);
                realtime_depth2offset = (int)Math.Floor(((realtime_starttimeonplot.AddHours(realtime_maxscale * realtime_scale) - realtime_dt2).TotalHours) / realtime_scale * realtime_ystep * numberofstepsinblock + 0.5);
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
            PlotInfo CurrentPlotInfoFormalOut = realtime_CurrentPlotInfo;
            int ycnt = realtime_ycnt;
            int pagenumber = realtime_pagenumber;
            int pagemax = realtime_pagemax;
            int ystart = realtime_ystart;
            int printstep = realtime_printstep;
            int valuepoint = realtime_valuepoint;
            int plotpagepoint = realtime_plotpagepoint;
            int ystartinpage = realtime_ystartinpage;
            int scaleinterval = realtime_scaleinterval;
            TimeSpan scaleintervaltime = realtime_scaleintervaltime;
            int startdepthonplot = realtime_startdepthonplot;
            double scale = realtime_scale;
            int maxscale = realtime_maxscale;
            DateTime starttimeonplot = realtime_starttimeonplot;
            int icurrentscale = realtime_icurrentscale;
            int trackcnt = realtime_trackcnt;
            int depth1offset = realtime_depth1offset;
            if (RealtimeDataRecordArrayForPlot.Count==0) return 100;
            pagemax = (int)(maxscale * Math.Ceiling(realtime_ystep * numberofstepsinblock));
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            pagenumber++;
            Font normalfont9 = new Font("Arial", 9, FontStyle.Regular);
            g.Clear(Color.White);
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
                    pageystep = pagemax - 1-depth1offset;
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
                            double decadewidth = 500 / CurrentPlotInfoFormalOut.TrackInfoList[i23].LogDecadeCount;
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
                                                        }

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
                                                        if (RealtimeDataRecordArrayForPlot[valuepoint].depth - trackinfo.CurveTagList[tag].PrevDepthTime > 3
                                                            && RealtimeDataRecordArrayForPlot[valuepoint].depth - trackinfo.CurveTagList[tag].PrevDepthTime < 12
                                                            && CurrentProjectInfo.DepthUnit == "m"
                                                            ||
                                                            RealtimeDataRecordArrayForPlot[valuepoint].depth - trackinfo.CurveTagList[tag].PrevDepthTime > 10
                                                            && RealtimeDataRecordArrayForPlot[valuepoint].depth - trackinfo.CurveTagList[tag].PrevDepthTime < 40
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
                                                    }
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
                                                        }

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
                                                    }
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

                                                        }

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

                                                    }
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

            panelUserPlotArea.Size = new Size(panelUserPlotArea.Size.Width, ystart);
            return ystart;
        }
    }
}
