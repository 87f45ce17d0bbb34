/*
 * Holds one realtime reading: a tag index and its value, together with the depth and drilling
 * context present when it was taken. The constructor stamps the current time and sets every depth
 * and drilling measurement to -999.25, so a field that is never filled reads -999.25 rather than
 * 0.
 */
using System;

namespace TORMENEX
{
    public class RealtimeDataRecord
    {
        public int recordnumber { get; set; }
        public DateTime datetime { get; set; }
        public double depthoriginal { get; set; }
        public double depth { get; set; }
        public double tvdepth { get; set; }
        public double holedepth { get; set; }
        public float rop { get; set; }
        public float hkld { get; set; }
        public float wob { get; set; }
        public float bpos { get; set; }
        public float pvel { get; set; }
        public int slip { get; set; }
        public int drillingmode { get; set; }
        public short tagidx { get; set; }
        public float value { get; set; }
        public bool valid { get; set; }
        public bool visible { get; set; }

        /// <summary>
        /// The tag index and value come from the caller; the record starts valid and visible with
        /// drillingmode 1 and recordnumber 0.
        /// </summary>
        public RealtimeDataRecord(short tagindex, float val)
        {
            datetime = System.DateTime.Now;
            recordnumber = 0;
            depthoriginal = -999.25;
            depth = -999.25;
            tvdepth = -999.25;
            holedepth = -999.25;
            rop = -999.25f;
            hkld = -999.25f;
            wob = -999.25f;
            bpos = -999.25f;
            pvel = -999.25f;
            slip = 0;
            drillingmode = 1;
            tagidx = tagindex;
            value = val;
            valid = true;
            visible = true;
        }                
    }
}
