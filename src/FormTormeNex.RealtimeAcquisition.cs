/*
 * Reads new sensor records from two Berkeley DB B-tree files of a project and turns each raw
 * PPSDATA into a DataRecordShort with a corrected value and depth. The two readers append to
 * RealtimeDataRecordArray and RealtimeDataRecordDepthArray and update the per-tag
 * RealtimeDataRecordSnapshot. They also move the high-water marks lastDepthRealtime,
 * lastDepthRealtimeDepth and LastDepthRecordID, which carry over between calls. DrawRealtimePlot
 * reads only what the readers have already appended, filters it to a time window for the visible
 * tracks, and passes the result to PrepareRealtimePlot before repainting the plot panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BerkeleyDB;
using TestShared;

namespace TORMENEX
{
	public partial class FormTormeNex : Form
	{
		/// <summary>
		/// Reads every record whose id is StartRecordID or higher from Project_Data_Local.db. Tags
		/// 43 and 50 go to RealtimeDataRecordDepthArray, other tags in the duplicate-filtered group
		/// update only the snapshot, and all remaining tags go to RealtimeDataRecordArray.
		/// </summary>
		private void ReqUpdateDataFromDB(string projectname, int StartRecordID)
		{
			//This finds all data after the StartRecordID
			//we update the global depth as well
			//we update global RealtimeDataRecordArray, RealtimeDataRecordArrayForPlot, and RealtimeDataRecordDepthArray
			List<DataRecordShort> newdatarecorddepthrecordarray = new List<DataRecordShort>();
			List<DataRecordShort> newdatarecordrecordarray = new List<DataRecordShort>();
			// Any exception is caught and dropped, so the method returns with whatever it appended
			// before the failure.
			try
			{
				MyDb currentrundb = new MyDb(ProjectFolder + projectname, "Project_Data_Local.db");
				currentrundb.OpenDB();
				BTreeCursor cursor = currentrundb.MyDB.Cursor();	//Start new cursor and move to StartRecordID
				DatabaseEntry key = new DatabaseEntry();
				// Keys are 8-digit zero-padded ASCII ids, so byte order matches numeric order; for
				// example, 42 becomes "00000042" and sorts before "00000100".
				key.Data = Encoding.ASCII.GetBytes(StartRecordID.ToString("D8"));
				// With exact set to false, the cursor lands on the smallest key at or above the
				// given one, so a missing StartRecordID still starts at the next stored record; if
				// no such key exists, nothing is read.
				if (cursor.Move(key, false) == true)
				{
					KeyValuePair<DatabaseEntry, DatabaseEntry> current;
					while (true)
					{
						current = cursor.Current;
						PPSDATA ppsdata = GetPPSDATAFromBuffer(current.Value.Data);
						// The id test is inclusive, so the record at StartRecordID itself is taken
						// again if it is present.
						if (ppsdata.recordid >= StartRecordID)
						{
							ppsdata = GetPPSDATAFromBuffer(current.Value.Data);
							DataRecordShort DRS = new DataRecordShort();
							DRS.tagidx = (short)(ppsdata.datatype - 1);	//Starting from 0
							DRS.valueoriginal = ppsdata.value;
							DRS.recordnumber = ppsdata.recordid;
							DRS.depthoriginal = ppsdata.depth;
							//this change is to avoid the bit0 of second is random
							DateTime tempdt = new DateTime(1970, 1, 1, 0, 0, 0, 0);
							// The timestamp is seconds since the Unix epoch; ToLocalTime treats
							// this unspecified-kind value as UTC.
							tempdt = tempdt.AddSeconds(ppsdata.timestamp);
							DRS.datetime = tempdt.ToLocalTime();
							if (ppsdata.visible == 1)	//ppsdata.visible is C/C++ bool
							{
								DRS.visible = true;
							}
							else
							{
								DRS.visible = false;
							}

							// This is a global check across all tags: a sample shallower than the
							// deepest raw depth seen so far is hidden, and otherwise it raises
							// that high-water mark.
							if (ppsdata.depth < this.lastDepthRealtime)	//Ignore sensor data whose depth < lastDepth so the data is ignored
							{
								DRS.visible = false;
							}
							else
							{
								this.lastDepthRealtime = ppsdata.depth;
							}

							DRS.drillingmode = ppsdata.drillingmode;

							if (DRS.drillingmode == 3)	//Stop Depth don't plot
							{
								DRS.visible = false;
							}

							// Gamma is corrected with the latest mud-density and KCI zones at or
							// before the sample time; for example, raw 120, KCI 20, coefficient 2,
							// collar 1.1 and mud 1.05 give (120-20)/2*1.1*1.05 = 57.75.
							if (DRS.tagidx == 20)	//Get GAMMA value
							{
								int mudindex = -1;
								// The search scans from the end of the list and takes the last
								// zone whose time is at or before the sample time. If no zone
								// qualifies, the index stays -1.
								for (int i = CurrentRunInfoRealtime.MudDensityZoneList.Count - 1; i >= 0; i--)
								{
									if (CurrentRunInfoRealtime.MudDensityZoneList[i].datetime <= DRS.datetime)
									{
										mudindex = i;
										break;
									}
								}

								int kciindex = -1;
								for (int i = CurrentRunInfoRealtime.KCIZoneList.Count - 1; i >= 0; i--)
								{
									if (CurrentRunInfoRealtime.KCIZoneList[i].datetime <= DRS.datetime)
									{
										kciindex = i;
										break;
									}
								}

								if (mudindex >= 0 && kciindex >= 0)
								{
									DRS.value = (float)((DRS.valueoriginal - CurrentRunInfoRealtime.KCIZoneList[kciindex].KCIcorrection)
										/ CurrentRunInfoRealtime.gammacoefficient * CurrentRunInfoRealtime.collarcorrection
										* CurrentRunInfoRealtime.MudDensityZoneList[mudindex].mudcorrection);
								}
								else
								{
									// Without both zones, only the coefficient and collar factor
									// apply, so raw 120 gives 120/2*1.1 = 66.
									DRS.value = (float)(DRS.valueoriginal / CurrentRunInfoRealtime.gammacoefficient * CurrentRunInfoRealtime.collarcorrection);
								}
							}
							else if (DRS.tagidx == 43  && this.CurrentProjectInfo.ROPUnit == "m(ft)/min")
							{
								// In this unit the stored rate is divided by 60, so 30 becomes
								// 0.5.
								DRS.value = DRS.valueoriginal / 60;
							}
							else
							{
								DRS.value = DRS.valueoriginal;
							}

							// Each tag group subtracts its own sensor offset from the raw depth;
							// for example, raw depth 1000 with a gamma offset of 12.5 gives 987.5
							// for tag 20.
							if (DRS.tagidx == 0 || DRS.tagidx == 1 || DRS.tagidx == 8 || DRS.tagidx == 9 ||
								DRS.tagidx == 10 || DRS.tagidx == 12 || DRS.tagidx == 13 || DRS.tagidx == 14 ||
								DRS.tagidx == 7 || DRS.tagidx == 21 || DRS.tagidx == 22 || DRS.tagidx == 23)
							{
								DRS.depth = (float)(DRS.depthoriginal - CurrentRunInfoRealtime.surveyoffset);
							}
							else if (DRS.tagidx == 16 || DRS.tagidx == 17 || DRS.tagidx == 18 || DRS.tagidx == 19 ||
									 DRS.tagidx == 51)
							{
								DRS.depth = (float)(DRS.depthoriginal - CurrentRunInfoRealtime.temperatureoffset);
							}
							else if (DRS.tagidx == 20)
							{
								DRS.depth = (float)(DRS.depthoriginal - CurrentRunInfoRealtime.gammaoffset);
							}
							else if (DRS.tagidx >= 26 && DRS.tagidx <= 42)
							{
								DRS.depth = (float)(DRS.depthoriginal - CurrentRunInfoRealtime.resistivityoffset);
							}
							else  //including DRS.tagidx == 43.
							{
								DRS.depth = DRS.depthoriginal;
							}


							// This makes depth strictly increasing per tag against that tag's
							// snapshot. A sample at an equal or shallower corrected depth is kept
							// but hidden. The global last depth is never lowered here.
							if (DRS.depth <= this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].depth)	//Ignore sensor data whose depth < lastDepth so the data is ignored
							{
								DRS.visible = false;
							}
							else
							{
								this.lastDepthRealtime = Math.Max(this.lastDepthRealtime, ppsdata.depth);
							}

							//skip the sample tag if it has the same value , and the time difference is with 1 minutes
							if (DRS.tagidx == 24 || DRS.tagidx == 43 ||
								DRS.tagidx == 45 || DRS.tagidx == 46 || DRS.tagidx == 47 || DRS.tagidx == 48 || DRS.tagidx == 49 || DRS.tagidx == 50)
							{
								if (this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].value == ppsdata.value)
								{
									var timespan = DRS.datetime - this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].datetime;
									if (timespan.TotalSeconds <= 60)
									{
										// The cursor is advanced here because continue skips the
										// MoveNext at the bottom of the loop.
										if (!cursor.MoveNext())
										{
											break;
										}
										else
										{
											continue;
										}
									}
								}
							}

							//update snapshot
							this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].value = DRS.value;
							this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].recordnumber = DRS.recordnumber;
							this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].depth = DRS.depth;
							this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].datetime = DRS.datetime;
							this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].drillingmode = DRS.drillingmode;

							// Whichever of tag 4 or tag 5 arrived last decides isMTF.
							if (ppsdata.datatype - 1 == 4) 
							{ isMTF = true; }
							else if (ppsdata.datatype - 1 == 5) 
							{ isMTF = false; }
							
							if (DRS.tagidx == 24 || DRS.tagidx == 43 ||
							DRS.tagidx == 45 || DRS.tagidx == 46 || DRS.tagidx == 47 || DRS.tagidx == 48 || DRS.tagidx == 49 || DRS.tagidx == 50)
							{
								// Only tags 43 and 50 from this group are stored; the other tags
								// in the group stay in the snapshot only.
								if (DRS.tagidx == 43 || DRS.tagidx == 50)
								{
									// This record is already in the array, so the backward scan
									// below starts at the one before it.
									RealtimeDataRecordDepthArray.Add(DRS);

									if (DRS.tagidx == 43)
									{
										// Tag 44 is a running depth average of tag 43, stored
										// right after the tag 43 record it belongs to.
										DataRecordShort DRSAVG = new DataRecordShort();
										DRSAVG.tagidx = 44;
										DRSAVG.valueoriginal = DRS.valueoriginal;
										DRSAVG.recordnumber = DRS.recordnumber;
										DRSAVG.depthoriginal = DRS.depthoriginal;
										DRSAVG.datetime = DRS.datetime;
										DRSAVG.visible = DRS.visible;
										DRSAVG.drillingmode = DRS.drillingmode;
										DRSAVG.depth = DRSAVG.depthoriginal;
										float thredepth = 1.0F;
										float totalvalue = DRS.value;
										int count = 1;
										// The backward scan sums visible tag 43 values within 1.0
										// depth units of this one. It stops at the first entry
										// outside that band or once 100 values are counted, and
										// entries of other tags inside the band are passed over.
										// For example, 12 at 500.0, 10 at 499.5, 14 at 499.2 and
										// then 498.8 give (12+10+14)/3 = 12.
										for (int i = RealtimeDataRecordDepthArray.Count - 2; i >= 0; i--)
										{
											if (Math.Abs(DRSAVG.depth - RealtimeDataRecordDepthArray[i].depth) < thredepth && count < 100)
											{
												if (RealtimeDataRecordDepthArray[i].visible == true && RealtimeDataRecordDepthArray[i].tagidx == 43)
												{
													totalvalue += RealtimeDataRecordDepthArray[i].value;
													count++;
												}
											}
											else
											{
												break;
											}
										}

										// count starts at 1 for the current record, so it is never
										// zero here.
										DRSAVG.value = totalvalue / count;
										//update snapshot
										this.RealtimeDataRecordSnapshot[DRSAVG.tagidx].value = DRSAVG.value;
										this.RealtimeDataRecordSnapshot[DRSAVG.tagidx].recordnumber = DRSAVG.recordnumber;
										this.RealtimeDataRecordSnapshot[DRSAVG.tagidx].depth = DRSAVG.depth;
										this.RealtimeDataRecordSnapshot[DRSAVG.tagidx].datetime = DRSAVG.datetime;
										this.RealtimeDataRecordSnapshot[DRSAVG.tagidx].drillingmode = DRSAVG.drillingmode;
										RealtimeDataRecordDepthArray.Add(DRSAVG);
									}
								}
							}
							else
							{
								RealtimeDataRecordArray.Add(DRS);
								if (DRS.tagidx == 20)
								{
									// Tag 52 carries the uncorrected gamma reading at the same
									// corrected depth, so raw and corrected gamma can be plotted
									// side by side.
									DataRecordShort gammaraw = new DataRecordShort();
									gammaraw.tagidx = 52;
									gammaraw.valueoriginal = DRS.valueoriginal;
									gammaraw.recordnumber = DRS.recordnumber;
									gammaraw.depthoriginal = DRS.depthoriginal;
									gammaraw.datetime = DRS.datetime;
									gammaraw.visible = DRS.visible;
									gammaraw.drillingmode = DRS.drillingmode;
									gammaraw.value = DRS.valueoriginal;
									gammaraw.depth = DRS.depth;
									//update snapshot
									this.RealtimeDataRecordSnapshot[gammaraw.tagidx].value = gammaraw.value;
									this.RealtimeDataRecordSnapshot[gammaraw.tagidx].recordnumber = gammaraw.recordnumber;
									this.RealtimeDataRecordSnapshot[gammaraw.tagidx].depth = gammaraw.depth;
									this.RealtimeDataRecordSnapshot[gammaraw.tagidx].datetime = gammaraw.datetime;
									this.RealtimeDataRecordSnapshot[gammaraw.tagidx].drillingmode = gammaraw.drillingmode;
									RealtimeDataRecordArray.Add(gammaraw);
								}
							}
						}

						// After the last key, MoveNext returns false and the loop ends.
						if (!cursor.MoveNext())
						{
							break;
						}
					}
				}
				cursor.Close();
				currentrundb.CloseDB();

				//update the samples from the snapshot
				for (int i = 0; i < this.RealtimeDataRecordSamples.Count; i++)
				{
					this.RealtimeDataRecordSamples[i] = this.RealtimeDataRecordSnapshot[this.RealtimeDataRecordSamples[i].tagidx];
				}

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Reads depth-based records after LastDepthRecordID from Project_Depth_Data_Local.db into
		/// RealtimeDataRecordDepthArray. Unlike the time reader, it applies no depth offsets, no
		/// duplicate filter and no per-tag depth check.
		/// </summary>
		private void ReqUpdateDataFromDepthDB(string projectname)
		{
			//This finds all data after the Last StartRecordID
			//we update the global depth as well
			//we update global RealtimeDataRecordArray, RealtimeDataRecordArrayForPlot, and RealtimeDataRecordDepthArray
			List<DataRecordShort> newdatarecorddepthrecordarray = new List<DataRecordShort>();
			try
			{
				MyDb currentrundb = new MyDb(ProjectFolder + projectname, "Project_Depth_Data_Local.db");
				currentrundb.OpenDB();
				BTreeCursor cursor = currentrundb.MyDB.Cursor();	//Start new cursor and move to StartRecordID
				DatabaseEntry key = new DatabaseEntry();
				// The cursor starts at the last id already read; the strict greater-than test
				// below skips that record, so each id is taken once.
				key.Data = Encoding.ASCII.GetBytes(LastDepthRecordID.ToString("D8"));
				if (cursor.Move(key, false) == true)
				{
					KeyValuePair<DatabaseEntry, DatabaseEntry> current;
					while (true)
					{
						current = cursor.Current;
						PPSDATA ppsdata = GetPPSDATAFromBuffer(current.Value.Data);
						if (ppsdata.recordid > LastDepthRecordID)
						{
							ppsdata = GetPPSDATAFromBuffer(current.Value.Data);
							// The mark advances with each accepted record, so the next call
							// resumes after it.
							LastDepthRecordID = ppsdata.recordid;

							DataRecordShort DRS = new DataRecordShort();
							DRS.tagidx = (short)(ppsdata.datatype - 1);	//Starting from 0
							DRS.valueoriginal = ppsdata.value;
							DRS.recordnumber = ppsdata.recordid;
							DRS.depthoriginal = ppsdata.depth;
							DRS.depth = ppsdata.depth;
							//this change is to avoid the bit0 of second is random
							DateTime tempdt = new DateTime(1970, 1, 1, 0, 0, 0, 0);
							tempdt = tempdt.AddSeconds(ppsdata.timestamp);
							DRS.datetime = tempdt.ToLocalTime();

							if (ppsdata.visible == 1)	//ppsdata.visible is C/C++ bool
							{
								DRS.visible = true;
							}
							else
							{
								DRS.visible = false;
							}

							// This depth high-water mark is kept apart from lastDepthRealtime, so
							// the two databases do not hide each other's samples.
							if (ppsdata.depth < this.lastDepthRealtimeDepth)
							{
								DRS.visible = false;
							}
							else
							{
								this.lastDepthRealtimeDepth = ppsdata.depth;
							}

							//setting the drillingmode
							DRS.drillingmode = ppsdata.drillingmode;

							if (DRS.drillingmode == 3)	//Stop Depth don't plot
							{
								DRS.visible = false;
							}

							if (DRS.tagidx == 43 && this.CurrentProjectInfo.ROPUnit == "m(ft)/min")
							{
								DRS.value = DRS.valueoriginal / 60;
							}
							else
							{
								DRS.value = DRS.valueoriginal;
							}

							//update snapshot
							this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].value = DRS.value;
							this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].recordnumber = DRS.recordnumber;
							this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].depth = DRS.depth;
							this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].datetime = DRS.datetime;
							this.RealtimeDataRecordSnapshot[ppsdata.datatype - 1].drillingmode = DRS.drillingmode;
							// The record is appended before averaging, so the backward scan starts
							// at Count - 2 and passes over it.
							RealtimeDataRecordDepthArray.Add(DRS);	//Insert at end

							// This is the same 1.0-depth-unit, 100-value average of visible tag 43
							// values as in ReqUpdateDataFromDB.
							if (DRS.tagidx == 43)
							{
								DataRecordShort DRSAVG = new DataRecordShort();
								DRSAVG.tagidx = 44;
								DRSAVG.valueoriginal = DRS.valueoriginal;
								DRSAVG.recordnumber = DRS.recordnumber;
								DRSAVG.depthoriginal = DRS.depthoriginal;
								DRSAVG.datetime = DRS.datetime;
								DRSAVG.visible = DRS.visible;
								DRSAVG.drillingmode = DRS.drillingmode;
								DRSAVG.depth = DRSAVG.depthoriginal;
								float thredepth = 1.0F;
								float totalvalue = DRS.value;
								int count = 1;
								for (int i = RealtimeDataRecordDepthArray.Count - 2; i >= 0; i--)
								{
									if (Math.Abs(DRSAVG.depth - RealtimeDataRecordDepthArray[i].depth) < thredepth && count < 100)
									{
										if (RealtimeDataRecordDepthArray[i].visible == true && RealtimeDataRecordDepthArray[i].tagidx == 43)
										{
											totalvalue += RealtimeDataRecordDepthArray[i].value;
											count++;
										}
									}
									else
									{
										break;
									}
								}

								DRSAVG.value = totalvalue / count;
								//update snapshot
								this.RealtimeDataRecordSnapshot[DRSAVG.tagidx].value = DRSAVG.value;
								this.RealtimeDataRecordSnapshot[DRSAVG.tagidx].recordnumber = DRSAVG.recordnumber;
								this.RealtimeDataRecordSnapshot[DRSAVG.tagidx].depth = DRSAVG.depth;
								this.RealtimeDataRecordSnapshot[DRSAVG.tagidx].datetime = DRSAVG.datetime;
								this.RealtimeDataRecordSnapshot[DRSAVG.tagidx].drillingmode = DRSAVG.drillingmode;
								RealtimeDataRecordDepthArray.Add(DRSAVG);	//Insert at end
							}
						}

						if (!cursor.MoveNext())
						{
							break;
						}
					}
				}

				cursor.Close();
				currentrundb.CloseDB();
			}
			catch (Exception)
			{
			}
		}

		private void DrawRealtimePlot()
		{
			//only need to update the curveforplot, seriestagmapping, and memorystream
			PlotInfo CurrentPlotInfo = this.CurrentPlotInfo;
			int startindex = 0;
			int depthstartindex = 0;

			//genrealtimeforseriesplot

			realtimetracktagindex.Clear();
			// Collects the data index of every curve on the visible tracks; tags for which
			// GetTagIdx returns -1 are left out.
			for (int plotidx = 0; plotidx < CurrentPlotInfo.TrackInfoList.Count; plotidx++)
            {
				TrackInfo ti = CurrentPlotInfo.TrackInfoList[plotidx];
				if (ti.Visible == true)
				{
					for (int tagidx = 0; tagidx < ti.CurveTagList.Count; tagidx++)
					{
						int index = GetTagIdx(ti.CurveTagList[tagidx].DataTag);
						if (index != -1)
						{
							realtimetracktagindex.Add(index);
						}
					}
				}
			}

			List<DataRecordShort> inputdatarecordarray = new List<DataRecordShort>();
			//Find the reference time from the visible records of the plotted tags
			DateTime lasttime = new DateTime(); ;
			for (int i = RealtimeDataRecordArray.Count-1; i >=startindex; i--)
			{
				
				if (realtimetracktagindex.Contains(RealtimeDataRecordArray[i].tagidx) && 
					RealtimeDataRecordArray[i].value != -999.25 &&
					RealtimeDataRecordArray[i].visible == true)
				{
					//Only update when the data is visible.
					lasttime = RealtimeDataRecordArray[i].datetime;
				}
			}

			// Depth-array records are gathered first and time-array records after them; the
			// OrderBy at the end puts both in time order.
			for (int i = depthstartindex; i < RealtimeDataRecordDepthArray.Count; i++)
			{

				if (realtimetracktagindex.Contains(RealtimeDataRecordDepthArray[i].tagidx) && 
					RealtimeDataRecordDepthArray[i].value != -999.25 &&
					RealtimeDataRecordDepthArray[i].visible == true)
				{
					// YAxisType 0 requires a depth and 1 requires a true vertical depth that is
					// not -999.25; any other axis type skips the depth check.
					if (CurrentPlotInfo.YAxisType == 0)
					{
						if (RealtimeDataRecordDepthArray[i].depth != -999.25)
                        {
							// A record is kept when it is at most RealtimePlotMaxTimeSpan minutes
							// older than lasttime.
							if ((lasttime - RealtimeDataRecordDepthArray[i].datetime).TotalMinutes <= RealtimePlotMaxTimeSpan)
							{
								inputdatarecordarray.Add(RealtimeDataRecordDepthArray[i]);									
							}
						}
					}
					else if (CurrentPlotInfo.YAxisType == 1)
					{
						if (RealtimeDataRecordDepthArray[i].tvdepth != -999.25)
						{
							if ((lasttime - RealtimeDataRecordDepthArray[i].datetime).TotalMinutes <= RealtimePlotMaxTimeSpan)
							{
								inputdatarecordarray.Add(RealtimeDataRecordDepthArray[i]);
							}
						}
					}
					else
					{
						if ((lasttime - RealtimeDataRecordDepthArray[i].datetime).TotalMinutes <= RealtimePlotMaxTimeSpan)
						{
							inputdatarecordarray.Add(RealtimeDataRecordDepthArray[i]);
						}
					}					
				}
			}

			for (int i = startindex; i < RealtimeDataRecordArray.Count; i++)
			{
				if (realtimetracktagindex.Contains(RealtimeDataRecordArray[i].tagidx) && 
					RealtimeDataRecordArray[i].value != -999.25 &&
					RealtimeDataRecordArray[i].visible == true)
				{
					if (CurrentPlotInfo.YAxisType == 0)
					{
						if (RealtimeDataRecordArray[i].depth != -999.25)
						{
							if ((lasttime - RealtimeDataRecordArray[i].datetime).TotalMinutes <= RealtimePlotMaxTimeSpan)
							{
								inputdatarecordarray.Add(RealtimeDataRecordArray[i]);
							}
						}
					}
					else if (CurrentPlotInfo.YAxisType == 1)
					{
						if (RealtimeDataRecordArray[i].tvdepth != -999.25)
						{
							if ((lasttime - RealtimeDataRecordArray[i].datetime).TotalMinutes <= RealtimePlotMaxTimeSpan)
							{
								inputdatarecordarray.Add(RealtimeDataRecordArray[i]);
							}
						}
					}
					else
					{
						if ((lasttime - RealtimeDataRecordArray[i].datetime).TotalMinutes <= RealtimePlotMaxTimeSpan)
						{
							inputdatarecordarray.Add(RealtimeDataRecordArray[i]);
						}
					}
				}
			}

			// OrderBy is a stable sort, so records with equal times keep their depth-then-time
			// gathering order.
			RealtimeDataRecordArrayForPlot = inputdatarecordarray.Where(x => x.visible == true).OrderBy(p => p.datetime).ToList();
			//Add 30 min to avoid drawing
			if (RealtimeDataRecordArrayForPlot.Count > 10)
			{
				DateTime lasttimemod = RealtimeDataRecordArrayForPlot.Last().datetime.AddMinutes(-1 * RealtimePlotMaxTimeSpan);
				// Trimming waits until the span is at least 30 minutes over the limit; with a
				// 60-minute limit, a 95-minute span is cut to the last 60 minutes, while an
				// 80-minute span is left whole.
				if ((RealtimeDataRecordArrayForPlot.Last().datetime - RealtimeDataRecordArrayForPlot.First().datetime).TotalMinutes >= RealtimePlotMaxTimeSpan + 30)
				{
					RealtimeDataRecordArrayForPlot = RealtimeDataRecordArrayForPlot.Where(x => x.datetime >= lasttimemod).ToList();
				}

				// Only the filtered list, the plot and project settings and projectTags are
				// passed; Invalidate then makes the panel repaint with the prepared data.
				PrepareRealtimePlot(CurrentPlotInfo, CurrentProjectInfo,RealtimeDataRecordArrayForPlot, projectTags);
				this.panelUserPlotArea.Invalidate();
			}			
		}
	}
}
