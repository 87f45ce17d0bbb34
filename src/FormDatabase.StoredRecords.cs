/*
 * Loads a run's stored data records and survey stations from two local BerkeleyDB files into the
 * form's in-memory lists, applying run offsets and corrections, and computes true vertical depth
 * for stations and records. ReqProjectDataFromDB fills RealtimeDataRecordArray and
 * RealtimeDataRecordDepthArray, using RealtimeDataRecordSnapshot to hide or drop repeated records.
 * ReqProjectDataFromSurveyDB rebuilds SurveyDataRecordArray starting from the run's tie-in
 * station, and CalculateTVD needs that list first, since it assigns station TVDs and then
 * interpolates record TVDs between stations. The grid handlers let the user toggle record
 * visibility, write it back through SaveRecordToDB, which reverses the load conversions, and save
 * or load visibility selections as text files.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TestShared;

namespace TORMENEX
{
    public partial class FormDatabase : Form
    {
        #region "Database functions"

        /// <summary>
        /// Reads every stored record of a run in cursor order and turns each into a DataRecordShort
        /// with a corrected value and offset depth. runid indexes ProjectBitRunList for offsets,
        /// zones and coefficients, so it must be a valid index. Records are appended to the
        /// existing lists; nothing is cleared here.
        /// </summary>
        private void ReqProjectDataFromDB(string projectname, int runid) // start requesting project data from VELLABEX database
        {
            isProcessRunning = true;

            MyDb idb;
            BerkeleyDB.BTreeCursor mc;

            try
            {
                // The folder path is ProjectFolder and projectname joined as plain strings, with
                // no separator added between them.
                idb = new MyDb(ProjectFolder + projectname, "Project_Data_Local.db");

                idb.OpenDB(); 

                mc = idb.MyDB.Cursor();
            }

            catch (Exception)
            {
                // If the file cannot be opened or no cursor can be made, the run is skipped
                // silently and the lists stay as they were.
                return;
            }

            DataRecordShort dr;

            try
            {
                // An empty database makes MoveFirst return false, so nothing is read and the
                // cursor is simply closed.
                if (mc.MoveFirst())
                {
                    do
                    {
                        // Each record has its own try, so a record that fails to decode or indexes
                        // past a list is dropped and the walk carries on with the next one.
                        try
                        {
                            KeyValuePair<BerkeleyDB.DatabaseEntry, BerkeleyDB.DatabaseEntry> cur = mc.Current;
                            //Existing data for this tag
                            PPSDATA data = GlobalClass.GetPPSDATAFromBuffer(cur.Value.Data);

                            // Records with drilling mode 3 are left out of both lists entirely.
                            if (data.drillingmode != 3)
                            {
                                data = GlobalClass.GetPPSDATAFromBuffer(cur.Value.Data);

                                dr = new DataRecordShort();

                                // Stored datatype is one based; tagidx is the zero based index
                                // used for the snapshot array and tag lists, and SaveRecordToDB
                                // adds the 1 back. A datatype of 0 gives -1, fails at the snapshot
                                // lookup and drops the record.
                                dr.tagidx = (short)(data.datatype - 1);
                                dr.valueoriginal = data.value;
                                dr.recordnumber = data.recordid;
                                dr.depthoriginal = data.depth;

                                // timestamp holds seconds since 1970; the DateTime built here has
                                // unspecified kind, which ToLocalTime treats as UTC. Example: 3600
                                // gives 01:00 UTC, shown in the machine's time zone.
                                dr.datetime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                                dr.datetime = dr.datetime.AddSeconds(data.timestamp);
                                dr.datetime = dr.datetime.ToLocalTime();
                                if (data.visible == 1)
                                {
                                    dr.visible = true;
                                }
                                else
                                {
                                    dr.visible = false;
                                }

                                // A depth of exactly 0 or -999.25 hides the record but still lets
                                // it reach the lists.
                                if (dr.depthoriginal == 0 || dr.depthoriginal == -999.25)
                                {
                                    dr.visible = false;
                                }

                                dr.drillingmode = data.drillingmode;

                                if (dr.drillingmode == 3)
                                {
                                    dr.visible = false;
                                }

                                // The displayed gamma value is corrected with the run's
                                // coefficients, picking the KCI and mud density zones in effect at
                                // the record's time.
                                if (dr.tagidx == 20)   //GAMM            
                                {
                                    int mudzoneidx = -1;
                                    int kciidx = -1;
                                    // Walks from the newest zone back and takes the last zone
                                    // whose start time is at or before this record's time; -1 means
                                    // no zone matched.
                                    for (int k = ProjectBitRunList[runid].MudDensityZoneList.Count - 1; k >= 0; k--)
                                    {
                                        if (ProjectBitRunList[runid].MudDensityZoneList[k].datetime <= dr.datetime)
                                        {
                                            mudzoneidx = k;
                                            break;
                                        }
                                    }

                                    for (int k = ProjectBitRunList[runid].KCIZoneList.Count - 1; k >= 0; k--)
                                    {
                                        if (ProjectBitRunList[runid].KCIZoneList[k].datetime <= dr.datetime)
                                        {
                                            kciidx = k;
                                            break;
                                        }
                                    }

                                    // Both zones must match for the zone corrections to apply.
                                    // Example: raw 100, KCI correction 10, coefficient 2, collar
                                    // 1.1, mud 1.0 gives (90 / 2) * 1.1 * 1.0 = 49.5; with either
                                    // zone missing it is 100 / 2 * 1.1 = 55.
                                    if (mudzoneidx >= 0 && kciidx >= 0)
                                    {
                                        dr.value = (float)(((dr.valueoriginal - ProjectBitRunList[runid].KCIZoneList[kciidx].KCIcorrection) / ProjectBitRunList[runid].gammacoefficient) * ProjectBitRunList[runid].collarcorrection * ProjectBitRunList[runid].MudDensityZoneList[mudzoneidx].mudcorrection);
                                    }
                                    else
                                    {
                                        dr.value = (float)((dr.valueoriginal / ProjectBitRunList[runid].gammacoefficient) * ProjectBitRunList[runid].collarcorrection);
                                    }
                                }
                                else if ((dr.tagidx == 43) && (CurrentProjectInfo.ROPUnit == "m(ft)/min"))
                                {
                                    // With the ROP unit set to m(ft)/min the stored value is
                                    // divided by 60, so 120 becomes 2.
                                    dr.value = dr.valueoriginal / 60;
                                }
                                else
                                {
                                    dr.value = dr.valueoriginal;
                                }

                                // Depth is shifted by the run offset of the sensor group the tag
                                // belongs to; tags outside these groups keep the stored depth.
                                // Example: stored depth 1500 with surveyoffset 12.5 gives 1487.5.
                                if (dr.tagidx == 0 || dr.tagidx == 1 || dr.tagidx == 8 || dr.tagidx == 9 || dr.tagidx == 10 ||
                                    dr.tagidx == 12 || dr.tagidx == 13 || dr.tagidx == 14 || dr.tagidx == 7 ||  //Directional
                                    dr.tagidx == 21 || dr.tagidx == 22 || dr.tagidx == 23)  //Azimuth, Dip, Inclination Raw
                                {
                                    dr.depth = (float)(dr.depthoriginal - ProjectBitRunList[runid].surveyoffset);
                                }
                                else if (dr.tagidx == 16 || dr.tagidx == 17 || dr.tagidx == 18 || dr.tagidx == 19 || dr.tagidx == 51)    //Temperature
                                {
                                    dr.depth = (float)(dr.depthoriginal - ProjectBitRunList[runid].temperatureoffset);
                                }
                                else if (dr.tagidx == 20)    //Gamma
                                {
                                    dr.depth = (float)(dr.depthoriginal - ProjectBitRunList[runid].gammaoffset);
                                }
                                else if (dr.tagidx >= 26 && dr.tagidx <= 42)   //Resistivity Contribution
                                {
                                    dr.depth = (float)(dr.depthoriginal - ProjectBitRunList[runid].resistivityoffset);
                                }
                                else
                                {
                                    dr.depth = dr.depthoriginal;
                                }

                                // runid is stored as a byte; SaveSelection and LoadSelection skip
                                // records whose runid is 255.
                                dr.runid = (byte)runid;

                                // The snapshot still holds the last kept record of this tag, so a
                                // record not deeper than it is hidden. Example: last kept depth
                                // 1200, a record at 1199.8 is hidden.
                                if (dr.depth <= RealtimeDataRecordSnapshot[data.datatype - 1].depth)
                                {
                                    dr.visible = false;
                                }

                                // Tags 24, 43 and 45 to 50 are thinned: such a record is kept only
                                // if its raw value differs from the snapshot or more than 60
                                // seconds passed since the snapshot's time. Example: the same ROP
                                // value 30 seconds later is dropped, 61 seconds later it is kept.
                                // All other tags always pass this test.
                                if (!(dr.tagidx == 24 || dr.tagidx == 43 || dr.tagidx == 45 ||
                                    dr.tagidx == 46 || dr.tagidx == 47 || dr.tagidx == 48 || dr.tagidx == 49 || dr.tagidx == 50) ||
                                    ((RealtimeDataRecordSnapshot[data.datatype - 1].value != data.value) || ((dr.datetime - RealtimeDataRecordSnapshot[data.datatype - 1].datetime).TotalSeconds > 60)))
                                {
                                    // The snapshot changes only for records that pass, so the
                                    // depth and change tests above compare against the last kept
                                    // record of the tag.
                                    RealtimeDataRecordSnapshot[data.datatype - 1].value = dr.value;
                                    RealtimeDataRecordSnapshot[data.datatype - 1].recordnumber = dr.recordnumber;
                                    RealtimeDataRecordSnapshot[data.datatype - 1].depth = dr.depth;
                                    RealtimeDataRecordSnapshot[data.datatype - 1].datetime = dr.datetime;
                                    RealtimeDataRecordSnapshot[data.datatype - 1].drillingmode = data.drillingmode;
                                    // The value is set again from the raw stored value, so the
                                    // snapshot holds the same kind of value that the change test
                                    // compares with data.value.
                                    RealtimeDataRecordSnapshot[data.datatype - 1].value = data.value;

                                    // Only tags selected in TagList reach the lists; the snapshot
                                    // is updated for the others as well, so their thinning and
                                    // depth tests keep working.
                                    if (TagList.Contains(dr.tagidx))
                                    {
                                        // The thinned tags go into the depth list, the rest into
                                        // the realtime list that CalculateTVDRealtimeData walks.
                                        if (dr.tagidx == 24 || dr.tagidx == 43 || dr.tagidx == 45 || dr.tagidx == 46 || dr.tagidx == 47 || dr.tagidx == 48 || dr.tagidx == 49 || dr.tagidx == 50)
                                        {
                                            RealtimeDataRecordDepthArray.Add(dr);

                                        }
                                        else
                                        {
                                            RealtimeDataRecordArray.Add(dr);
                                        }

                                        // Each gamma record gets a twin with tag 52 carrying the
                                        // uncorrected value at the corrected depth; it shares the
                                        // record number, so a visibility toggle in the grid
                                        // reaches both.
                                        if (dr.tagidx == 20)  //gamma tag
                                        {
                                            DataRecordShort gammadr = new DataRecordShort();

                                            gammadr.tagidx = 52;
                                            gammadr.valueoriginal = dr.valueoriginal;
                                            gammadr.recordnumber = dr.recordnumber;
                                            gammadr.depthoriginal = dr.depthoriginal;
                                            gammadr.datetime = dr.datetime;
                                            gammadr.drillingmode = dr.drillingmode;
                                            gammadr.value = dr.valueoriginal;
                                            gammadr.depth = dr.depth;
                                            gammadr.runid = dr.runid;
                                            gammadr.visible = dr.visible;

                                            if (TagList.Contains(20))
                                            {
                                                RealtimeDataRecordArray.Add(gammadr);
                                            }
                                        }

                                        // Each ROP record gets a tag 44 twin whose value is an
                                        // average over nearby depths; its depth is the stored
                                        // depth without any offset.
                                        if (dr.tagidx == 43)   //ROP tag
                                        {
                                            DataRecordShort ropdr = new DataRecordShort();

                                            ropdr.tagidx = 44;
                                            ropdr.valueoriginal = dr.valueoriginal;
                                            ropdr.recordnumber = dr.recordnumber;
                                            ropdr.depthoriginal = dr.depthoriginal;
                                            ropdr.datetime = dr.datetime;
                                            ropdr.visible = dr.visible;
                                            ropdr.drillingmode = dr.drillingmode;
                                            ropdr.depth = dr.depthoriginal;
                                            ropdr.runid = dr.runid;

                                            //Calculate average of ROP over the configured depth step
                                            float ropstep = 1;
                                            // float.TryParse sets ropstep to 0 when the text does
                                            // not parse; the loop then stops at once and the
                                            // average is just the current value.
                                            float.TryParse(textBoxROPAStep.Text, out ropstep);
                                            // The sum starts from the current corrected value,
                                            // which is why avgcount starts at 1.
                                            float ropsum = dr.value;
                                            int avgcount = 1;
                                            // Walks back over the depth records from the one
                                            // before this record (just added) and averages
                                            // visible tag 43 values within ropstep of this depth,
                                            // up to 100 samples. Example: step 1, depth 500.4,
                                            // values 10 and 14 plus current 12 give 12.
                                            for (int k = RealtimeDataRecordDepthArray.Count - 2; k >= 0; k--)
                                            {
                                                // The walk stops at the first record of any tag
                                                // lying a full step or more away in depth, so the
                                                // order of the depth list decides which samples are
                                                // reached.
                                                if (Math.Abs(ropdr.depth - RealtimeDataRecordDepthArray[k].depth) >= ropstep || avgcount >= 100)
                                                {
                                                    break;
                                                }
                                                if (RealtimeDataRecordDepthArray[k].visible && RealtimeDataRecordDepthArray[k].tagidx == 43)
                                                {
                                                    ropsum += RealtimeDataRecordDepthArray[k].value;
                                                    avgcount++;
                                                }
                                            }
                                            ropdr.value = ropsum / avgcount;

                                            // This scaling follows bROPinMmin and acts on both the
                                            // average and the raw copy; the earlier ROPUnit test
                                            // acted on dr.value, which fed the average.
                                            if (bROPinMmin)
                                            {
                                                ropdr.valueoriginal /= 60;
                                                ropdr.value /= 60;
                                            }

                                            // The twin is added only when tag 44 is selected.
                                            if (TagList.Contains(ropdr.tagidx))
                                            {
                                                RealtimeDataRecordDepthArray.Add(ropdr);
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        catch (Exception)
                        {
                        }

                    }
                    while (mc.MoveNext());
                }

                // The cursor is closed before the database, the same order as in the error path
                // below.
                mc.Close();

                idb.CloseDB();
            }

            catch (Exception)
            {
                // If the walk itself throws, the cursor and database are still closed; records
                // already added stay in the lists.
                mc.Close();

                idb.CloseDB();
            }
        }

        /// <summary>
        /// Rebuilds SurveyDataRecordArray for one run. The list is cleared first and always starts
        /// with a tie-in station from the run settings, which CalculateTVD uses as its starting
        /// point.
        /// </summary>
        private void ReqProjectDataFromSurveyDB(string projectname, int runid) // start requesting project survey data from VELLABEX database
        {
            isProcessRunning = true;
            SurveyDataRecordArray.Clear();

            MyDb idb;
            BerkeleyDB.BTreeCursor mc;

            KeyValuePair<BerkeleyDB.DatabaseEntry, BerkeleyDB.DatabaseEntry> cur;

            //add survey tie-in data
            SurveyDataRecord SDR = new SurveyDataRecord();
            // Its time is set to the 1970 epoch, earlier than stations recorded later, so the
            // realtime TVD searches pass it and take it as their first valid station.
            SDR.recordnumber = 0;
            SDR.datetime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            SDR.depthoriginal = (float)ProjectBitRunList[runid].depthtiein;
            SDR.depth = (float)ProjectBitRunList[runid].depthtiein;
            SDR.tvdepth = (float)ProjectBitRunList[runid].TVDtiein;
            // It is valid but hidden; CalculateTVD leaves index 0 untouched and builds every later
            // TVD on its depth and TVD.
            SDR.valid = true;
            SDR.visible = false;
            SDR.runid = (byte)runid;
            SDR.valueAZ = (float)ProjectBitRunList[runid].aztiein;
            SDR.valueINC = (float)ProjectBitRunList[runid].inctiein;
            SDR.valueDIP = (float)ProjectBitRunList[runid].diptiein;

            SurveyDataRecordArray.Add(SDR);
            
            try
            {
                idb = new MyDb(ProjectFolder + projectname, "Project_SurveyData_Local.db");
                idb.OpenDB();

                mc = idb.MyDB.Cursor();

                // The first station is decoded before the loop and each following one inside it;
                // both follow the same steps.
                if (mc.MoveFirst())
                {
                    cur = mc.Current;
                    PPSSURVEYDATA data = GlobalClass.GetPPSSURVEYDATAFromBuffer(cur.Value.Data);

                    data = GlobalClass.GetPPSSURVEYDATAFromBuffer(cur.Value.Data);

                    SurveyDataRecord sr = new SurveyDataRecord();

                    sr.recordnumber = data.recordid;

                    sr.datetime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                    sr.datetime = sr.datetime.AddSeconds(data.timestamp);
                    sr.datetime = sr.datetime.ToLocalTime();

                    sr.depthoriginal = data.depth;

                    // Depth -999.25 is kept as it is instead of being offset.
                    if (sr.depthoriginal != -999.25)
                    {
                        sr.depth = sr.depthoriginal - (float)ProjectBitRunList[runid].surveyoffset;
                    }
                    else
                    {
                        sr.depth = -999.25;
                    }

                    // Stations flagged invalid in storage are never added; valid ones are added
                    // hidden.
                    if (data.valid == 0)
                    {
                        sr.valid = false;
                        sr.visible = false;
                    }
                    else
                    {
                        sr.valid = true;
                        sr.visible = false; 
                    }

                    sr.drillingmode = data.drillingmode;

                    sr.runid = (byte)runid;

                    sr.valueAZ = data.valueAZ;
                    sr.valueINC = data.valueINC;
                    sr.valueDIP = data.valueDIP;
                    sr.valueGT = data.valueGT;
                    sr.valueBT = data.valueBT;

                    sr.valueGX = data.valueGX;
                    sr.valueGY = data.valueGY;
                    sr.valueGZ = data.valueGZ;

                    sr.valueBX = data.valueBX;
                    sr.valueBY = data.valueBY;
                    sr.valueBZ = data.valueBZ;

                    if (sr.valid)
                    {
                        SurveyDataRecordArray.Add(sr);
                    }

                    // Stations are appended in cursor order, and CalculateTVD pairs each one with
                    // the previous valid station in this order.
                    while (mc.MoveNext())
                    {
                        cur = mc.Current;
                        PPSSURVEYDATA nextdata = GlobalClass.GetPPSSURVEYDATAFromBuffer(cur.Value.Data);

                        nextdata = GlobalClass.GetPPSSURVEYDATAFromBuffer(cur.Value.Data);

                        SurveyDataRecord nextsr = new SurveyDataRecord();

                        nextsr.recordnumber = nextdata.recordid;

                        nextsr.datetime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                        nextsr.datetime = nextsr.datetime.AddSeconds(nextdata.timestamp);
                        nextsr.datetime = nextsr.datetime.ToLocalTime();

                        nextsr.depthoriginal = nextdata.depth;

                        if (nextsr.depthoriginal != -999.25)
                        {
                            nextsr.depth = nextsr.depthoriginal - (float)ProjectBitRunList[runid].surveyoffset;
                        }
                        else
                        {
                            nextsr.depth = -999.25;
                        }

                        if (nextdata.valid == 0)
                        {
                            nextsr.valid = false;
                            nextsr.visible = false;
                        }
                        else
                        {
                            nextsr.valid = true;
                            nextsr.visible = false;
                        }

                        nextsr.drillingmode = nextdata.drillingmode;

                        nextsr.runid = (byte)runid;

                        nextsr.valueAZ = nextdata.valueAZ;
                        nextsr.valueINC = nextdata.valueINC;
                        nextsr.valueDIP = nextdata.valueDIP;
                        nextsr.valueGT = nextdata.valueGT;
                        nextsr.valueBT = nextdata.valueBT;

                        nextsr.valueGX = nextdata.valueGX;
                        nextsr.valueGY = nextdata.valueGY;
                        nextsr.valueGZ = nextdata.valueGZ;

                        nextsr.valueBX = nextdata.valueBX;
                        nextsr.valueBY = nextdata.valueBY;
                        nextsr.valueBZ = nextdata.valueBZ;

                        if (nextsr.valid)
                        {
                            SurveyDataRecordArray.Add(nextsr);
                        }
                    }
                }

                // Any failure while reading is swallowed, leaving the tie-in and the stations read
                // so far in the list.
                mc.Close();
                idb.CloseDB();
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Assigns a TVD to each survey station by minimum curvature from the previous valid
        /// station, then derives TVDs for the record lists. With fewer than two entries only the
        /// tie-in is present, and nothing, the record lists included, is updated.
        /// </summary>
        private void CalculateTVD(RunInfo CurrentRunInfo)
        {
            if (SurveyDataRecordArray.Count < 2)
            {
                return;
            }

            // Index 0 is the tie-in added by ReqProjectDataFromSurveyDB and serves as the first
            // station.
            double az1 = (double)SurveyDataRecordArray[0].valueAZ;
            double inc1 = (double)SurveyDataRecordArray[0].valueINC;
            double depth1 = (double)SurveyDataRecordArray[0].depth;
            double tvdepth1 = (double)SurveyDataRecordArray[0].tvdepth;

            // These carry the last station that got a TVD; invalid or skipped stations do not move
            // them.
            double dazpre = az1;
            double dincpre = inc1;
            double ddepthpre = depth1;
            double dtvdepthpre = tvdepth1;

            for (int k = 1; k < SurveyDataRecordArray.Count; k++)
            {
                // Every station after the tie-in starts at -999.25, so skipped or invalid stations
                // keep that value.
                SurveyDataRecordArray[k].tvdepth = -999.25f;

                if (SurveyDataRecordArray[k].valid)
                {
                    // Stations at or above the tie-in depth are marked invalid, which also keeps
                    // them out of the realtime TVD interpolation.
                    if (SurveyDataRecordArray[k].depth <= depth1)
                    {
                        SurveyDataRecordArray[k].valid = false;
                    }
                    else
                    {
                        try
                        {
                            // d1 is the dogleg angle in radians between the previous and the
                            // current station; dividing by 57.2958 turns degrees into radians.
                            double d1 = Math.Acos(Math.Cos(SurveyDataRecordArray[k].valueINC / 57.2958 - dincpre / 57.2958) - Math.Sin(dincpre / 57.2958) * Math.Sin(SurveyDataRecordArray[k].valueINC / 57.2958) *
                                (1 - Math.Cos(SurveyDataRecordArray[k].valueAZ / 57.2958 - dazpre / 57.2958)));
                            // Ratio factor that bends the straight average into an arc; for small
                            // doglegs it is close to 1, and a straight interval (d1 == 0) uses 1.
                            double d2 = d1 > 0 ? 2 / d1 * Math.Tan(d1 / 2) : 1;

                            // The TVD step is half the measured interval times the sum of both
                            // inclination cosines, scaled by d2. Example: previous 1000 at TVD
                            // 1000 and inclination 0, current 1010 at inclination 0 gives d1 0, d2
                            // 1, TVD 1010; at inclination 10 d2 is about 1.0025 and TVD about
                            // 1009.95.
                            SurveyDataRecordArray[k].tvdepth = (float)((SurveyDataRecordArray[k].depth - ddepthpre) / 2 * (Math.Cos(dincpre / 57.2958) + Math.Cos(SurveyDataRecordArray[k].valueINC / 57.2958)) * d2 + dtvdepthpre);
                            dtvdepthpre = SurveyDataRecordArray[k].tvdepth;
                            ddepthpre = SurveyDataRecordArray[k].depth;
                            dincpre = SurveyDataRecordArray[k].valueINC;
                            dazpre = SurveyDataRecordArray[k].valueAZ;
                        }

                        catch (Exception)
                        {
                            // A station whose calculation throws is marked invalid and keeps
                            // -999.25; the previous values stay, so the next station is measured
                            // from the last good one.
                            SurveyDataRecordArray[k].valid = false;
                        }
                    }
                }
            }

            // Record TVDs are interpolated between station TVDs, so these run only after every
            // station has been processed.
            CalculateTVDRealtimeData(CurrentRunInfo);
            CalculateTVDRealtimeDataExtra(CurrentRunInfo);
            CalculateTVDRealtimeDepthData();
        }

        /// <summary>
        /// Gives each record in RealtimeDataRecordArray a TVD by linear interpolation between the
        /// last valid station before its time and the first valid station at or after it. The
        /// station index k only moves forward across records, so records must be in rising time for
        /// each to find its own pair.
        /// </summary>
        private void CalculateTVDRealtimeData(RunInfo CurrentRunInfo)
        {
            double std = CurrentRunInfo.depthtiein;
            double stvd = CurrentRunInfo.TVDtiein;
            double std1 = std;
            double stvd1 = stvd;
            int k = 0;

            for (int i = 0; i < RealtimeDataRecordArray.Count; i++)
            {
                DataRecordShort tmpdr = RealtimeDataRecordArray[i];
                // Records above the tie-in depth, and records with no later valid station, keep
                // -999.25.
                tmpdr.tvdepth = -999.25f;

                if (tmpdr.depth < std)
                {
                    continue;
                }

                // While skipping, std1 and stvd1 track the last valid station passed; they start
                // from the run's tie-in values.
                while (k < SurveyDataRecordArray.Count)
                {
                    if (SurveyDataRecordArray[k].datetime >= tmpdr.datetime && SurveyDataRecordArray[k].valid)
                    {
                        break;
                    }
                    if (SurveyDataRecordArray[k].valid)
                    {
                        stvd1 = SurveyDataRecordArray[k].tvdepth;
                        std1 = SurveyDataRecordArray[k].depth;
                    }
                    k++;
                }

                if (k < SurveyDataRecordArray.Count)
                {
                    // Equal depths would divide by zero, so the earlier station's TVD is used.
                    if (SurveyDataRecordArray[k].depth == std1)
                    {
                        tmpdr.tvdepth = (float)stvd1;
                    }
                    else
                    {
                        // Example: earlier station 1000 at TVD 990, next 1030 at TVD 1010, record
                        // at 1015 gives 0.5 * 20 + 990 = 1000. A record outside the two depths
                        // extrapolates along the same line.
                        tmpdr.tvdepth = (float)((tmpdr.depth - std1) / (SurveyDataRecordArray[k].depth - std1) * (SurveyDataRecordArray[k].tvdepth - stvd1) + stvd1);
                    }
                }
            }
        }

        /// <summary>
        /// Same interpolation as CalculateTVDRealtimeData, applied to RealtimeDataRecordExtraArray
        /// with its own station index.
        /// </summary>
        private void CalculateTVDRealtimeDataExtra(RunInfo CurrentRunInfo)
        {
            double std = CurrentRunInfo.depthtiein;
            double stvd = CurrentRunInfo.TVDtiein;
            double std1 = std;
            double stvd1 = stvd;
            int k = 0;

            for (int i = 0; i < RealtimeDataRecordExtraArray.Count; i++)
            {
                DataRecordShort tmpdr = RealtimeDataRecordExtraArray[i];
                tmpdr.tvdepth = -999.25f;

                if (tmpdr.depth < std)
                {
                    continue;
                }

                while (k < SurveyDataRecordArray.Count)
                {
                    if (SurveyDataRecordArray[k].datetime >= tmpdr.datetime && SurveyDataRecordArray[k].valid)
                    {
                        break;
                    }
                    if (SurveyDataRecordArray[k].valid)
                    {
                        stvd1 = SurveyDataRecordArray[k].tvdepth;
                        std1 = SurveyDataRecordArray[k].depth;
                    }
                    k++;
                }

                if (k < SurveyDataRecordArray.Count)
                {
                    if (SurveyDataRecordArray[k].depth == std1)
                    {
                        tmpdr.tvdepth = (float)stvd1;
                    }
                    else
                    {
                        tmpdr.tvdepth = (float)((tmpdr.depth - std1) / (SurveyDataRecordArray[k].depth - std1) * (SurveyDataRecordArray[k].tvdepth - stvd1) + stvd1);
                    }
                }
            }
        }
        #endregion

        #region "UI events"
        /// <summary>
        /// Handles a click on the grid's visibility column, 5, flipping the state of every record
        /// whose number matches cell 1 of the row.
        /// </summary>
        private void dataGridViewDataDB_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row index -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 5)
            {
                // Rows whose record cell starts with Ext, and every row while depthsetvisible is
                // set, are not toggled, but the grid is still redrawn.
                if (!dataGridViewDataDB.Rows[e.RowIndex].Cells[1].Value.ToString().StartsWith("Ext") && !depthsetvisible)
                {
                    // The new state is the opposite of what the cell shows, applied to all
                    // matching records so that duplicates end up equal.
                    bool visibleold = (bool)dataGridViewDataDB.Rows[e.RowIndex].Cells[5].Value;
                    for (int i = 0; i < DataRecordArrayDB.Count; i++)
                    {
                        if (DataRecordArrayDB[i].recordnumber == int.Parse(dataGridViewDataDB.Rows[e.RowIndex].Cells[1].Value.ToString()))
                        {
                            DataRecordArrayDB[i].visible = !visibleold;
                        }
                    }
                    // Realtime records with the same number change too; the tag 52 twin of a gamma
                    // record shares the number, so it follows, but only the other records are
                    // written back.
                    for (int j = 0; j < RealtimeDataRecordArray.Count; j++)
                    {
                        if (RealtimeDataRecordArray[j].recordnumber == int.Parse(dataGridViewDataDB.Rows[e.RowIndex].Cells[1].Value.ToString()))
                        {
                            RealtimeDataRecordArray[j].visible = !visibleold;
                            if (RealtimeDataRecordArray[j].tagidx != 52)
                            {
                                SaveRecordToDB(RealtimeDataRecordArray[j], CurrentProjectInfo.ProjectName + "\\" + ProjectBitRunList[currentrunid].runname);
                            }
                        }
                    }
                }

                dataGridViewDataDB.Invalidate();
            }
        }

        /// <summary>
        /// Writes one record to Project_Data_Local.db under its record number, rebuilding the
        /// stored layout from the in-memory record. Returns false on any exception and true after
        /// the write.
        /// </summary>
        private bool SaveRecordToDB(DataRecordShort sdr, string projectname)
        {
            try
            {
                MyDb mdb = new MyDb(ProjectFolder + projectname, "Project_Data_Local.db");
                mdb.OpenDB();

                BerkeleyDB.DatabaseEntry keyentry, dataentry;
                PPSDATA data;

                data = new PPSDATA();

                // Original value and depth are written, so offsets and corrections from loading
                // are not stored and are applied again on the next load.
                data.recordid = sdr.recordnumber;
                data.datatype = (byte)(sdr.tagidx + 1);
                // Reverses the load conversion: local time goes back to UTC and the seconds since
                // 1970 are truncated to a whole UInt32.
                data.timestamp = (UInt32)(sdr.datetime.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds;
                data.depth = (float)sdr.depthoriginal;
                data.value = sdr.valueoriginal;
                // Both valid and visible follow the visibility flag.
                if (sdr.visible)
                {
                    data.valid = 1;
                    data.visible = 1;
                }
                else
                {
                    data.valid = 0;
                    data.visible = 0;
                }

                data.drillingmode = sdr.drillingmode;
                data.status = 0;


                keyentry = new BerkeleyDB.DatabaseEntry();
                // The key is the record number as eight zero padded ASCII digits, for example 42
                // becomes 00000042, so the same record number always gives the same key.
                keyentry.Data = Encoding.ASCII.GetBytes(string.Format("{0:00000000}", data.recordid));

                dataentry = new BerkeleyDB.DatabaseEntry();
                dataentry.Data = this.GetBufferFromPPSDATA(data);
                mdb.MyDB.Put(keyentry, dataentry);

                mdb.CloseDB();
            }

            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes one line per record whose runid is not 255: source id 4, record number and the
        /// first letter of the visibility, for example 4,1523,T.
        /// </summary>
        private void SaveSelection(string filename)
        {
            // StreamWriter replaces any existing file at that path.
            using (StreamWriter sw = new StreamWriter(filename))
            {
                for (int i = 0; i < DataRecordArrayDB.Count; i++)
                {
                    if (DataRecordArrayDB[i].runid != 255)
                    {
                        sw.WriteLine("4," + DataRecordArrayDB[i].recordnumber.ToString() + "," + DataRecordArrayDB[i].visible.ToString().First());
                    }
                }
            }
        }

        /// <summary>
        /// Reads a selection file in the SaveSelection format and applies each line's visibility to
        /// matching records in DataRecordArrayDB.
        /// </summary>
        private void LoadSelection(string filename)
        {
            List<DataSelectionRecord> RecordSelection = new List<DataSelectionRecord>();
            try
            {
                using (StreamReader sr = new StreamReader(filename))
                {
                    string line;

                    while ((line = sr.ReadLine()) != null)
                    {
                        try
                        {
                            String[] values = line.Split(',');

                            // Lines without exactly three fields, or whose numbers do not parse,
                            // are skipped quietly.
                            if (values.Length == 3)
                            {
                                DataSelectionRecord tdrec = new DataSelectionRecord();

                                try
                                {
                                    tdrec.sourceid = int.Parse(values[0]);
                                    tdrec.recordnumber = int.Parse(values[1]);

                                    // Only an exact F hides; T or any other text shows.
                                    if (values[2] == "F")
                                    {
                                        tdrec.visible = false;
                                    }
                                    else
                                    {
                                        tdrec.visible = true;
                                    }

                                    RecordSelection.Add(tdrec);
                                }

                                catch (Exception)
                                {
                                }
                            }
                        }

                        catch (Exception)
                        {
                        }

                    }
                }
            }

            catch (Exception)
            {
                MessageBox.Show("Failed to read the file");
                return;
            }

            // A readable file with no usable lines is rejected and no record changes.
            if (RecordSelection.Count == 0)
            {
                MessageBox.Show("The file is not correct");
                return;
            }

            // Joins on record number, skipping runid 255 as SaveSelection does; if a number
            // appears on several lines, each match is applied in file order and the last one wins.
            var matches = DataRecordArrayDB.Where(x => x.runid != 255)
                    .Join(RecordSelection, x => x.recordnumber, y => y.recordnumber,
                    (x, y) => new { RecordX = x, RecordY = y });

            foreach (var match in matches)
            {
                match.RecordX.visible = match.RecordY.visible;
            }

            // Only the grid is redrawn; nothing is written to the database here.
            dataGridViewDataDB.Invalidate();
        }

        private void buttonLoadSelection_Click(object sender, EventArgs e)
        {
            // Reset clears earlier dialog settings before the filter is set.
            openFileDialogSelection.Reset();
            openFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";

            if (openFileDialogSelection.ShowDialog() == DialogResult.OK)
            {
                this.LoadSelection(openFileDialogSelection.FileName);
            }
        }

        private void buttonSaveSelection_Click(object sender, EventArgs e)
        {
            saveFileDialogSelection.Filter = "Record selection files(*.sel)|*.sel";
            // The dialog opens with the last used name, and a confirmed choice is kept in FileName
            // for the next save.
            saveFileDialogSelection.FileName = FileName;

            if (saveFileDialogSelection.ShowDialog() == DialogResult.OK)
            {
                FileName = saveFileDialogSelection.FileName;
                this.SaveSelection(FileName);
            }
        }

        #endregion
    }
}
