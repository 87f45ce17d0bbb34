/*
 * Prepares and starts a printout of the loaded short data records as a plot on a fixed page size.
 * After the user confirms a print dialog, it resets the paging counters and works out the vertical
 * scale from either the depth range or the time range. It then turns the gap between each data end
 * and the nearest scale-block boundary into an offset. It scans the tracks to count the visible
 * ones, the largest legend and the density flags, and clears each curve's previous-point values.
 * Print is called last, so all of this state is ready before any page is produced.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        private void StartPrintShort()
        {
            // Printing needs at least one record; the time branch below also reads the first and
            // last records, which would fail on an empty list.
            if (ActiveDataRecordShortArray.Count == 0)
            {
                MessageBox.Show("Please load data first.");
                return;
            }
            PrintDialog dialog = new PrintDialog();
            dialog.Document = printDocumentReport;
            // Work continues only after OK, so cancelling leaves every printing field as it was.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.pagemax = 0x44c;
                // PaperSize is measured in hundredths of an inch, so 850 by 1100 (0x44c) is an 8.5
                // by 11 inch page, and pagemax keeps the same 1100 height.
                this.printDocumentReport.DefaultPageSettings.PaperSize = new PaperSize("PLOT", 850, 0x44c);
                // The page and position counters restart so that a second print does not carry on
                // from where the previous job stopped.
                this.pagenumber = 0;
                this.ystart = 0;
                this.ilegend1 = -1;
                this.ilegend2 = 0;
                this.imaxlegend2 = 0;
                this.printstep = 0;
                this.ystartinpage = -1;
                this.valuepoint = 0;
                this.ycnt = 0;
                this.plotpagepoint = 0;
                this.yfirst = true;
                this.ystep = 10.0;
                if (this.CurrentPlotInfo.DepthUnit == "m")
                {
                    this.ystep = 39.4;
                }
                this.numberofstepsinblock = 10;
                // The legend height is taken off the 1100 page height in the auto-fit equations
                // below.
                int plotLegendHeight = this.GetPlotLegendHeight();
                if (CurrentPlotInfo.YAxisType <= 1)
                {
                    //set scaleinterval and minscale, maxscale
                    scale = (int)CurrentPlotInfo.DepthScale;
                    if (CurrentPlotInfo.DepthUnit == "ft")
                    {
                        // A zero DepthScale means auto-fit, so the whole depth range fits below
                        // the legend. For example, a range of 1000 ft with a legend of 100 gives
                        // ceil(1000*1200/1000/2) = 600, and the final else then sets scaleinterval
                        // to 600/12 = 50.
                        if (scale == 0.0)
                        {
                            //Equation : 1200*plotrange/(pagesize-Legendheight)=scale*2
                            scale = Math.Ceiling((this.depth2 - this.depth1)*1200.0/(1100 - plotLegendHeight)/2.0);
                        }
                        // These tests read the configured DepthScale, not the computed scale, so
                        // an auto-fitted scale always falls through to the final else.
                        if (((int) CurrentPlotInfo.DepthScale == 100) || ((int) CurrentPlotInfo.DepthScale == 200))
                        {
                            // These scales use blocks of 25 steps, each 12 units high, and each
                            // block spans a quarter of the scale.
                            this.ystep = 12.0;
                            this.scaleinterval = ((int) this.scale)/4;
                            this.numberofstepsinblock = 0x19;
                        }
                        else if (((int) CurrentPlotInfo.DepthScale == 500) || ((int) CurrentPlotInfo.DepthScale == 1000))
                        {
                            this.ystep = 12.0;
                            this.scaleinterval = ((int) this.scale)/4;
                            this.numberofstepsinblock = 0x19;
                        }
                        else
                        { 
                            this.ystep = 10.0;
                            // Math.Max keeps the interval at least 1, so scales below 12 never
                            // cause a division by zero in the block arithmetic.
                            this.scaleinterval = Math.Max(1, ((int) this.scale)/12);
                        }
                    }
                    else
                    {
                        if (scale == 0.0)
                        {
                            // The metric auto-fit uses the same page equation, multiplied by 3.9.
                            scale = Math.Ceiling((this.depth2 - this.depth1)*1200.0/
                                                 (1100 - plotLegendHeight)/2.0*3.9);
                        }
                        this.ystep = 39.4;
                        this.scaleinterval = Math.Max(1, (int) this.scale/10);
                    }
                    if (this.CurrentPlotInfo.YAxisType != 1)
                    {
                        // zeroscalepoint is the index of the block that holds depth1, and maxscale
                        // is the number of blocks needed to reach depth2. Each offset is the
                        // distance between a block edge and a data end in plot units, rounded by
                        // adding 0.5 and taking the floor. For depth1 1030, depth2 2030, interval
                        // 50, ystep 10 and 10 steps: zeroscalepoint 20, startdepthonplot 1000,
                        // maxscale 41-20 = 21, depth1offset floor(30/50*100+0.5) = 60,
                        // depth2offset floor(20/50*100+0.5) = 40.
                        this.zeroscalepoint = (int) Math.Floor((double) (this.depth1/this.scaleinterval));
                        this.startdepthonplot = this.zeroscalepoint*this.scaleinterval;
                        this.minscale = 0;
                        this.maxscale =
                            ((int)
                             Math.Ceiling((double) ((double) this.depth2/((double) this.scaleinterval)))) -
                            this.zeroscalepoint;
                        this.depth1offset =
                            (int)
                            Math.Floor(
                                (double) ((((this.depth1 - (this.zeroscalepoint*this.scaleinterval))/
                                            ((double) this.scaleinterval))*((this.ystep*this.numberofstepsinblock)) + 0.5)));
                        this.depth2offset =
                            (int)
                            Math.Floor((
                                           (double)
                                           (((((Math.Ceiling((double) ((double) this.depth2/((double) this.scaleinterval)))*
                                                this.scaleinterval) - this.depth2)/((double) this.scaleinterval))*
                                            ((this.ystep*this.numberofstepsinblock)) + 0.5))));
                    }
                    else
                    {
                        // Same block and offset formulas as the branch above, applied when
                        // YAxisType is 1.
                        this.zeroscalepoint = (int) Math.Floor((double) (this.depth1/this.scaleinterval));
                        this.startdepthonplot = this.zeroscalepoint*this.scaleinterval;
                        this.minscale = 0;
                        this.maxscale =
                            ((int)
                             Math.Ceiling((double) ((double) this.depth2/((double) this.scaleinterval)))) -
                            this.zeroscalepoint;
                        this.depth1offset =
                            (int)
                            Math.Floor(
                                (double) ((((this.depth1 - (this.zeroscalepoint*this.scaleinterval))/((double) this.scaleinterval))*((this.ystep*this.numberofstepsinblock)) + 0.5)));
                        this.depth2offset =
                            (int)
                            Math.Floor((
                                           (double)
                                           (((((Math.Ceiling((double) ((double) this.depth2/((double) this.scaleinterval)))*
                                                this.scaleinterval) - this.depth2)/((double) this.scaleinterval))*
                                            (this.ystep*this.numberofstepsinblock) + 0.5))));
                    }
                }
                else
                {
                    //set scaleinterval and minscale, maxscale
                    scale = (float)(CurrentPlotInfo.TimeScale);
                    // A zero TimeScale means auto-fit over the time range. For example, 10 hours
                    // with a legend of 100 gives ceil(10*12*1200/1000/2) = 72.
                    if (scale == 0.0)
                    {
                        //Equation : 1200*plotrange/(pagesize-Legendheight)=scale*2
                        scale = Math.Ceiling((dt2 - dt1).TotalHours*12.0*1200.0/(1100 - plotLegendHeight)/2.0);
                    }
                    // A TimeSpan counts 10,000,000 ticks per second; the seconds are truncated to
                    // a whole number before that conversion.
                    scaleintervaltime = new TimeSpan((long)(scale * 3600.0) * 10000000L);
                    // The plot starts at the first record's time truncated to the hour, so the
                    // blocks begin on an hour boundary.
                    starttimeonplot = new DateTime(ActiveDataRecordShortArray[0].datetime.Year,
                                                   ActiveDataRecordShortArray[0].datetime.Month,
                                                   ActiveDataRecordShortArray[0].datetime.Day,
                                                   ActiveDataRecordShortArray[0].datetime.Hour, 0, 0);
                    minscale = 0;
                    // maxscale is the number of scale-hour blocks needed to reach the last record,
                    // rounded up. The offsets below measure from dt1 and dt2 instead.
                    maxscale = (int) Math.Ceiling((ActiveDataRecordShortArray[ActiveDataRecordShortArray.Count - 1].
                        datetime - starttimeonplot).TotalHours/scale);
                    depth1offset =
                        (int)
                        Math.Floor((dt1 - starttimeonplot).TotalHours/scale*ystep*numberofstepsinblock + 0.5);
                    depth2offset =
                        (int)
                        Math.Floor((starttimeonplot.AddHours(maxscale*scale) - dt2).TotalHours/scale*ystep*
                                   numberofstepsinblock + 0.5);
                }
                // Drawing begins at the first block.
                this.icurrentscale = this.minscale;
                this.trackcnt = 0;
                this.idensity1 = 0;
                // ilegend1 restarts at 0, so the loop finds the largest curve count minus one
                // among visible tracks; imaxlegend2 keeps the same value.
                this.ilegend1 = 0;
                for (int k = 0; k < CurrentPlotInfo.TrackInfoList.Count; k++)
                {
                    if (CurrentPlotInfo.TrackInfoList[k].Visible)
                    {
                        this.trackcnt++;
                    }
                    if ((CurrentPlotInfo.TrackInfoList[k].CurveTagList.Count - 1) > this.ilegend1)
                    {
                        if (CurrentPlotInfo.TrackInfoList[k].Visible)
                        {
                            this.ilegend1 = CurrentPlotInfo.TrackInfoList[k].CurveTagList.Count - 1;
                            this.imaxlegend2 = this.ilegend1;
                        }
                    }
                    //Reset PrevDepth and PrevVal in CurveTag
                    for (int j = 0; j < CurrentPlotInfo.TrackInfoList[k].CurveTagList.Count; j++)
                    {
                        // Every curve tag in every track, visible or not, gets -999.25 as its
                        // previous depth/time and value, so nothing from an earlier job stays in
                        // these fields.
                        CurrentPlotInfo.TrackInfoList[k].CurveTagList[j].PrevDepthTime = -999.25;
                        CurrentPlotInfo.TrackInfoList[k].CurveTagList[j].PrevVal = -999.25;
                    }
                    for (int i = 0; i < CurrentPlotInfo.TrackInfoList[k].CurveTagList.Count; i++)
                    {
                        // Density flags are counted across all tracks, visible or not.
                        // DataDensityList must have at least as many entries as CurveTagList.
                        if (CurrentPlotInfo.TrackInfoList[k].DataDensityList[i])
                        {
                            this.idensity1++;
                        }
                    }
                }
                // Print raises the document's PrintPage events, so every field above has to be set
                // before this call.
                this.printDocumentReport.Print();
            }
        }
    }
}
