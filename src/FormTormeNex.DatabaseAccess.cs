/*
 * Loads and stores project records in BerkeleyDB BTree files under ProjectFolder plus the project
 * name: realtime readings in Project_Data_Local.db, surveys in Project_SurveyData_Local.db and
 * single depth readings in Project_Depth_Data_Local.db. The two loaders walk a cursor from the
 * first key to the last. They decode each value buffer into a PPSDATA or PPSSURVEYDATA, turn its
 * Unix UTC seconds into local time and fill the form's in-memory lists, applying run offsets and
 * corrections on the way. The writers go the other way: they build the struct from an in-memory
 * record or a parsed text tuple and put it under an eight-digit zero-padded ASCII id, so key order
 * is id order. The two batch savers take "V;" and "S;" text responses and store only ids above the
 * last stored one, while the single-record savers overwrite by id. Each method opens its own MyDb
 * handle on the file it needs, and errors are absorbed, showing up only as shorter lists, smaller
 * counts or a false result.
 */
using System;
using System.Windows.Forms;
using PPSWINFORM = System.Windows.Forms;
using System.Collections.Generic;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Text;
using System.Timers;
using System.Linq;
using TestShared;
using TcpComms;
using iTextSharp.text.pdf;
using BerkeleyDB;



namespace TORMENEX
{
    public partial class FormTormeNex : Form
    {
        /// <summary>
        /// Rebuilds the in-memory realtime view from Project_Data_Local.db: every stored reading is
        /// converted, offset and filtered, then the list is sorted by time. The depth list is
        /// rebuilt too, and the depth-port records are read again from the first on the next
        /// ReqUpdateDataFromDepthDB. Returns early, leaving the cleared lists empty, if the
        /// database or cursor cannot be opened.
        /// </summary>
        private void ReqProjectDataFromDB(string projectname, DataFilter df)
        {
            // Both depth markers are zeroed so nothing from an earlier load carries over.
            // lastDepthRealtime is set again below from raw stored depths, not offset ones.
            lastDepthRealtime = 0;
            lastDepthRealtimeDepth = 0;
            // The flag is raised before any list is touched, so it is already set if the open
            // below fails and the method returns early.
            isProcessRunning = true;

            // RealtimeDataRecordArray receives the downhole channels plus gamma and its
            // KCI_CORRECTED copy. RealtimeDataRecordDepthArray receives only ROP, ROP_FILTERED and
            // weight-on-bit points.
            RealtimeDataRecordArray.Clear();
            RealtimeDataRecordDepthArray.Clear();
            LastDepthRecordID = 0;

            // The counter is a short because it becomes the tag stored in each new entry. Every
            // slot gets a fresh object, so no value, depth or time from a previous load survives
            // in the snapshot.
            for (short i = 0; i < RealtimeDataRecordSnapshot.Length; i++)
            {
                // The snapshot is indexed by tag. Seeding depth with -999.25 lets the first real
                // reading of each tag pass the depth check below.
                RealtimeDataRecordSnapshot[i] = new DataRecordShort(i, -999.25f);
            }

            // depth1 is form state. With the filter's start-depth check off it falls back to 0
            // rather than keeping its previous value.
            if (df.CheckStartDepth)
            {
                depth1 = df.StartDepth;
            }
            else
            {
                depth1 = 0;
            }

            // These are declared outside both try blocks. Because the first catch returns, the
            // compiler treats them as assigned when the second try begins, which is what lets its
            // catch close them.
            MyDb MyDatabase;
            BTreeCursor fileCursor;
            KeyValuePair<DatabaseEntry, DatabaseEntry> currentKeyValue;

            try
            {
                // The path is plain string concatenation, so no separator is inserted between
                // ProjectFolder and projectname.
                MyDatabase = new MyDb(FormTormeNex.ProjectFolder + projectname, "Project_Data_Local.db");
                MyDatabase.OpenDB();
                fileCursor = MyDatabase.MyDB.Cursor();
            }
            catch (Exception e)
            {
                // Returning here skips the rest of the method, including the remapping of
                // RealtimeDataRecordSamples at the end. The snapshot has already been reseeded and
                // the lists cleared.
                return;
            }

            try
            {
                // MoveFirst is false on an empty database. Nothing is read then, and the sort and
                // shallower-depth pass below run over an empty list.
                if (fileCursor.MoveFirst())
                {
                    // The first record has its own try, so a bad buffer, or a datatype that
                    // indexes outside the snapshot, drops only that record and the loop below
                    // still runs.
                    try
                    {
                        currentKeyValue = fileCursor.Current;
                        // The stored value bytes are decoded by GetPPSDATAFromBuffer; the key is
                        // not used, because the record id is also carried inside the value.
                        PPSDATA ppsdata = GetPPSDATAFromBuffer(currentKeyValue.Value.Data);

                        ppsdata = GetPPSDATAFromBuffer(currentKeyValue.Value.Data);

                        DataRecordShort sdr = new DataRecordShort();

                        // Storage numbers datatypes from 1 and tags from 0, so datatype 1 becomes
                        // tag 0. Snapshot lookups below that use datatype - 1 land on the same
                        // slot as tagidx.
                        sdr.tagidx = (short)(ppsdata.datatype - 1);
                        sdr.valueoriginal = ppsdata.value;
                        sdr.recordnumber = ppsdata.recordid;
                        sdr.depthoriginal = ppsdata.depth;
                        // For the first record only, lastDepthRealtime takes the raw depth before
                        // the duplicate-depth test, so it is set even if this reading ends up
                        // hidden.
                        lastDepthRealtime = ppsdata.depth;

                        // The stored timestamp is Unix seconds in UTC and is shown in local time.
                        DateTime d = new DateTime(1970, 1, 1, 0, 0, 0, 0);

                        // The DateTime has Kind Unspecified, and ToLocalTime treats that as UTC,
                        // which is what makes the shift correct. Example: a timestamp of 3600 is
                        // one hour after the epoch in UTC and is shown one hour later still in a
                        // UTC+1 zone.
                        d = d.AddSeconds(ppsdata.timestamp);
                        d = d.ToLocalTime();
                        sdr.datetime = d;

                        // Only a byte of exactly 1 is visible; 0 and any other byte value hide the
                        // reading.
                        if (ppsdata.visible == 1)
                        {
                            sdr.visible = true;
                        }
                        else
                        {
                            sdr.visible = false;
                        }

                        //Exclude unvalid and zero depth entries
                        if (sdr.depthoriginal == 0 || sdr.depthoriginal == -999.25)
                        {
                            // -999.25 is exactly representable as a float, so this equality test
                            // does catch the null marker.
                            sdr.visible = false;
                        }

                        // The mode is kept on the record because the pass after sorting hides
                        // shallower readings taken while circulating or reaming.
                        sdr.drillingmode = ppsdata.drillingmode;
                        // Drilling mode 3 is always hidden.
                        if (sdr.drillingmode == 3)
                        {
                            sdr.visible = false;
                        }

                        if (sdr.tagidx == TAG_INDEX.TI_GR)
                        {
                            // Each gamma correction zone is chosen by walking back from the end of
                            // its list and stopping at the first zone dated at or before the
                            // reading. Both the KCI and mud-density zones must match for the full
                            // formula. Otherwise only coefficient and collar corrections are
                            // applied.
                            int mudDensityCorrectionIndex = -1;
                            int KCICorrectionIndex = -1;

                            // The walk assumes the zone list is ordered oldest first. Example:
                            // zones starting at 08:00 and 12:00 and a reading at 10:00 give index
                            // 0; a reading before 08:00 leaves -1 and falls to the simpler
                            // formula.
                            for (int i = CurrentRunInfoRealtime.MudDensityZoneList.Count - 1; i >= 0; i--)
                            {
                                if (CurrentRunInfoRealtime.MudDensityZoneList[i].datetime <= sdr.datetime)
                                {
                                    mudDensityCorrectionIndex = i;
                                    break;
                                }
                            }

                            for (int i = CurrentRunInfoRealtime.KCIZoneList.Count - 1; i >= 0; i--)
                            {
                                if (CurrentRunInfoRealtime.KCIZoneList[i].datetime <= sdr.datetime)
                                {
                                    KCICorrectionIndex = i;
                                    break;
                                }
                            }

                            if (mudDensityCorrectionIndex >= 0 && KCICorrectionIndex >= 0)
                            {
                                // Example: raw 100, KCI 10, coefficient 2, collar 1.1, mud 1.0
                                // gives (100 - 10) / 2 * 1.1 * 1.0 = 49.5.
                                sdr.value = (float)(( sdr.valueoriginal - CurrentRunInfoRealtime.KCIZoneList[KCICorrectionIndex].KCIcorrection) / CurrentRunInfoRealtime.gammacoefficient 
                                    * CurrentRunInfoRealtime.collarcorrection * CurrentRunInfoRealtime.MudDensityZoneList[mudDensityCorrectionIndex].mudcorrection);
                            }
                            else
                            {
                                // Without both zones, KCI and mud corrections are skipped.
                                // Example: raw 100, coefficient 2, collar 1.1 gives 100 / 2 * 1.1
                                // = 55.
                                sdr.value = (float)(sdr.valueoriginal/ CurrentRunInfoRealtime.gammacoefficient * CurrentRunInfoRealtime.collarcorrection);
                            }
                        }
                        else if ((sdr.tagidx == TAG_INDEX.TI_ROP) && ((CurrentProjectInfo.ROPUnit == "m(ft)/min")))
                        {
                            // When ROP is shown per minute, the stored per-hour value is divided
                            // by 60, so 120 becomes 2.
                            sdr.value = sdr.valueoriginal / 60;
                        }
                        else
                        {
                            // Every other tag, and ROP under any other unit string, keeps the
                            // stored value. The unit test is an exact, case-sensitive string
                            // match.
                            sdr.value = sdr.valueoriginal;
                        }
                        // Each sensor group has its own offset from the stored depth. Survey,
                        // temperature, gamma and resistivity channels are shifted, and all other
                        // tags keep the raw depth.
                        if ((sdr.tagidx == TAG_INDEX.TI_SURVEYHOLEINC) || (sdr.tagidx == TAG_INDEX.TI_SURVEYHOLEAZIMUTH)
                            || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXGTOTAL) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXBTOTAL) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXGX)
                            || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXGY) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXGZ) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXBX) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXBY)
                            || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXBZ) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXDIP) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXHS))
                        {
                            // Example: a stored depth of 1000 with a survey offset of 12.5 gives
                            // 987.5 for every survey channel of that record.
                            sdr.depth = (float)(sdr.depthoriginal - CurrentRunInfoRealtime.surveyoffset);
                        }
                        else if ((sdr.tagidx == TAG_INDEX.TI_TEMPERATURENOW) || (sdr.tagidx == TAG_INDEX.TI_TEMPERATUREMAX)
                            || (sdr.tagidx == TAG_INDEX.TI_TEMPERATUREMIN) || (sdr.tagidx == TAG_INDEX.TI_VIBRATION) || (sdr.tagidx == TAG_INDEX.TI_UBITEMP))
                        {
                            sdr.depth = (float)(sdr.depthoriginal - CurrentRunInfoRealtime.temperatureoffset);
                        }
                        else if (sdr.tagidx == TAG_INDEX.TI_GR)
                        {
                            sdr.depth = (float)(sdr.depthoriginal - CurrentRunInfoRealtime.gammaoffset);
                        }
                        else if ((sdr.tagidx >= TAG_INDEX.TI_LWDRESFE2) && (sdr.tagidx <= TAG_INDEX.TI_LWDEWXC2MSRACT))
                        {
                            // This range test relies on the resistivity tags being numbered
                            // contiguously in TAG_INDEX. Any tag whose index falls between these
                            // two also gets the resistivity offset.
                            sdr.depth = (float)(sdr.depthoriginal - CurrentRunInfoRealtime.resistivityoffset);
                        }
                        else
                        {
                            // ROP and weight on bit land here, so their depths stay raw. The
                            // ROP_FILTERED window below compares against these unshifted depths.
                            sdr.depth = sdr.depthoriginal;
                        }

                        //Exclude duplicated entries
                        if (sdr.depth <= RealtimeDataRecordSnapshot[ppsdata.datatype - 1].depth)
                        {
                            // Each tag is compared with its own snapshot depth, which starts at
                            // -999.25, so any first reading deeper than that passes. Example:
                            // snapshot 500.0 and a new 500.0 is hidden. A hidden reading is not
                            // dropped; it still goes through the keep test below and can be
                            // listed.
                            sdr.visible = false;
                        }
                        else
                        {
                            // Only readings that move deeper than their tag's last kept depth
                            // advance lastDepthRealtime, and it takes the raw depth, not the
                            // offset one.
                            lastDepthRealtime = ppsdata.depth;
                        }


                        // The eight surface channels are stored only when the value differs from
                        // the last kept one, or more than 60 s have passed since it. Every other
                        // tag is always kept. A steady RPM of 120 is therefore stored about once a
                        // minute.
                        if (!((sdr.tagidx == TAG_INDEX.TI_FIELDSCURRENT) || (sdr.tagidx == TAG_INDEX.TI_ROP) || (sdr.tagidx == TAG_INDEX.TI_ECD)
                            || (sdr.tagidx == TAG_INDEX.TI_HOOKLOAD) || (sdr.tagidx == TAG_INDEX.TI_SPP) || (sdr.tagidx == TAG_INDEX.TI_TORQUEBARIAPI)
                            || (sdr.tagidx == TAG_INDEX.TI_RPM) || (sdr.tagidx == TAG_INDEX.TI_WEIGHTONBIT)) || (RealtimeDataRecordSnapshot[ppsdata.datatype - 1].value != ppsdata.value) ||
                            (sdr.datetime - RealtimeDataRecordSnapshot[ppsdata.datatype - 1].datetime).TotalSeconds > 60)
                        {
                            // The snapshot is updated only for kept readings. Both the
                            // duplicate-depth test and the change test above compare against the
                            // last kept reading, not the last read one.
                            RealtimeDataRecordSnapshot[ppsdata.datatype - 1].value = sdr.value;
                            RealtimeDataRecordSnapshot[ppsdata.datatype - 1].recordnumber = sdr.recordnumber;
                            RealtimeDataRecordSnapshot[ppsdata.datatype - 1].depth = sdr.depth;
                            RealtimeDataRecordSnapshot[ppsdata.datatype - 1].datetime = sdr.datetime;
                            RealtimeDataRecordSnapshot[ppsdata.datatype - 1].drillingmode = sdr.drillingmode;

                            // Surface channels go to the depth list, and only ROP and weight on
                            // bit are added there. The other six update the snapshot but are never
                            // listed.
                            if ((sdr.tagidx == TAG_INDEX.TI_FIELDSCURRENT) || (sdr.tagidx == TAG_INDEX.TI_ROP) || (sdr.tagidx == TAG_INDEX.TI_ECD)
                            || (sdr.tagidx == TAG_INDEX.TI_HOOKLOAD) || (sdr.tagidx == TAG_INDEX.TI_SPP) || (sdr.tagidx == TAG_INDEX.TI_TORQUEBARIAPI)
                            || (sdr.tagidx == TAG_INDEX.TI_RPM) || (sdr.tagidx == TAG_INDEX.TI_WEIGHTONBIT))
                            {
                                if ((sdr.tagidx == TAG_INDEX.TI_ROP) || (sdr.tagidx == TAG_INDEX.TI_WEIGHTONBIT))
                                {
                                    // ROP and weight-on-bit points share this list in reading
                                    // order. The backward scan below therefore also meets
                                    // weight-on-bit and earlier ROP_FILTERED entries. These never
                                    // add to the sum or the count, but their depth can end the
                                    // scan.
                                    RealtimeDataRecordDepthArray.Add(sdr);
                                    if (sdr.tagidx == TAG_INDEX.TI_ROP)
                                    {
                                        DataRecordShort tempsdr = new DataRecordShort();
                                        tempsdr.tagidx = TAG_INDEX.TI_ROP_FILTERED;
                                        tempsdr.valueoriginal = sdr.valueoriginal;
                                        tempsdr.recordnumber = sdr.recordnumber;
                                        tempsdr.depthoriginal = sdr.depthoriginal;
                                        tempsdr.datetime = sdr.datetime;
                                        tempsdr.visible = sdr.visible;
                                        tempsdr.drillingmode = sdr.drillingmode;
                                        // The filtered point uses the raw depth without offsets,
                                        // and the window is measured from it. The scan starts
                                        // before the ROP record just added, whose depth is the
                                        // same.
                                        tempsdr.depth = tempsdr.depthoriginal;

                                        // ROP_FILTERED is a running mean of the current ROP and
                                        // visible ROP points within 1.0 depth unit, scanning back
                                        // until a point is 1.0 or more away or 50 values are
                                        // summed. Example: values 10, 20 and 30 within 0.5 give 60
                                        // / 3 = 20.
                                        float depthThreshold = 1.0f;
                                        // The sum starts with the current value even when the
                                        // current reading is hidden, so a hidden ROP still gets a
                                        // filtered point built from itself.
                                        float valueSum = sdr.value;
                                        int valueCounter = 1;

                                        for (int mm = RealtimeDataRecordDepthArray.Count - 2; mm >= 0; mm--)
                                        {
                                            // Every entry passed over is tested by depth before
                                            // its tag, so a single entry of any tag 1.0 or more
                                            // away ends the window.
                                            if(Math.Abs(tempsdr.depth - RealtimeDataRecordDepthArray[mm].depth) >= depthThreshold)
                                            {
                                                break;
                                            }

                                            // The limit includes the current reading. With 60
                                            // close visible points, only the current one and the
                                            // 49 nearest earlier ones are averaged.
                                            if(valueCounter >=50)
                                            {
                                                break;
                                            }

                                            if ((RealtimeDataRecordDepthArray[mm].visible) && (RealtimeDataRecordDepthArray[mm].tagidx == TAG_INDEX.TI_ROP))
                                            {
                                                valueSum += RealtimeDataRecordDepthArray[mm].value;
                                                valueCounter++;
                                            }
                                        }

                                        // valueCounter is at least 1, so this division is always
                                        // defined. With no qualifying neighbours the filtered
                                        // value equals the current ROP.
                                        tempsdr.value = valueSum / valueCounter;
                                        // The filtered point is added after its ROP record, so
                                        // later scans see it too, but its tag keeps it out of
                                        // their averages.
                                        RealtimeDataRecordDepthArray.Add(tempsdr);
                                    }
                                }
                            }
                            else
                            {
                                // All non-surface tags are listed here, hidden ones included. The
                                // visible flag, not membership, decides what is shown.
                                RealtimeDataRecordArray.Add(sdr);

                                if (sdr.tagidx == TAG_INDEX.TI_GR)
                                {
                                    DataRecordShort tempsdr = new DataRecordShort();
                                    // KCI_CORRECTED carries the raw gamma value. It is written
                                    // straight into the snapshot, bypassing the change test.
                                    tempsdr.tagidx = TAG_INDEX.TI_GR_KCI_CORRECTED;
                                    tempsdr.valueoriginal = sdr.valueoriginal;
                                    tempsdr.recordnumber = sdr.recordnumber;
                                    tempsdr.depthoriginal = sdr.depthoriginal;
                                    tempsdr.datetime = sdr.datetime;
                                    tempsdr.visible = sdr.visible;
                                    tempsdr.drillingmode = sdr.drillingmode;
                                    tempsdr.value = sdr.valueoriginal;
                                    // Unlike ROP_FILTERED, this copy takes the gamma-offset depth,
                                    // so it plots at the same depth as its corrected reading.
                                    tempsdr.depth = sdr.depth;
                                    RealtimeDataRecordSnapshot[tempsdr.tagidx].value = tempsdr.value;
                                    RealtimeDataRecordSnapshot[tempsdr.tagidx].recordnumber = tempsdr.recordnumber;
                                    RealtimeDataRecordSnapshot[tempsdr.tagidx].depth = tempsdr.depth;
                                    RealtimeDataRecordSnapshot[tempsdr.tagidx].datetime = tempsdr.datetime;
                                    RealtimeDataRecordSnapshot[tempsdr.tagidx].drillingmode = tempsdr.drillingmode;
                                    // The copy goes in right after its gamma reading. OrderBy
                                    // below is a stable sort, so the pair keep this order when
                                    // their times are equal.
                                    RealtimeDataRecordArray.Add(tempsdr);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {

                    }
                    // The per-record work here repeats the first-record block above. A change to
                    // one must be made to both, or the first record will be treated differently.
                    while (fileCursor.MoveNext())
                    {
                        // Each record has its own try, so a failure on one record skips it and the
                        // cursor walk goes on to the next.
                        try
                        {
                            // Current reads the key and value at the cursor position that MoveNext
                            // has just advanced to.
                            currentKeyValue = fileCursor.Current;
                            PPSDATA ppsdata = GetPPSDATAFromBuffer(currentKeyValue.Value.Data);

                            ppsdata = GetPPSDATAFromBuffer(currentKeyValue.Value.Data);

                            DataRecordShort sdr = new DataRecordShort();

                            
                            sdr.tagidx = (short) (ppsdata.datatype - 1);
                            sdr.valueoriginal = ppsdata.value;
                            sdr.recordnumber = ppsdata.recordid;
                            // Unlike the first-record block, lastDepthRealtime is not assigned
                            // here; in this loop it changes only when a reading passes the depth
                            // check below.
                            sdr.depthoriginal = ppsdata.depth;
                         
                            
                            // The epoch value is rebuilt for every record, and AddSeconds returns
                            // a new DateTime, so nothing accumulates between iterations.
                            DateTime d = new DateTime(1970, 1, 1, 0, 0, 0, 0);

                            d = d.AddSeconds(ppsdata.timestamp);
                            d = d.ToLocalTime();
                            sdr.datetime = d;

                            // Same visible rule as the first record: only a byte of 1 counts as
                            // visible.
                            if (ppsdata.visible == 1)
                            {
                                sdr.visible = true;
                            }
                            else
                            {
                                sdr.visible = false;
                            }

                            //Exclude unvalid and zero depth entries
                            if (sdr.depthoriginal == 0 || sdr.depthoriginal == -999.25)
                            {
                                sdr.visible = false;
                            }

                            // Mode 3 is hidden here too, whatever the stored visible byte says.
                            sdr.drillingmode = ppsdata.drillingmode;
                            if (sdr.drillingmode == 3)
                            {
                                sdr.visible = false;
                            }

                            // Both zone lists are walked for every gamma record, so the time spent
                            // grows with the number of zones times the number of gamma readings.
                            if (sdr.tagidx == TAG_INDEX.TI_GR)
                            {
                                int mudDensityCorrectionIndex = -1;
                                int KCICorrectionIndex = -1;

                                for (int i = CurrentRunInfoRealtime.MudDensityZoneList.Count - 1; i >= 0; i--)
                                {
                                    if (CurrentRunInfoRealtime.MudDensityZoneList[i].datetime <= sdr.datetime)
                                    {
                                        mudDensityCorrectionIndex = i;
                                        break;
                                    }
                                }

                                for (int i = CurrentRunInfoRealtime.KCIZoneList.Count - 1; i >= 0; i--)
                                {
                                    if (CurrentRunInfoRealtime.KCIZoneList[i].datetime <= sdr.datetime)
                                    {
                                        KCICorrectionIndex = i;
                                        break;
                                    }
                                }

                                if (mudDensityCorrectionIndex >= 0 && KCICorrectionIndex >= 0)
                                {
                                    // The zone pair is chosen per reading, so readings on either
                                    // side of a zone change get different KCI or mud corrections.
                                    sdr.value = (float)((sdr.valueoriginal - CurrentRunInfoRealtime.KCIZoneList[KCICorrectionIndex].KCIcorrection) / CurrentRunInfoRealtime.gammacoefficient
                                        * CurrentRunInfoRealtime.collarcorrection * CurrentRunInfoRealtime.MudDensityZoneList[mudDensityCorrectionIndex].mudcorrection);
                                }
                                else
                                {
                                    sdr.value = (float)(sdr.valueoriginal / CurrentRunInfoRealtime.gammacoefficient * CurrentRunInfoRealtime.collarcorrection);
                                }
                            }
                            else if ((sdr.tagidx == TAG_INDEX.TI_ROP) && ((CurrentProjectInfo.ROPUnit == "m(ft)/min")))
                            {
                                // valueoriginal is a float, so this is floating-point division: 90
                                // per hour becomes 1.5 per minute.
                                sdr.value = sdr.valueoriginal / 60;
                            }
                            else
                            {
                                sdr.value = sdr.valueoriginal;
                            }
                            if ((sdr.tagidx == TAG_INDEX.TI_SURVEYHOLEINC) || (sdr.tagidx == TAG_INDEX.TI_SURVEYHOLEAZIMUTH)
                                || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXGTOTAL) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXBTOTAL) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXGX)
                                || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXGY) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXGZ) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXBX) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXBY)
                                || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXBZ) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXDIP) || (sdr.tagidx == TAG_INDEX.TI_SURVEYBOXHS))
                            {
                                sdr.depth = (float)(sdr.depthoriginal - CurrentRunInfoRealtime.surveyoffset);
                            }
                            else if ((sdr.tagidx == TAG_INDEX.TI_TEMPERATURENOW) || (sdr.tagidx == TAG_INDEX.TI_TEMPERATUREMAX)
                                || (sdr.tagidx == TAG_INDEX.TI_TEMPERATUREMIN) || (sdr.tagidx == TAG_INDEX.TI_VIBRATION) || (sdr.tagidx == TAG_INDEX.TI_UBITEMP))
                            {
                                sdr.depth = (float)(sdr.depthoriginal - CurrentRunInfoRealtime.temperatureoffset);
                            }
                            else if (sdr.tagidx == TAG_INDEX.TI_GR)
                            {
                                sdr.depth = (float)(sdr.depthoriginal - CurrentRunInfoRealtime.gammaoffset);
                            }
                            else if ((sdr.tagidx >= TAG_INDEX.TI_LWDRESFE2) && (sdr.tagidx <= TAG_INDEX.TI_LWDEWXC2MSRACT))
                            {
                                sdr.depth = (float)(sdr.depthoriginal - CurrentRunInfoRealtime.resistivityoffset);
                            }
                            else
                            {
                                // Any tag not named in the groups above keeps its raw stored
                                // depth.
                                sdr.depth = sdr.depthoriginal;
                            }

                            //Exclude duplicated entries
                            if (sdr.depth <= RealtimeDataRecordSnapshot[ppsdata.datatype - 1].depth)
                            {
                                sdr.visible = false;
                            }
                            else
                            {
                                lastDepthRealtime = ppsdata.depth;
                            }



                            // A surface channel whose value and time both match closely enough is
                            // dropped completely: it is neither listed nor written to the
                            // snapshot.
                            if (!((sdr.tagidx == TAG_INDEX.TI_FIELDSCURRENT) || (sdr.tagidx == TAG_INDEX.TI_ROP) || (sdr.tagidx == TAG_INDEX.TI_ECD)
                                || (sdr.tagidx == TAG_INDEX.TI_HOOKLOAD) || (sdr.tagidx == TAG_INDEX.TI_SPP) || (sdr.tagidx == TAG_INDEX.TI_TORQUEBARIAPI)
                                || (sdr.tagidx == TAG_INDEX.TI_RPM) || (sdr.tagidx == TAG_INDEX.TI_WEIGHTONBIT)) || (RealtimeDataRecordSnapshot[ppsdata.datatype - 1].value != ppsdata.value) ||
                                (sdr.datetime - RealtimeDataRecordSnapshot[ppsdata.datatype - 1].datetime).TotalSeconds > 60)
                            {
                               // datatype - 1 is the same slot as sdr.tagidx, so this overwrites
                               // the entry for this tag only.
                               RealtimeDataRecordSnapshot[ppsdata.datatype-1].value = sdr.value;
                               RealtimeDataRecordSnapshot[ppsdata.datatype-1].recordnumber = sdr.recordnumber;
                               RealtimeDataRecordSnapshot[ppsdata.datatype-1].depth = sdr.depth;
                               RealtimeDataRecordSnapshot[ppsdata.datatype-1].datetime = sdr.datetime;
                               RealtimeDataRecordSnapshot[ppsdata.datatype-1].drillingmode = sdr.drillingmode;

                               // Of the eight surface channels only ROP and weight on bit are
                               // listed; the rest stop here after updating the snapshot.
                               if ((sdr.tagidx == TAG_INDEX.TI_FIELDSCURRENT) || (sdr.tagidx == TAG_INDEX.TI_ROP) || (sdr.tagidx == TAG_INDEX.TI_ECD)
                                || (sdr.tagidx == TAG_INDEX.TI_HOOKLOAD) || (sdr.tagidx == TAG_INDEX.TI_SPP) || (sdr.tagidx == TAG_INDEX.TI_TORQUEBARIAPI)
                                || (sdr.tagidx == TAG_INDEX.TI_RPM) || (sdr.tagidx == TAG_INDEX.TI_WEIGHTONBIT))
                                {
                                    if ((sdr.tagidx == TAG_INDEX.TI_ROP) || (sdr.tagidx == TAG_INDEX.TI_WEIGHTONBIT))
                                    {
                                        RealtimeDataRecordDepthArray.Add(sdr);
                                        if (sdr.tagidx == TAG_INDEX.TI_ROP)
                                        {
                                            DataRecordShort tempsdr = new DataRecordShort();
                                            tempsdr.tagidx = TAG_INDEX.TI_ROP_FILTERED;
                                            tempsdr.valueoriginal = sdr.valueoriginal;
                                            tempsdr.recordnumber = sdr.recordnumber;
                                            tempsdr.depthoriginal = sdr.depthoriginal;
                                            tempsdr.datetime = sdr.datetime;
                                            tempsdr.visible = sdr.visible;
                                            tempsdr.drillingmode = sdr.drillingmode;
                                            // Raw depth is used here as in the first-record block,
                                            // which keeps the window consistent with the unshifted
                                            // ROP and weight-on-bit depths.
                                            tempsdr.depth = tempsdr.depthoriginal;

                                            float depthThreshold = 1.0f;
                                            float valueSum = sdr.value;
                                            int valueCounter = 1;

                                            // Count - 2 skips the ROP record added just above,
                                            // whose value is already in valueSum.
                                            for (int mm = RealtimeDataRecordDepthArray.Count - 2; mm >= 0; mm--)
                                            {
                                                if (Math.Abs(tempsdr.depth - RealtimeDataRecordDepthArray[mm].depth) >= depthThreshold)
                                                {
                                                    break;
                                                }

                                                if (valueCounter >= 50)
                                                {
                                                    break;
                                                }

                                                if ((RealtimeDataRecordDepthArray[mm].visible) && (RealtimeDataRecordDepthArray[mm].tagidx == TAG_INDEX.TI_ROP))
                                                {
                                                    valueSum += RealtimeDataRecordDepthArray[mm].value;
                                                    valueCounter++;
                                                }
                                            }

                                            // Example: a current ROP of 12 with visible neighbours
                                            // 10 and 14 inside the window gives 36 / 3 = 12.
                                            tempsdr.value = valueSum / valueCounter;
                                            RealtimeDataRecordDepthArray.Add(tempsdr);
                                        }
                                    }
                                }
                               else
                               {
                                    // Every non-surface reading that passed the keep test is
                                    // listed. Since the keep test always passes for these tags,
                                    // every one that decodes without error reaches this line.
                                    RealtimeDataRecordArray.Add(sdr);

                                    if (sdr.tagidx == TAG_INDEX.TI_GR)
                                    {
                                        DataRecordShort tempsdr = new DataRecordShort();
                                        tempsdr.tagidx = TAG_INDEX.TI_GR_KCI_CORRECTED;
                                        tempsdr.valueoriginal = sdr.valueoriginal;
                                        tempsdr.recordnumber = sdr.recordnumber;
                                        tempsdr.depthoriginal = sdr.depthoriginal;
                                        tempsdr.datetime = sdr.datetime;
                                        tempsdr.visible = sdr.visible;
                                        tempsdr.drillingmode = sdr.drillingmode;
                                        tempsdr.value = sdr.valueoriginal;
                                        tempsdr.depth = sdr.depth;
                                        // This writes the snapshot slot of TI_GR_KCI_CORRECTED
                                        // directly, so that slot always mirrors the latest gamma
                                        // reading's raw value.
                                        RealtimeDataRecordSnapshot[tempsdr.tagidx].value = tempsdr.value;
                                        RealtimeDataRecordSnapshot[tempsdr.tagidx].recordnumber = tempsdr.recordnumber;
                                        RealtimeDataRecordSnapshot[tempsdr.tagidx].depth = tempsdr.depth;
                                        RealtimeDataRecordSnapshot[tempsdr.tagidx].datetime = tempsdr.datetime;
                                        RealtimeDataRecordSnapshot[tempsdr.tagidx].drillingmode = tempsdr.drillingmode;
                                        RealtimeDataRecordArray.Add(tempsdr);
                                    }
                               }
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }

                // The cursor is closed before the database handle it came from.
                fileCursor.Close();

                MyDatabase.CloseDB();

                // Sorting by time must happen before the pass below, which depends on
                // chronological order.
                RealtimeDataRecordArray = RealtimeDataRecordArray.OrderBy(p => p.datetime).ToList();

                // When depth goes shallower than the last kept depth while circulating or reaming,
                // the point is hidden and lastdepth is held. In other modes the lower depth
                // becomes the new reference.
                float lastdepth = 0;
                // The pass compares depthoriginal, so run offsets play no part. Example: depths
                // 100, 101, 100.5 while circulating hides 100.5 and keeps 101 as the reference; a
                // later 100.8 while drilling becomes the new reference. Hidden entries are not
                // skipped and still move the reference.
                for (int i = 0; i < RealtimeDataRecordArray.Count; i++)
                {
                    if (RealtimeDataRecordArray[i].depthoriginal < lastdepth)
                    {
                        if (RealtimeDataRecordArray[i].drillingmode == DRILLINGMODE.DM_CIRCLING || RealtimeDataRecordArray[i].drillingmode == DRILLINGMODE.DM_REAMING)
                        {
                            // Only the flag changes; the reading stays in the list at its sorted
                            // position.
                            RealtimeDataRecordArray[i].visible = false;
                        }
                        else
                        {
                            lastdepth = RealtimeDataRecordArray[i].depthoriginal;
                        }
                    }
                    else
                    {
                        lastdepth = RealtimeDataRecordArray[i].depthoriginal;
                    }

                }
                

            }
            catch (Exception e)
            {
                // On failure, whatever was collected so far is kept, and it is neither sorted nor
                // filtered.
                fileCursor.Close();
                // If either Close throws in this handler, that exception leaves the method, and
                // the samples below are not remapped.
                MyDatabase.CloseDB();
            }

            // Each sample entry is replaced by the snapshot object for its tag, so the samples
            // share references with the snapshot.
            for (int i = 0; i < RealtimeDataRecordSamples.Count; i++)
            {
                // Each sample's tagidx must be a valid snapshot index. After this, each sample
                // shows the last kept reading of its tag, not the last one read.
                RealtimeDataRecordSamples[i] = RealtimeDataRecordSnapshot[RealtimeDataRecordSamples[i].tagidx];
            }
        }

        /// <summary>
        /// Loads every survey record into SurveyDataRecordArray. Each depth is shifted by
        /// surveyoffset unless it is the -999.25 null marker. Every record is loaded hidden,
        /// whatever its valid flag. Any error keeps the partial list.
        /// </summary>
        private void ReqProjectDataFromSurveyDB(string projectname, DataFilter df)
        {

            // The flag is set even if the database cannot be opened.
            isProcessRunning = true;

            // Only the survey list is cleared; the realtime lists and snapshot are left alone.
            SurveyDataRecordArray.Clear();

            if (df.CheckStartDepth)
            {
                depth1 = df.StartDepth;
            }
            else
            {
                depth1 = 0;
            }

            MyDb MyDatabase;
            BTreeCursor fileCursor;
            KeyValuePair<DatabaseEntry, DatabaseEntry> currentKeyValue;

            // A single try covers opening, reading and closing, so any failure jumps straight to
            // the RowCount update at the end.
            try
            {
                MyDatabase = new MyDb(FormTormeNex.ProjectFolder + projectname, "Project_SurveyData_Local.db");
                MyDatabase.OpenDB();
                fileCursor = MyDatabase.MyDB.Cursor();

                // On an empty database the list stays empty and the grid is set to zero rows.
                if (fileCursor.MoveFirst())
                {
                    currentKeyValue = fileCursor.Current;
                    PPSSURVEYDATA ppsdata = GetPPSSURVEYDATAFromBuffer(currentKeyValue.Value.Data);

                    ppsdata = GetPPSSURVEYDATAFromBuffer(currentKeyValue.Value.Data);
                    SurveyDataRecord sdr = new SurveyDataRecord();

                    // The record id becomes the row identity used when a survey is saved back with
                    // SaveRecordToSurveyDB.
                    sdr.recordnumber = ppsdata.recordid;
                    
                    DateTime d = new DateTime(1970, 1, 1, 0, 0, 0, 0);

                    // Same conversion as the realtime loader: epoch seconds as UTC, shown in local
                    // time.
                    d = d.AddSeconds(ppsdata.timestamp);
                    d = d.ToLocalTime();
                    sdr.datetime = d;
                    sdr.depthoriginal = ppsdata.depth;
                    // Keeps the null marker intact instead of offsetting it.
                    if (sdr.depthoriginal != -999.25)
                    {
                        // surveyoffset is cast to float first, so the subtraction is done in
                        // float. Example: 1500 - 10 gives 1490.
                        sdr.depth = sdr.depthoriginal - (float)CurrentRunInfoRealtime.surveyoffset; 
                    }
                    else
                    {
                        sdr.depth = -999.25f;
                    }
                  
                    // Any nonzero valid byte counts as valid. Both branches hide the row, so
                    // visibility has to be set later by other code.
                    if (ppsdata.valid == 0)
                    {
                        sdr.valid = false;
                        sdr.visible = false;

                    }
                    else
                    {
                        sdr.valid = true;
                        sdr.visible = false;
                    }
                        
                    // Eleven channels are copied. The stored tvdepth and valueTF are not carried
                    // into the in-memory record.
                    sdr.drillingmode = ppsdata.drillingmode;
                    sdr.valueAZ = ppsdata.valueAZ;
                    sdr.valueINC = ppsdata.valueINC;
                    sdr.valueDIP = ppsdata.valueDIP;
                    sdr.valueGT = ppsdata.valueGT;
                    sdr.valueBT = ppsdata.valueBT;
                    sdr.valueGX = ppsdata.valueGX;
                    sdr.valueGY = ppsdata.valueGY;
                    sdr.valueGZ = ppsdata.valueGZ;
                    sdr.valueBX = ppsdata.valueBX;
                    sdr.valueBY = ppsdata.valueBY;
                    sdr.valueBZ = ppsdata.valueBZ;
                    

                    // Records are added in key order, which is record-id order because of the
                    // zero-padded keys.
                    SurveyDataRecordArray.Add(sdr);


                    // There is no per-record try in this loop, so one record that fails to decode
                    // ends the load; later records are not read.
                    while (fileCursor.MoveNext())
                    {
                        currentKeyValue = fileCursor.Current;
                        ppsdata = GetPPSSURVEYDATAFromBuffer(currentKeyValue.Value.Data);

                        ppsdata = GetPPSSURVEYDATAFromBuffer(currentKeyValue.Value.Data);

                        // A new object per record keeps the list entries distinct; sdr2 is a
                        // separate variable only because sdr is still in scope.
                        SurveyDataRecord sdr2 = new SurveyDataRecord();

                        
                        sdr2.recordnumber = ppsdata.recordid;
                        
                        d = new DateTime(1970, 1, 1, 0, 0, 0, 0);

                        d = d.AddSeconds(ppsdata.timestamp);
                        d = d.ToLocalTime();
                        sdr2.datetime = d;
                        sdr2.depthoriginal = ppsdata.depth;
                        // The null marker is kept as -999.25 instead of being shifted by the
                        // offset, same as the first record.
                        if (sdr2.depthoriginal != -999.25)
                        {
                            sdr2.depth = sdr2.depthoriginal - (float) CurrentRunInfoRealtime.surveyoffset;   
                        }
                        else
                        {
                            sdr2.depth = -999.25f;
                        }
                        // As with the first record, valid follows the stored byte and visible is
                        // always false.
                        if (ppsdata.valid == 0)
                        {
                            sdr2.valid = false;
                            sdr2.visible = false;
                        }
                        else
                        {
                            sdr2.valid = true;
                            sdr2.visible = false;
                        }
                            
                        // The channel values are copied unchanged, and no correction or unit
                        // conversion is applied to survey readings.
                        sdr2.drillingmode = ppsdata.drillingmode;
                        sdr2.valueAZ = ppsdata.valueAZ;
                        sdr2.valueINC = ppsdata.valueINC;
                        sdr2.valueDIP = ppsdata.valueDIP;
                        sdr2.valueGT = ppsdata.valueGT;
                        sdr2.valueBT = ppsdata.valueBT;
                        sdr2.valueGX = ppsdata.valueGX;
                        sdr2.valueGY = ppsdata.valueGY;
                        sdr2.valueGZ = ppsdata.valueGZ;
                        sdr2.valueBX = ppsdata.valueBX;
                        sdr2.valueBY = ppsdata.valueBY;
                        sdr2.valueBZ = ppsdata.valueBZ;
                        

                        // The grid reads from this list through its row count, so nothing is
                        // displayed until RowCount is set below.
                        SurveyDataRecordArray.Add(sdr2);
                    }
                }

                fileCursor.Close();

                MyDatabase.CloseDB();

            }
            catch (Exception e)
            {

            }

            // The grid runs in virtual mode, so setting RowCount is what refreshes it.
            this.dataGridViewSurveyData.RowCount = SurveyDataRecordArray.Count;
        }
        /// <summary>
        /// Parses a "V;" response made of ';'-separated tuples, each with 9 '|' fields. Only
        /// records whose id is above the last stored id are written. Returns the number written.
        /// Malformed tuples are skipped.
        /// </summary>
        private int SaveBytesToDB(string responsedata, string projectname)
        {
            // savedcount is declared outside the try so the catch can still return the number
            // saved before the failure.
            int savedcount = 0;
            // Any response without the "V;" prefix returns 0 without opening the database.
            if (!(responsedata.StartsWith("V;")))
            {
                return savedcount;
            }

            try
            {
                int savednumber = 0;
                // The database is opened before any tuple is parsed, so a response whose tuples
                // are all rejected still opens and closes it.
                MyDb MyDatabase = new MyDb(FormTormeNex.ProjectFolder + projectname,"Project_Data_Local.db");
                MyDatabase.OpenDB();

                PPSDATA ppsdata;
                String[] datatupleArray;
                String[] datainArray;
                int i;

                DatabaseEntry key;
                DatabaseEntry data;

                // New ids must exceed this, so resent or older records are never overwritten.
                int lastrecordnumber = GetLastDBRecord(projectname).recordid;

                // Example: "V;1|...;2|..." splits into "V" and two tuples. Element 0 is the
                // prefix, which is why the loop starts at 1. A trailing ';' leaves an empty
                // element that fails the 9-field test and is skipped.
                datatupleArray = responsedata.Split(';');

                for (i = 1; i < datatupleArray.Length; i += 1)
                {
                    datainArray = datatupleArray[i].Split('|');

                    // Exactly 9 fields are needed; a tuple with more or fewer is skipped silently
                    // and not counted.
                    if (datainArray.Length == 9)
                    {

                        try
                        {
                            ppsdata = new PPSDATA();
                            // int.Parse throws on a non-numeric id. The catch below then skips
                            // only this tuple.
                            ppsdata.recordid = int.Parse(datainArray[0]);
                            ppsdata.datatype = int.Parse(datainArray[1]);
                            // The timestamp is stored as received, as Unix seconds, and is
                            // converted to local time only when loaded.
                            ppsdata.timestamp = uint.Parse(datainArray[2]);
                            // With the depth port enabled, the current port depth replaces the
                            // transmitted depth for every record in the batch.
                            if (depthPortEnabled)
                            {
                                // Every record in the batch gets the same port depth, the value of
                                // m_dDepth at the moment of parsing.
                                ppsdata.depth = m_dDepth;
                            }
                            else
                            {
                                // float.Parse uses the current culture, so the decimal separator
                                // it accepts depends on the machine's regional settings.
                                ppsdata.depth = float.Parse(datainArray[3]);
                            }
                            ppsdata.value = float.Parse(datainArray[4]);
                            // These four fields are parsed as bytes, so a value above 255 or below
                            // 0 throws and the tuple is skipped.
                            ppsdata.valid = byte.Parse(datainArray[5]);
                            ppsdata.visible = byte.Parse(datainArray[6]);
                            ppsdata.drillingmode = byte.Parse(datainArray[7]);
                            ppsdata.status = byte.Parse(datainArray[8]);

                            // lastrecordnumber is read once before the loop, so two tuples with
                            // the same new id in one batch both pass and are put under the same
                            // key.
                            if (ppsdata.recordid > lastrecordnumber)
                            {
                                key = new DatabaseEntry();
                                // The key is an 8-digit zero-padded id, so the byte order of the
                                // BTree matches numeric order, for example 42 becomes "00000042".
                                key.Data = Encoding.ASCII.GetBytes(String.Format("{0:00000000}", ppsdata.recordid));
                                data = new DatabaseEntry();
                                // GetBufferFromPPSDATA is the counterpart of the
                                // GetPPSDATAFromBuffer call the loader uses, so the two must keep
                                // the same layout.
                                data.Data = GetBufferFromPPSDATA(ppsdata);
                                MyDatabase.MyDB.Put(key, data);
                                // Only records actually put are counted; skipped and older tuples
                                // are not.
                                savedcount++;
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }

                }
         
              

                // The status label is only updated when called off the UI thread. The count shown
                // is the number of tuples received, not the number saved.
                if (this.statusStripMain.InvokeRequired)
                {
                    // BeginInvoke queues the update without waiting. The lambda captures i, which
                    // after the loop equals the number of ';'-separated elements, so "V;a;b" shows
                    // "2 records received".
                    this.statusStripMain.BeginInvoke(new Action(() =>
                    {
                        if (i > 1)
                        {
                            this.toolStripStatusLabelReceived.Text = (i - 1).ToString() + " records received";
                        }
                        else
                        {
                            this.toolStripStatusLabelReceived.Text = "No record received";
                        }
                    }));
                }


              

                // The handle is closed only after all tuples are written, so the whole batch goes
                // through one open.
                MyDatabase.CloseDB();

                // savednumber just carries the count out.
                savednumber = savedcount;

                return savednumber;

            }
            catch (Exception e)
            {
                // Any failure outside a single tuple, such as opening the file or reading the last
                // record, returns the count saved so far.
                return savedcount;
            }
        }

        /// <summary>
        /// Writes one reading to the depth database under its record id, replacing any existing
        /// entry. Visibility is written into both valid and visible. Returns false on any error.
        /// </summary>
        private bool SaveRecordToDepthDB(DataRecordShort sdr, string projectname)
        {
            try
            {
                // Each call opens and closes the depth database for a single record.
                MyDb MyDatabase = new MyDb(FormTormeNex.ProjectFolder + projectname, "Project_Depth_Data_Local.db");
                MyDatabase.OpenDB();
                DatabaseEntry key;
                DatabaseEntry data;


                PPSDATA ppsdata = new PPSDATA();

                uint UnixUTCTimestamp;
                DateTime cd = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                // Converts local time back to Unix UTC seconds, the reverse of the loaders.
                UnixUTCTimestamp = (uint)(sdr.datetime.ToUniversalTime() - cd).TotalSeconds;
                // The record id is the key, so saving a reading whose id is already stored
                // replaces that entry.
                ppsdata.recordid = sdr.recordnumber;
                // The stored datatype is one-based, and tagidx is zero-based.
                ppsdata.datatype = (short)(sdr.tagidx + 1);
                ppsdata.timestamp = UnixUTCTimestamp;
                // The raw depth is stored, not the offset one, so the loader applies the offsets
                // exactly once when the record is read back.
                ppsdata.depth = (float)(sdr.depthoriginal);
                // The raw value is stored, so the gamma correction and the ROP per-minute division
                // are not baked into the database.
                ppsdata.value = sdr.valueoriginal;
                // The single visible flag sets both bytes, so a record's valid byte is lost and
                // comes back equal to its visibility.
                if (sdr.visible)
                {
                    ppsdata.valid = 0x01;
                    ppsdata.visible = 0x01;
                }
                else
                {
                    ppsdata.valid = 0x00;
                    ppsdata.visible = 0x00;
                }
                ppsdata.drillingmode = sdr.drillingmode;
                // Status is always written as 0, whatever the record held before.
                ppsdata.status = 0x00;
            

                key = new DatabaseEntry();
                // Same zero-padded eight-digit key as the batch saver, so this entry sorts with
                // the others by id.
                key.Data = Encoding.ASCII.GetBytes(String.Format("{0:00000000}", ppsdata.recordid));
                data = new DatabaseEntry();
                data.Data = GetBufferFromPPSDATA(ppsdata);
                MyDatabase.MyDB.Put(key, data);
                
                // The handle is closed only on success; any exception on the way returns false
                // instead.
                MyDatabase.CloseDB();
                return true;

            }
            catch(Exception e)
            {
                return false;
            }
        }
        /// <summary>
        /// Same as SaveRecordToDepthDB, but it writes to the main data database. It overwrites the
        /// record that has the same id.
        /// </summary>
        private bool SaveRecordToDB(DataRecordShort sdr,string projectname)
        {
            try
            {
                // This is the main realtime file read by ReqProjectDataFromDB, so the change shows
                // on the next reload.
                MyDb MyDatabase = new MyDb(FormTormeNex.ProjectFolder + projectname, "Project_Data_Local.db");
                MyDatabase.OpenDB();
                DatabaseEntry key;
                DatabaseEntry data;


                PPSDATA ppsdata = new PPSDATA();

                uint UnixUTCTimestamp;
                DateTime cd = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                // Casting the difference in seconds to uint drops any fraction, so a time of 10.9
                // s after the epoch is stored as 10.
                UnixUTCTimestamp = (uint)(sdr.datetime.ToUniversalTime() - cd).TotalSeconds;
                ppsdata.recordid = sdr.recordnumber;
                ppsdata.datatype = (short)(sdr.tagidx + 1);
                ppsdata.timestamp = UnixUTCTimestamp;
                // Raw depth and raw value go back to storage, as in the depth-database saver.
                ppsdata.depth = (float)(sdr.depthoriginal);
                ppsdata.value = sdr.valueoriginal;
                // As in the depth saver, valid and visible both take the record's visible flag.
                if (sdr.visible)
                {
                    ppsdata.valid = 0x01;
                    ppsdata.visible = 0x01;
                }
                else
                {
                    ppsdata.valid = 0x00;
                    ppsdata.visible = 0x00;
                }
                ppsdata.drillingmode = sdr.drillingmode;
                ppsdata.status = 0x00;


                key = new DatabaseEntry();
                key.Data = Encoding.ASCII.GetBytes(String.Format("{0:00000000}", ppsdata.recordid));
                data = new DatabaseEntry();
                data.Data = GetBufferFromPPSDATA(ppsdata);
                // Put replaces the stored record with the same key, so a changed visibility is
                // kept across loads.
                MyDatabase.MyDB.Put(key, data);
                
                MyDatabase.CloseDB();
                return true;

            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one survey record under its id, replacing any existing one. Only valid is stored
        /// from the record, and visible is left at its default.
        /// </summary>
        private bool SaveRecordToSurveyDB(SurveyDataRecord sdr, string projectname)
        {
            try
            {
                // Writes go to the same survey file that ReqProjectDataFromSurveyDB reads.
                MyDb MyDatabase= new MyDb(FormTormeNex.ProjectFolder + projectname, "Project_SurveyData_Local.db");
                MyDatabase.OpenDB();
                DatabaseEntry key;
                DatabaseEntry data;


                PPSSURVEYDATA ppsdata = new PPSSURVEYDATA();

                uint UnixUTCTimestamp;
                DateTime cd = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                // Same local-to-UTC conversion as the other savers, truncated to whole seconds.
                UnixUTCTimestamp = (uint)(sdr.datetime.ToUniversalTime() - cd).TotalSeconds;
                ppsdata.recordid = sdr.recordnumber;
                ppsdata.timestamp = UnixUTCTimestamp;
                // The raw depth is stored, so the survey offset is applied again on the next load
                // rather than twice.
                ppsdata.depth = (float) (sdr.depthoriginal);
                // Only the valid flag goes back to storage. This is how a survey received as
                // invalid can later be stored as valid.
                if (sdr.valid)
                {
                    ppsdata.valid = 0x01;
                }
                else
                {
                    ppsdata.valid = 0x00;
                }
                ppsdata.drillingmode = sdr.drillingmode;
                ppsdata.valueAZ = sdr.valueAZ;
                ppsdata.valueINC = sdr.valueINC;
                ppsdata.valueDIP = sdr.valueDIP;
                ppsdata.valueGT = sdr.valueGT;
                ppsdata.valueBT = sdr.valueBT;
                ppsdata.valueGX = sdr.valueGX;
                ppsdata.valueGY = sdr.valueGY;
                ppsdata.valueGZ = sdr.valueGZ;
                ppsdata.valueBX = sdr.valueBX;
                ppsdata.valueBY = sdr.valueBY;
                // tvdepth and valueTF are not set here, so the record written back keeps their
                // defaults instead of the received values.
                ppsdata.valueBZ = sdr.valueBZ;
                // Status is reset to 0 on every save.
                ppsdata.status = 0x00;
               
                key = new DatabaseEntry();
                key.Data = Encoding.ASCII.GetBytes(String.Format("{0:00000000}", ppsdata.recordid));
                data = new DatabaseEntry();
                data.Data = GetBufferFromPPSSURVEYDATA(ppsdata);
                // Put replaces the record stored under the same id.
                MyDatabase.MyDB.Put(key, data);
                
                MyDatabase.CloseDB();
                return true;

            }
            catch(Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Parses an "S;" response of 20-field survey tuples and saves those with new ids. Field 16
        /// is ignored, and valid is forced to 0, so received surveys load as invalid until they are
        /// changed.
        /// </summary>
        private int SaveBytesToSurveyDB(string responsedata,string  projectname)
        {
            // savednumber is declared outside the try so the catch can return how many records
            // were stored before the failure.
            int savednumber = 0;
            // A response without the "S;" prefix returns 0 without opening the survey database.
            if (!(responsedata.StartsWith("S;")))
            {
                return savednumber;
            }
            try
            {
                // The survey database is opened once for the whole batch.
                MyDb MyDatabase= new MyDb(FormTormeNex.ProjectFolder + projectname,"Project_SurveyData_Local.db");
                MyDatabase.OpenDB();

                int i;

                DatabaseEntry key;
                DatabaseEntry data;

                // As in the realtime saver, the last id is read once, so only ids above what was
                // stored before this batch are written.
                int lastrecordnumber = GetLastDBSurveyRecord(projectname).recordid;

                String[] datatupleArray;
                String[] datainArray;

                // Element 0 is the "S" prefix, and each later element is one tuple whose 20 fields
                // are separated by '|'.
                datatupleArray = responsedata.Split(';');
                for (i = 1; i < datatupleArray.Length; i += 1)
                {
                    datainArray = datatupleArray[i].Split('|');

                    // Tuples must have exactly 20 fields, numbered 0 to 19, or they are skipped
                    // and not counted.
                    if (datainArray.Length == 20)
                    {

                        try
                        {
                            PPSSURVEYDATA ppsdata;
                            ppsdata = new PPSSURVEYDATA();
                            ppsdata.recordid = int.Parse(datainArray[0]);
                            ppsdata.timestamp = uint.Parse(datainArray[1]);
                            if (depthPortEnabled)
                            {
                                // The port depth is cast to float here, and it replaces the
                                // transmitted depth for every tuple in the batch.
                                ppsdata.depth = (float)m_dDepth;
                            }
                            else
                            {
                                ppsdata.depth = float.Parse(datainArray[2]);
                            }
                            
                            // tvdepth and valueTF are stored from the tuple, but the survey loader
                            // does not copy them into the in-memory records.
                            ppsdata.tvdepth = float.Parse(datainArray[3]);
                            ppsdata.valueAZ = float.Parse(datainArray[4]);
                            ppsdata.valueINC = float.Parse(datainArray[5]);
                            ppsdata.valueTF = float.Parse(datainArray[6]);
                            ppsdata.valueDIP = float.Parse(datainArray[7]);
                            ppsdata.valueGT = float.Parse(datainArray[8]);
                            ppsdata.valueBT = float.Parse(datainArray[9]);
                            ppsdata.valueGX = float.Parse(datainArray[10]);
                            ppsdata.valueGY = float.Parse(datainArray[11]);
                            ppsdata.valueGZ = float.Parse(datainArray[12]);
                            ppsdata.valueBX = float.Parse(datainArray[13]);
                            ppsdata.valueBY = float.Parse(datainArray[14]);
                            ppsdata.valueBZ = float.Parse(datainArray[15]);
                            // This is always stored as invalid, whatever was sent.
                            ppsdata.valid = 0;
                            // These three fields are parsed as bytes, so a value outside 0 to 255
                            // throws and skips the tuple.
                            ppsdata.visible = byte.Parse(datainArray[17]);
                            ppsdata.drillingmode = byte.Parse(datainArray[18]);
                            ppsdata.status = byte.Parse(datainArray[19]);

                        
                            // Tuples with an id at or below the last stored one are parsed but not
                            // written, so resending a batch adds nothing.
                            if (ppsdata.recordid > lastrecordnumber)
                            {
                               
                                key = new DatabaseEntry();
                               
                                // Same eight-digit zero-padded key as the other savers, so the
                                // BTree keeps surveys in id order.
                                key.Data = Encoding.ASCII.GetBytes(String.Format("{0:00000000}", ppsdata.recordid));
                               
                                data = new DatabaseEntry();
                               
                                data.Data = GetBufferFromPPSSURVEYDATA(ppsdata);
                               
                                MyDatabase.MyDB.Put(key, data);

                                // The count covers only records put, not tuples parsed.
                                savednumber++;
                            }
                          
                        }

                        catch (Exception e)
                        {
                        }
                    }
                }

                // The handle is closed after the whole batch is written.
                MyDatabase.CloseDB();

                return savednumber;
            }
            catch (Exception e)
            {
                // A failure to open the file or to read the last survey record lands here and
                // returns the count so far.
                return savednumber;
            }
        }
    }
}
