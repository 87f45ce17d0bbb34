/*
 * Holds the in-memory model for a plot whose vertical axis is depth or time, plus the records
 * behind it; there is no logic beyond constructor defaults. A PlotInfo owns a list of TrackInfo
 * objects. Each TrackInfo owns a list of CurveTag entries and a set of eight-slot style arrays.
 * PlotInfo also carries the samples in two forms: DataRecord, with a list of values per record,
 * and DataRecordShort, with one value per record marked by a tag index. DataFilter, DataRunRecord,
 * AnnotationRecord and TubingRecord are standalone holders that PlotInfo does not reference.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

namespace TORMENEX
{
    /// <summary>
    /// Display settings for one data tag: scale range, visibility and smoothing. It also keeps the
    /// last value seen and its depth or time in the Prev* properties.
    /// </summary>
    public class CurveTag
    {
        public string DataTag { get; set; }
        public string Description { get; set; }
        public string Unit { get; set; }
        public double MinVal { get; set; }
        public double MaxVal { get; set; }
        public double PrevVal { get; set; }
        public double PrevDepthTime { get; set; }
        public DateTime PrevTime { get; set; }
        public bool Visible { get; set; }
        public bool Smoothing { get; set; }
        public double SmoothSpan { get; set; }
        public bool InDepthTrack { get; set; }

        /// <summary>
        /// Tag-only constructor: range 1–100, smoothing off with span 0.2, and -999.25 in both
        /// PrevVal and PrevDepthTime. PrevTime is never assigned, so it keeps default(DateTime),
        /// which is DateTime.MinValue.
        /// </summary>
        public CurveTag(string sTag)
        {
            DataTag = sTag;
            Description = "";
            Unit = "";
            MinVal = 1;
            MaxVal = 100;
            PrevVal = -999.25;
            PrevDepthTime = -999.25;
            Visible = true;
            Smoothing = false;
            SmoothSpan = 0.2;
            InDepthTrack = false;
        }

        /// <summary>
        /// Unlike the tag-only constructor, this one uses a SmoothSpan of 0.8 rather than 0.2. It
        /// leaves InDepthTrack unassigned, so that property keeps the bool default of false,
        /// matching the other constructor's value.
        /// </summary>
        public CurveTag(string sTag, string sDescription, string sUnit, double dMinVal, double dMaxVal)
        {
            DataTag = sTag;
            Description = sDescription;
            Unit = sUnit;
            MinVal = dMinVal;
            MaxVal = dMaxVal;
            PrevVal = -999.25;
            PrevDepthTime = -999.25;
            Visible = true;
            Smoothing = false;
            SmoothSpan = 0.8;
        }

    }

    /// <summary>
    /// One track of the plot: a name, visibility flags, the curves it shows and per-slot drawing
    /// style arrays.
    /// </summary>
    public class TrackInfo
    {
        public string Name { get; set; }
        public bool Visible { get; set; }
        public bool GridVisible { get; set; }

        public List<CurveTag> CurveTagList { get; set; }

        /// <summary>
        /// Eight default curve colours, parsed from HTML hex strings once for each TrackInfo built.
        /// </summary>
        public System.Drawing.Color[] ColorList;
        public bool[] DataDensityList { get; set; }
        public int[] DashStyleList;
        public int[] LineWeightList;
        public bool[] FillingList { get; set; }
        public System.Drawing.Color[] FillingLColorList;
        public System.Drawing.Color[] FillingRColorList;
        public Double[] FillingRThredhList { get; set; }
        public Double[] FillingLThredhList { get; set; }

        public int ScaleType { get; set; }
        public int LogDecadeCount { get; set; }
        public Double LogTrackMin { get; set; }
        public Double LogTrackMax { get; set; }
        public TrackInfo(string sName)
        {
            Name = sName;
            Visible = true;
            GridVisible = true;
            ColorList = new System.Drawing.Color[] {   System.Drawing.ColorTranslator.FromHtml("#0000FF"),
                                                      System.Drawing.ColorTranslator.FromHtml("#FF0000"),
                                                      System.Drawing.ColorTranslator.FromHtml("#FF00FF"),
                                                      System.Drawing.ColorTranslator.FromHtml("#800000"),
                                                      System.Drawing.ColorTranslator.FromHtml("#FFFF00"),
                                                      System.Drawing.ColorTranslator.FromHtml("#000080"),
                                                      System.Drawing.ColorTranslator.FromHtml("#00FF00"),
                                                      System.Drawing.ColorTranslator.FromHtml("#00FFFF")
                                                    };
            // Every per-slot array here is allocated with exactly eight entries, while
            // CurveTagList has no fixed size. Any index used into these arrays must therefore stay
            // within 0–7, or the access throws IndexOutOfRangeException.
            FillingList = new bool[8] { false, false, false, false, false, false, false, false };
            FillingLColorList = new System.Drawing.Color[8] { System.Drawing.Color.DodgerBlue, System.Drawing.Color.DodgerBlue, System.Drawing.Color.DodgerBlue, System.Drawing.Color.DodgerBlue, System.Drawing.Color.DodgerBlue, System.Drawing.Color.DodgerBlue, System.Drawing.Color.DodgerBlue, System.Drawing.Color.DodgerBlue };
            FillingRColorList = new System.Drawing.Color[8] { System.Drawing.Color.DarkGreen, System.Drawing.Color.DarkGreen, System.Drawing.Color.DarkGreen, System.Drawing.Color.DarkGreen, System.Drawing.Color.DarkGreen, System.Drawing.Color.DarkGreen, System.Drawing.Color.DarkGreen, System.Drawing.Color.DarkGreen };
            // Both fill thresholds start at 50 for every slot. That sits inside the 1–100 default
            // range of a tag-only CurveTag.
            FillingRThredhList = new Double[8] { 50, 50, 50, 50, 50, 50, 50, 50 };
            FillingLThredhList = new Double[8] { 50, 50, 50, 50, 50, 50, 50, 50 };
            DashStyleList = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
            LineWeightList = new int[8] { 2, 2, 2, 2, 2, 2, 2, 2 };
            DataDensityList = new bool[8] { false, false, false, false, false, false, false, false };
            // The scale type is stored as an int and set from the DisplayScaleType enum, so a cast
            // is needed whenever it is compared with that enum.
            ScaleType = (int)DisplayScaleType.DepthBased;
            // The log defaults agree with each other: 0.1 × 10^5 = 10000, so five decades run from
            // LogTrackMin up to LogTrackMax. Changing one of the three without the others breaks
            // that relation.
            LogTrackMin = 0.1;
            LogDecadeCount = 5;
            LogTrackMax = 10000;

            CurveTagList = new List<CurveTag>();
        }
    }

    /// <summary>
    /// Root of the plot model: axis settings, the ordered track list and both forms of sample data.
    /// </summary>
    public class PlotInfo
    {
        public string Name { get; set; }
        public string DepthUnit { get; set; }

        /// <summary>
        /// Holds a DisplayScaleType value as an int and defaults to DepthBased.
        /// </summary>
        public int YAxisType { get; set; }
        public double DepthScale { get; set; }
        public double TimeScale { get; set; }

        public int dataversion { get; set; }

        public List<TrackInfo> TrackInfoList { get; set; }

        public List<DataRecord> DataRecordArray { get; set; }
        public List<DataRecordShort> DataRecordShortArray { get; set; }

        public bool inonegroup { get; set; }

        /// <summary>
        /// Starts with metres as the depth unit, a depth scale of 100 and a time scale of 1. All
        /// three lists start empty rather than null, so callers can add to them straight away.
        /// </summary>
        public PlotInfo(string sName)
        {
            Name = sName;
            DepthUnit = "m";
            YAxisType = (int)DisplayScaleType.DepthBased;
            DepthScale = 100;
            TimeScale = 1;
            dataversion = 0;

            TrackInfoList = new List<TrackInfo>();
            DataRecordArray = new List<DataRecord>();
            DataRecordShortArray = new List<DataRecordShort>();
            inonegroup = false;
        }
    }

    /// <summary>
    /// Optional time and depth bounds for selecting records, each range end switched on by its own
    /// Check flag.
    /// </summary>
    public class DataFilter
    {
        public bool CheckStartTime { get; set; }
        public bool CheckEndTime { get; set; }
        public bool CheckStartDepth { get; set; }
        public bool CheckEndDepth { get; set; }
        public int optionForNULL { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public double StartDepth { get; set; }
        public double EndDepth { get; set; }

        public DataFilter()
        {
            // All four Check flags come out false. CheckStartDepth and CheckEndDepth get that
            // value only from the bool default, because the constructor assigns CheckEndTime three
            // times and never touches the two depth flags.
            CheckStartTime = false;
            CheckEndTime = false;
            CheckEndTime = false;
            CheckEndTime = false;
            optionForNULL = 2;
            // Both time bounds take the same DateTime.Now reading at construction, and both depth
            // bounds start at -1.
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
            StartDepth = -1;
            EndDepth = -1;
        }
    }

    /// <summary>
    /// A named span between two records, given as a pair of record numbers, times and depths, with
    /// validity and visibility flags.
    /// </summary>
    public class DataRunRecord
    {
        public string name { get; set; }
        public int recordnumber1 { get; set; }
        public int recordnumber2 { get; set; }
        public DateTime datetime1 { get; set; }
        public DateTime datetime2 { get; set; }
        public double depth1 { get; set; }
        public double depth2 { get; set; }
        public bool valid { get; set; }
        public bool visible { get; set; }

        /// <summary>
        /// Assigns nothing, so name is null, the numbers are 0, both DateTimes are
        /// DateTime.MinValue and both flags are false.
        /// </summary>
        public DataRunRecord()
        {
        }
    }

    /// <summary>
    /// A note placed on a track at a depth or time, with an optional arrow and font size, and
    /// repeat settings.
    /// </summary>
    public class AnnotationRecord
    {
        public int recordnumber { get; set; }
        public int type { get; set; }
        public float depth { get; set; }
        public DateTime datetime { get; set; }
        public int xposition { get; set; }
        public int trackid { get; set; }
        public string datatag { get; set; }
        public int arrowsize { get; set; }
        public int arrowdirection { get; set; }
        public int fontsize { get; set; }
        public string comment { get; set; }

        public bool repeat { get; set; }
        public float rptinterval { get; set; }

        public AnnotationRecord()
        {
            recordnumber = 0;
            depth = 0;
            // The default time is fixed at 1 January 1970 rather than the current time, unlike the
            // data record classes.
            datetime = new DateTime(1970, 1, 1);
            comment = "";
            // Defaults to the string "None" rather than null, so code reading datatag does not
            // meet a null on a new instance.
            datatag = "None";
            trackid = 0;
            xposition = 0;
            type = 0;
            arrowsize = 10;
            arrowdirection = 0;
            fontsize = 8;
            repeat = false;
            // rptinterval is preset to 100 even though repeat starts false, so switching repeat on
            // alone gives an interval of 100.
            rptinterval = 100;
        }
    }

    public class TubingRecord
    {
        public int recordnumber { get; set; }
        public float depth { get; set; } // m
        public float depthend { get; set; } // m

        public TubingRecord()
        {
            recordnumber = 0;
            depth = 0;
            depthend = 0;
        }
    }

    /// <summary>
    /// Compact sample form: one float value per record, tied to its curve by tagidx (Int16, at most
    /// 32767) and to a run by runid (Byte, 0–255).
    /// </summary>
    public class DataRecordShort
    {
        public DateTime datetime { get; set; }
        public float depthoriginal { get; set; }
        public float depth { get; set; }
        public float tvdepth { get; set; }
        public bool visible { get; set; }
        public int recordnumber { get; set; }
        public Int16 tagidx { get; set; }
        public Byte drillingmode { get; set; }
        public Byte runid { get; set; }
        public float valueoriginal { get; set; }
        public float value { get; set; }

        /// <summary>
        /// Every depth and value field starts at -999.25, with drillingmode 0 and the record
        /// visible.
        /// </summary>
        public DataRecordShort()
        {
            datetime = DateTime.Now;
            recordnumber = 0;
            depthoriginal = (float)-999.25;
            depth = (float)-999.25;
            tvdepth = (float)-999.25;
            drillingmode = 0;
            tagidx = 0;
            value = (float)-999.25;
            valueoriginal = (float)-999.25;
            runid = 0;
            visible = true;
        }

        /// <summary>
        /// Copies val into both value and valueoriginal, and sets drillingmode to 1 where the
        /// parameterless constructor uses 0.
        /// </summary>
        public DataRecordShort(Int16 tagindex, float val)
        {
            datetime = DateTime.Now;
            recordnumber = 0;
            depthoriginal = (float)-999.25;
            depth = (float)-999.25;
            tvdepth = (float)-999.25;
            drillingmode = 1;
            tagidx = tagindex;
            value = val;
            valueoriginal = val;
            runid = 0;
            visible = true;
        }
    }

    /// <summary>
    /// Wide sample form: one time and depth per record, with all tag values held together in
    /// valuelist as doubles.
    /// </summary>
    public class DataRecord
    {
        public DateTime datetime { get; set; }
        public double depth { get; set; }
        public double tvdepth { get; set; }
        public int runid { get; set; }
        public string runnames { get; set; }
        public double inclination { get; set; }
        public bool visible { get; set; }
        public bool valid { get; set; }
        public int recordnumber { get; set; }
        public int sourceid { get; set; }
        public double rop { get; set; } // m/hr
        public double ropa { get; set; } // m/hr
        public int drillingmode { get; set; }

        public List<double> valuelist { get; set; }
        public bool selected { get; set; }

        public DataRecord()
        {
            valid = true;
            // A new DataRecord starts with visible set to false, the opposite of DataRecordShort,
            // which starts visible.
            visible = false;
            datetime = DateTime.Now;
            inclination = 0;
            runid = 0;
            recordnumber = 0;
            sourceid = 0;
            rop = 0;
            ropa = 0;
            drillingmode = 0;
            selected = false;
            // valuelist starts empty, so values must be added before any index into it is read.
            valuelist = new List<double>();

            runnames = "";
        }
    }
}
