/*
 * Defines a survey record with azimuth, inclination, toolface, dip, total-field values and
 * per-axis components, and a small record of selection flags. SurveyDataRecord's constructor
 * stamps the current time and sets every depth and survey value to -999.25. DataSelectionRecord
 * starts its record number and source id at -1, so an unassigned record differs from record 0.
 */
using System;

namespace TORMENEX
{
    /// <summary>
    /// Depths are doubles and survey values are floats; drillingmode and runid are bytes, so they
    /// hold only 0 to 255.
    /// </summary>
    public class SurveyDataRecord
    {
        public int recordnumber { get; set; }
        public DateTime datetime { get; set; }
        public double depthoriginal { get; set; }
        public double depth { get; set; }
        public double tvdepth { get; set; }
        public float valueAZ { get; set; }
        public float valueINC { get; set; }
        public float valueTF { get; set; }
        public float valueDIP { get; set; }
        public float valueGT { get; set; }
        public float valueBT { get; set; }
        public float valueGX { get; set; }
        public float valueGY { get; set; }
        public float valueGZ { get; set; }
        public float valueBX { get; set; }
        public float valueBY { get; set; }
        public float valueBZ { get; set; }
        public bool valid { get; set; }
        public bool visible { get; set; }
        public byte drillingmode { get; set; }
        public byte runid { get; set; }

        /// <summary>
        /// Sets each reading to -999.25 and the record as valid and visible, with drillingmode 1
        /// and runid 0.
        /// </summary>
        public SurveyDataRecord()
        {
            datetime = System.DateTime.Now;
            recordnumber = 0;
            depthoriginal = -999.25;
            depth = -999.25;
            tvdepth = -999.25;
            valueAZ = -999.25f;
            valueINC = -999.25f;
            valueTF = -999.25f;
            valueDIP = -999.25f;
            valueGT = -999.25f;
            valueBT = -999.25f;
            valueGX = -999.25f;
            valueGY = -999.25f;
            valueGZ = -999.25f;
            valueBX = -999.25f;
            valueBY = -999.25f;
            valueBZ = -999.25f;
            valid = true;
            visible = true;
            drillingmode = 1;
            runid = 0;
        }
    }

    /// <summary>
    /// Flags a record as valid or visible and points to it by record number and source id.
    /// </summary>
    public class DataSelectionRecord
    {
        public bool visible { get; set; }
        public bool valid { get; set; }
        public int recordnumber { get; set; }
        public int sourceid { get; set; }

        /// <summary>
        /// Starts at -1 for both indices, so a record number of 0 is not confused with "not yet
        /// assigned".
        /// </summary>
        public DataSelectionRecord()
        {
            recordnumber = -1;
            valid = true;
            visible = true;
            sourceid = -1;
        }
    }
}
