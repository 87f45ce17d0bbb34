/*
 * Loads tool runs through a per-plot dialog and turns the chosen runs into new curve tags and into
 * the current plot's long and short record lists, then sets the time and depth ranges and shows
 * the data. It also manages a plot's tracks: adding and removing them within 3 to 8 per plot, and
 * keeping the visibility check boxes for tracks 4 to 8 and the group check box in step with each
 * plot's TrackInfoList. Header settings are saved per project, and the tool list is saved in the
 * application folder, both through XmlSerializer; reading either one falls back to defaults on any
 * failure. The survey grid runs in virtual mode: values are pulled per cell, a click on the valid
 * column flips and saves a record, and the same recalculate-and-redraw sequence runs after tie-in
 * values are edited. Most handlers share currentplotindex, Plots, projectTags and
 * CurrentRunInfoRealtime.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;
using System.Drawing;


namespace TORMENEX
{
	public partial class FormTormeNex: Form
	{
		/// <summary>
		/// Needs an open project (currentplotindex &gt;= 0) and one dialog slot per plot in
		/// formToolOperationVELLABEX71. When the dialog closes with OK, it rebuilds projectTags
		/// from the visible runs and refills the plot's DataRecordArray and DataRecordShortArray
		/// from the control's records. It then derives TimeMin/TimeMax and DepthMin/DepthMax and
		/// displays the short records. Any other dialog result leaves every list unchanged.
		/// </summary>
		private  void LoadToolOperationVELLABEX71()
		{
			int i;
		    
			if (currentplotindex < 0)
			{
				MessageBox.Show("Please open a project first");
				return;
			}
			
			// A closed dialog is disposed, so a new one is built for this plot. Otherwise the same
			// instance for this plot is reused each time.
			if (formToolOperationVELLABEX71[currentplotindex].IsDisposed){
				formToolOperationVELLABEX71[currentplotindex] = new FormToolOperationVELLABEX71(this);
			}

			// Setup has to run before ShowDialog. Everything read after OK comes from this
			// control: datarunlist, DataRecordArrayData, the first track's CurveTagList and
			// offsetfromfileVELLABEX71.
			formToolOperationVELLABEX71[currentplotindex].userControlLoadToolData.Setup(CurrentProjectInfo,CurrentPlotInfo,CurrentRunInfo,headerInfo);
			formToolOperationVELLABEX71[currentplotindex].StartPosition = FormStartPosition.CenterParent;
			if (formToolOperationVELLABEX71[currentplotindex].ShowDialog() ==  DialogResult.OK){
				datarequestmode = 1;
				isReportFile = false;
				// Snapshot of the tags taken before projectTags is cleared, so that a new tag with
				// the same DataTag can take back its earlier Description, MinVal and MaxVal.
				List<CurveTag> oldoptions=new List<CurveTag>();
				
                foreach (CurveTag t in projectTags)
				{
			    	CurveTag tag = t;
       			    tag.Visible = false;

   			    	oldoptions.Add(tag);
			    	
                }    
				List <DataRunRecord> tmpruns;
				
				tmpruns = new List<DataRunRecord>();
				projectTags.Clear();

				for (i = 0; i < formToolOperationVELLABEX71[currentplotindex].userControlLoadToolData.datarunlist.Count; i++)
				{
					if (formToolOperationVELLABEX71[currentplotindex].userControlLoadToolData.datarunlist[i].visible == true)
					{
						tmpruns.Add(formToolOperationVELLABEX71[currentplotindex].userControlLoadToolData.datarunlist[i]);
						// Adds one tag for each curve in the first track of the control's plot,
						// for each visible run, named DataTag + "_" + run name. For example, curve
						// "P" with run "R1" gives "P_R1". For PPSGAUGE projects the plain DataTag
						// is used, so the same name is added once for each visible run.
						for (int j = 0; j < formToolOperationVELLABEX71[currentplotindex].userControlLoadToolData.CurrentPlotInfo.TrackInfoList[0].CurveTagList.Count; j++)
                		{
                        	CurveTag ctag = formToolOperationVELLABEX71[currentplotindex].userControlLoadToolData.CurrentPlotInfo.TrackInfoList[0].CurveTagList[j];                      	
                        	CurveTag tag = new CurveTag(ctag.DataTag + "_" + formToolOperationVELLABEX71[currentplotindex].userControlLoadToolData.datarunlist[i].name);

							if(CurrentProjectInfo.ProjectType=="PPSGAUGE")
                        	{
                        		tag = new CurveTag(ctag.DataTag);
                        	}
                        	
                        	tag.Description= ctag.Description;
                        	tag.Unit=ctag.Unit;
                        	tag.MinVal=ctag.MinVal;
                        	tag.MaxVal=ctag.MaxVal;
                        	
                        	// The first old tag with a matching DataTag wins. Unit always comes
                        	// from the curve definition and is not restored.
                        	for (int k = 0; k < oldoptions.Count; k++)
                        	{
                        		if(oldoptions[k].DataTag==tag.DataTag)
                        		{
                        			tag.Description= oldoptions[k].Description; ;
                        			tag.MinVal=oldoptions[k].MinVal;
                        			tag.MaxVal=oldoptions[k].MaxVal;
                        			break;
                        		}
                        		
                        	}

							projectTags.Add(tag);
                		}
					}
				}
				
				// The combo boxes are refilled from the rebuilt projectTags before any record is
				// rebuilt.
				SetComboBoxTagCurveSettingsWithProjectTags();
				
				Plots[currentplotindex].DataRecordArray.Clear();
				Plots[currentplotindex].DataRecordShortArray.Clear();
				// Gives short records consecutive record numbers from 0 across the whole load,
				// whatever run they belong to.
				int cnt=0;

				for (i = 0; i < formToolOperationVELLABEX71[currentplotindex].userControlLoadToolData.DataRecordArrayData.Count; i++)
				{
					DataRecord tmpdata = formToolOperationVELLABEX71[currentplotindex].userControlLoadToolData.DataRecordArrayData[i];
					if (tmpdata.visible == true)
					{
						// runnames is a comma-separated list of run names. Only strings longer
						// than one character are split, and empty entries are dropped. Each name
						// that matches a visible run yields its own DataRecord. Names of hidden or
						// unknown runs are skipped.
						if (tmpdata.runnames.Length > 1)
						{
							string[] words = tmpdata.runnames.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
							for (int j = 0; j < words.Count(); j++)
							{
								if (words[j].Length > 0)
								{
									// k is the position in tmpruns, which holds visible runs only,
									// in the same order in which their tags were added to
									// projectTags.
									int k = -1;
									for (int l = 0; l < tmpruns.Count; l++)
									{
										if (words[j] == tmpruns[l].name)
										{
											k = l;
											break;
										}
									}
									if (k >= 0)
									{
										DataRecord datarecord = new DataRecord();
										datarecord.datetime = tmpdata.datetime;
										datarecord.depth = tmpdata.depth;
										datarecord.recordnumber = tmpdata.recordnumber;
										datarecord.tvdepth = tmpdata.tvdepth;
										datarecord.drillingmode = tmpdata.drillingmode;
										datarecord.sourceid = tmpdata.sourceid;
										datarecord.visible = tmpdata.visible;
										// Each record gets its own list with 7 slots per visible
										// run, so 3 visible runs give 21 slots. Only run k's block
										// is filled below, and every other slot keeps -999.25, the
										// same value the survey grid shows as "---".
										List<double> datalist = new List<double>();
										for (int l = 0; l < tmpruns.Count*7; l++)
										{
											datalist.Add(-999.25);
										}
										
										int count=0;
										// VELLABEX71 projects copy 7 values per run (count 6, loop
										// to count+1); all other project types copy 3 (count 2).
										if(CurrentProjectInfo.ProjectType=="VELLABEX71")
										{
											count=3+3;
										}
										else
										{
											count=0+2;
										}

										for (int l = 0; l < count + 1; l++)
										{
											// Each matching run owns a block of count+1 slots in
											// datalist, so slot = k*(count+1)+l; with count=6
											// (VELLABEX71) run k=2 takes slots 14..20. The block is
											// only in range while (count+1) is no more than 7, the
											// per-run width used to size datalist.
											datalist[k*(count+1)+l] = tmpdata.valuelist[l];
										}
										// The list is new for each record, so records never share
										// value storage.
										datarecord.valuelist = datalist;
										Plots[currentplotindex].DataRecordArray.Add(datarecord);


										for (int m = 0; m < count + 1; m++)
										{
											DataRecordShort datarecordshort = new DataRecordShort();
											datarecordshort.datetime = tmpdata.datetime;
											// Each value is shifted by its own sensor offset from
											// offsetfromfileVELLABEX71[m], so the same record
											// yields one short record per channel at different
											// depths. Example: depth 1000.0 with offset 1.5 gives
											// 998.5.
											datarecordshort.depth = (float)tmpdata.depth-(float)formToolOperationVELLABEX71[currentplotindex].userControlLoadToolData.offsetfromfileVELLABEX71[m];
											datarecordshort.recordnumber =cnt++;
											datarecordshort.tvdepth = (float)tmpdata.tvdepth;
											// tagidx uses the same slot formula as datalist, so a
											// short record and its long record put value m of run
											// k at the same index. For example, count 6, k 1 and m
											// 3 give tagidx 10.
											datarecordshort.tagidx = (short)(k * (count + 1) + m);
											datarecordshort.value = (float)tmpdata.valuelist[m];
											datarecordshort.visible = tmpdata.visible;
											Plots[currentplotindex].DataRecordShortArray.Add(datarecordshort);
										}

									}
								}

							}
						}
					}
				}
				// The first record seeds all four bounds. All records added above are visible. If
				// none were added, the earlier TimeMin, TimeMax, DepthMin and DepthMax stay in
				// place. The bounds use the record depth without the sensor offsets that the short
				// records subtract.
				bool firstdepth = true;
				foreach (DataRecord tmpdata in Plots[currentplotindex].DataRecordArray)
				{
					if (tmpdata.visible)
					{
						if (firstdepth)
						{
							TimeMin = tmpdata.datetime;
							TimeMax = tmpdata.datetime;
							DepthMin = tmpdata.depth;
							DepthMax =tmpdata.depth;
							firstdepth = false;
						}
						else
						{

							if (tmpdata.datetime < TimeMin)
							{
								TimeMin = tmpdata.datetime;
							}
							if (tmpdata.datetime > TimeMax)
							{
								TimeMax = tmpdata.datetime;
							}
							if (tmpdata.depth < DepthMin)
							{
								DepthMin = tmpdata.depth;
							}
							if ( tmpdata.depth > DepthMax)
							{
								DepthMax =tmpdata.depth;
							}
						}
					}
				}

				splitContainerMain.Panel2.Enabled = true;
				splitContainerFileOption.Panel2.Enabled = true;
				splitContainerSettings.Panel2.Enabled = true;
				panelControl.Visible = true;
				tabControlSettingsFilter.TabPages[0].Enabled = true;
				// The filter controls start at the full range just found, with depths shown to 3
				// decimals.
				dateTimePickerStartTime.Value = TimeMin;
				dateTimePickerEndTime.Value = TimeMax;
				textBoxStartDepth.Text = DepthMin.ToString("F3");
                textBoxEndDepth.Text = DepthMax.ToString("F3");
				// The form-level lists now point to the plot's own lists, so DisplayDataShort and
				// later edits work on the plot's data.
				DataRecordArray=Plots[currentplotindex].DataRecordArray;
				DataRecordShortArray=Plots[currentplotindex].DataRecordShortArray;
				DisplayDataShort();

			}
		}

		
		void checkBoxGroup_CheckedChanged(object sender, EventArgs e)
		{
    		 // The group flag is stored per plot, and only the current plot gets it.
    		 Plots[currentplotindex].inonegroup = checkBoxGroup.Checked;
		}
		
		/// <summary>
		/// Expects the selected node to be a plot node. Its index among its siblings is used as the
		/// plot index. Adding stops at 8 tracks. After the add, every track is renamed "Track n" in
		/// list order, and the new tree node is named "Track_" + plot index + "_" + new count and
		/// gets the add-curve context menu.
		/// </summary>
		void addTrackToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(treeViewPlotOption.SelectedNode!=null)
   			{
				int plotindex=treeViewPlotOption.SelectedNode.Parent.Nodes.IndexOf(treeViewPlotOption.SelectedNode);
				if(Plots[plotindex].TrackInfoList.Count>= 8)
				{
					MessageBox.Show("Maximum 8 tracks in one plot");
					return;
				}
				Plots[plotindex].TrackInfoList.Add(new TrackInfo("Track " +(Plots[plotindex].TrackInfoList.Count+ 1).ToString()));

				checkCheckBoxTrackVisible(Plots[plotindex].TrackInfoList);

				for (int i = 0; i < Plots[plotindex].TrackInfoList.Count; i++)
				{
					Plots[plotindex].TrackInfoList[i].Name="Track " + (i + 1).ToString();
				}
				
				TreeNode childNode = new TreeNode();
               	childNode.Name="Track_"+plotindex+"_"+Plots[plotindex].TrackInfoList.Count.ToString();
   			    childNode.Text = "Track " + Plots[plotindex].TrackInfoList.Count.ToString();
   			    childNode.ContextMenuStrip=contextMenuStripAddCurve;
   			    treeViewPlotOption.SelectedNode.Nodes.Add(childNode);
                treeViewPlotOption.SelectedNode.ExpandAll();
				
			}
		}
		
		/// <summary>
		/// Reads the field trackcnt. Above 3 it forces grouping on and locks the check box.
		/// Otherwise it only unlocks the box and leaves Checked as it was.
		/// </summary>
		void checkCheckBoxGroup(int activetrackcnt)
		{
			if(trackcnt>3)
			{
				checkBoxGroup.Checked=true;
				checkBoxGroup.Enabled=false;
			}
			else
			{
				checkBoxGroup.Enabled=true;
			}
		}
		
		/// <summary>
		/// Counts visible tracks first. Then, for tracks 4 to 8, each box for an existing track is
		/// enabled and mirrors that track's Visible, and each box beyond the list count is disabled
		/// and unchecked. Boxes 1 to 3 are not touched here. Changing Checked raises that box's
		/// CheckedChanged handler, which calls this method again.
		/// </summary>
		void checkCheckBoxTrackVisible(List<TrackInfo> TrackInfoList)
		{
			int cntvisible=0;

			for (int i = 0; i < TrackInfoList.Count; i++)
			{
				if(TrackInfoList[i].Visible)
				{
					cntvisible++;
				}
			}
			
			// More than 3 visible tracks force grouping. For example, with tracks 1, 2, 4 and 5
			// visible the count is 4, so the box is checked and locked. With 3 or fewer it is only
			// unlocked.
			if(cntvisible>3)
			{
				checkBoxGroup.Enabled=false;
				checkBoxGroup.Checked=true;
			}
			else
			{
				checkBoxGroup.Enabled=true;
			}
			
			if(TrackInfoList.Count>=4)
			{
				if(TrackInfoList.Count==4)
				{
					checkBoxTrackVisible4.Enabled=true;
					checkBoxTrackVisible4.Checked=TrackInfoList[3].Visible;
					checkBoxTrackVisible5.Enabled=false;
					checkBoxTrackVisible5.Checked=false;
					checkBoxTrackVisible6.Enabled=false;
					checkBoxTrackVisible6.Checked=false;
					checkBoxTrackVisible7.Enabled=false;
					checkBoxTrackVisible7.Checked=false;
					checkBoxTrackVisible8.Enabled=false;
					checkBoxTrackVisible8.Checked=false;
				}
				else if(TrackInfoList.Count==5)
				{
					checkBoxTrackVisible4.Enabled=true;
					checkBoxTrackVisible4.Checked=TrackInfoList[3].Visible;
					checkBoxTrackVisible5.Enabled=true;
					checkBoxTrackVisible5.Checked=TrackInfoList[4].Visible;
					checkBoxTrackVisible6.Enabled=false;
					checkBoxTrackVisible6.Checked=false;
					checkBoxTrackVisible7.Enabled=false;
					checkBoxTrackVisible7.Checked=false;
					checkBoxTrackVisible8.Enabled=false;
					checkBoxTrackVisible8.Checked=false;
				}
				else if(TrackInfoList.Count==6)
				{
					checkBoxTrackVisible4.Enabled=true;
					checkBoxTrackVisible4.Checked=TrackInfoList[3].Visible;
					checkBoxTrackVisible5.Enabled=true;
					checkBoxTrackVisible5.Checked=TrackInfoList[4].Visible;
					checkBoxTrackVisible6.Enabled=true;
					checkBoxTrackVisible6.Checked=TrackInfoList[5].Visible;
					checkBoxTrackVisible7.Enabled=false;
					checkBoxTrackVisible7.Checked=false;
					checkBoxTrackVisible8.Enabled=false;
					checkBoxTrackVisible8.Checked=false;
				}
				else if(TrackInfoList.Count==7)
				{
					checkBoxTrackVisible4.Enabled=true;
					checkBoxTrackVisible4.Checked=TrackInfoList[3].Visible;
					checkBoxTrackVisible5.Enabled=true;
					checkBoxTrackVisible5.Checked=TrackInfoList[4].Visible;
					checkBoxTrackVisible6.Enabled=true;
					checkBoxTrackVisible6.Checked=TrackInfoList[5].Visible;
					checkBoxTrackVisible7.Enabled=true;
					checkBoxTrackVisible7.Checked=TrackInfoList[6].Visible;
					checkBoxTrackVisible8.Enabled=false;
					checkBoxTrackVisible8.Checked=false;
				}
				else if(TrackInfoList.Count==8)
				{
					checkBoxTrackVisible4.Enabled=true;
					checkBoxTrackVisible4.Checked=TrackInfoList[3].Visible;
					checkBoxTrackVisible5.Enabled=true;
					checkBoxTrackVisible5.Checked=TrackInfoList[4].Visible;
					checkBoxTrackVisible6.Enabled=true;
					checkBoxTrackVisible6.Checked=TrackInfoList[5].Visible;
					checkBoxTrackVisible7.Enabled=true;
					checkBoxTrackVisible7.Checked=TrackInfoList[6].Visible;
					checkBoxTrackVisible8.Enabled=true;
					checkBoxTrackVisible8.Checked=TrackInfoList[7].Visible;
				}
			}
			else
			{
				checkBoxTrackVisible4.Enabled=false;
				checkBoxTrackVisible4.Checked=false;
				checkBoxTrackVisible5.Enabled=false;
				checkBoxTrackVisible5.Checked=false;
				checkBoxTrackVisible6.Enabled=false;
				checkBoxTrackVisible6.Checked=false;
				checkBoxTrackVisible7.Enabled=false;
				checkBoxTrackVisible7.Checked=false;
				checkBoxTrackVisible8.Enabled=false;
				checkBoxTrackVisible8.Checked=false;
			}
		}
		
		
		/// <summary>
		/// Expects a track node. Its index among its siblings is the track index, and its parent's
		/// index among the plot nodes is the plot index. Removal stops at 3 tracks. The tree node
		/// and the list entry are removed at the same index. Unlike adding, this does not rename
		/// the remaining tracks or tree nodes.
		/// </summary>
		void removeTrackToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(treeViewPlotOption.SelectedNode!=null)
   			{
				int trackindex=treeViewPlotOption.SelectedNode.Parent.Nodes.IndexOf(treeViewPlotOption.SelectedNode);
				int plotindex=treeViewPlotOption.SelectedNode.Parent.Parent.Nodes.IndexOf(treeViewPlotOption.SelectedNode.Parent);
				if(Plots[plotindex].TrackInfoList.Count <= 3)
				{
					MessageBox.Show("Minimum 3 tracks in one plot");
					return;
				}
				
				treeViewPlotOption.SelectedNode.Remove();
				Plots[plotindex].TrackInfoList.RemoveAt(trackindex);

				checkCheckBoxTrackVisible(Plots[plotindex].TrackInfoList);
				
			}
		}
		
		void combineReportsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The combine dialog is reused and is only recreated after it has been closed and
			// disposed.
			if (formCombine.IsDisposed){
					formCombine = new FormCombine();
			}
			formCombine.StartPosition = FormStartPosition.CenterParent;
			formCombine.ShowDialog();
		}

		
		/// <summary>
		/// Each visibility handler writes its box state into the matching track of the current
		/// plot, then reapplies the group and box rules. Handlers 4 to 8 also check that the track
		/// exists, because the rules uncheck boxes for missing tracks, which raises these events.
		/// </summary>
		void checkBoxTrackVisible1_CheckedChanged(object sender, EventArgs e)
		{
			if(currentplotindex >= 0 && currentplotindex < Plots.Count)
			{			
				Plots[currentplotindex].TrackInfoList[0].Visible=checkBoxTrackVisible1.Checked;
			}

			checkCheckBoxTrackVisible(Plots[currentplotindex].TrackInfoList);

		}
		
		void checkBoxTrackVisible2_CheckedChanged(object sender, EventArgs e)
		{
			if(currentplotindex >= 0 && currentplotindex < Plots.Count)
			{		
				Plots[currentplotindex].TrackInfoList[1].Visible=checkBoxTrackVisible2.Checked;
			}

			checkCheckBoxTrackVisible(Plots[currentplotindex].TrackInfoList);
		}
		
		void checkBoxTrackVisible3_CheckedChanged(object sender, EventArgs e)
		{
			if(currentplotindex >= 0 && currentplotindex < Plots.Count)
			{		
				Plots[currentplotindex].TrackInfoList[2].Visible=checkBoxTrackVisible3.Checked;
			}

			checkCheckBoxTrackVisible(Plots[currentplotindex].TrackInfoList);
		}
		
		void checkBoxTrackVisible4_CheckedChanged(object sender, EventArgs e)
		{
			if(currentplotindex >= 0 && currentplotindex < Plots.Count&& Plots[currentplotindex].TrackInfoList.Count>=4)
			{		
				Plots[currentplotindex].TrackInfoList[3].Visible=checkBoxTrackVisible4.Checked;
			}

			checkCheckBoxTrackVisible(Plots[currentplotindex].TrackInfoList);
		}
		
		void checkBoxTrackVisible5_CheckedChanged(object sender, EventArgs e)
		{
			if(currentplotindex >= 0 && currentplotindex < Plots.Count&& Plots[currentplotindex].TrackInfoList.Count>=5)
			{		
				Plots[currentplotindex].TrackInfoList[4].Visible=checkBoxTrackVisible5.Checked;
			}

			checkCheckBoxTrackVisible(Plots[currentplotindex].TrackInfoList);
		}
		
		void checkBoxTrackVisible6_CheckedChanged(object sender, EventArgs e)
		{
			if(currentplotindex >= 0 && currentplotindex < Plots.Count&& Plots[currentplotindex].TrackInfoList.Count>=6)
			{		
				Plots[currentplotindex].TrackInfoList[5].Visible=checkBoxTrackVisible6.Checked;
			}

			checkCheckBoxTrackVisible(Plots[currentplotindex].TrackInfoList);
		}
		
		void checkBoxTrackVisible7_CheckedChanged(object sender, EventArgs e)
		{
			if(currentplotindex >= 0 && currentplotindex < Plots.Count&& Plots[currentplotindex].TrackInfoList.Count>=7)
			{		
				Plots[currentplotindex].TrackInfoList[6].Visible=checkBoxTrackVisible7.Checked;
			}

			checkCheckBoxTrackVisible(Plots[currentplotindex].TrackInfoList);
		}
		
		
		void checkBoxTrackVisible8_CheckedChanged(object sender, EventArgs e)
		{
			if(currentplotindex >= 0 && currentplotindex < Plots.Count&& Plots[currentplotindex].TrackInfoList.Count>=8)
			{		
				Plots[currentplotindex].TrackInfoList[7].Visible=checkBoxTrackVisible8.Checked;
			}

			checkCheckBoxTrackVisible(Plots[currentplotindex].TrackInfoList);
		}
		/// <summary>
		/// Every property edit saves the header at once and repaints the header panel, so the file
		/// and the display follow each change.
		/// </summary>
		void propertyGridHeader_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			WriteHeaderInfoXML();
			panelHeader.Invalidate();
		}

		/// <summary>
		/// Writes headerInfo to HEADERINFO.xml in the project folder. File.Create overwrites any
		/// existing file. A failure only shows a message and leaves headerInfo in memory unchanged.
		/// </summary>
		public void WriteHeaderInfoXML()
		{
			string FileName;

			XmlSerializer x = new XmlSerializer(typeof(HeaderInfo));
			FileName = ProjectFolder + CurrentProjectName;
			try
			{
			    FileStream stm = File.Create(FileName + "\\" + "HEADERINFO.xml");
				x.Serialize(stm, headerInfo);
				stm.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to save header settings to local file: " + ex.Message);
			}
		}

		/// <summary>
		/// Any read or parse failure, including a missing file, replaces headerInfo with a new
		/// HeaderInfo for the project type. The property grid is bound to whichever object results.
		/// </summary>
		public void ReadHeaderInfoXML(string projectname)
		{
			try
			{
				XmlSerializer deserializer = new XmlSerializer(typeof(HeaderInfo));
				using (StreamReader streamreader = new StreamReader(ProjectFolder + projectname + "\\" + "HEADERINFO.xml"))
				{
				headerInfo = (HeaderInfo)deserializer.Deserialize(streamreader);
                streamreader.Close();
				}

			}
			catch (Exception)
			{
		        headerInfo = new HeaderInfo(CurrentProjectInfo.ProjectType);
					
			}
			propertyGridHeader.SelectedObject = headerInfo;
		}

		/// <summary>
		/// Saves theToolList to TOOLLIST.xml in the application base directory, overwriting any
		/// earlier file. Errors are only reported in a message box.
		/// </summary>
		public void WriteToolListXML()
		{
			string FileName;

			XmlSerializer x = new XmlSerializer(typeof(ToolList));
			FileName = AppDomain.CurrentDomain.BaseDirectory;
			try
			{
			    FileStream stm = File.Create(FileName + "\\" + "TOOLLIST.xml");
				x.Serialize(stm, theToolList);
				stm.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to save header settings to local file: " + ex.Message);
			}
			
		}

		/// <summary>
		/// A failed read gives an empty ToolList. An empty list, whether new or read from the file,
		/// is filled with the default tools below, but that list is not written back here.
		/// GlobalClass.VELLABEXTools is always rebuilt with the tool names in list order.
		/// </summary>
		public void ReadToolListXML()
		{


			try
			{
				XmlSerializer deserializer = new XmlSerializer(typeof(ToolList));
				using (StreamReader streamreader = new StreamReader(AppDomain.CurrentDomain.BaseDirectory+"\\TOOLLIST.xml"))
				{
				theToolList = (ToolList)deserializer.Deserialize(streamreader);
              	streamreader.Close();
				}

			}
			catch (Exception)
			{
		        theToolList = new ToolList();
			}
			
			if(theToolList.ToolInfoList.Count==0)
			{
	            // Lengths, diameters and sensor offsets are stored as text with their unit mark,
	            // not as numbers. Each tool's sensors are added in descending offset order.
	            ToolInfo tmpinfo=new ToolInfo("MWD");
				tmpinfo.ToolLength="25.26ft";
				tmpinfo.ToolOD="1.875\"";
				theToolList.ToolInfoList.Add(tmpinfo);
				
				tmpinfo=new ToolInfo("LWD");
				tmpinfo.ToolLength="40ft";
				tmpinfo.ToolOD="4.75\"";
				theToolList.ToolInfoList.Add(tmpinfo);
				
				tmpinfo=new ToolInfo("VELLABEX71-PT");
				tmpinfo.ToolLength="47.3\"";
				tmpinfo.ToolOD="1.75\"";
				Sensor tmpsensor=new Sensor();
				tmpsensor.Name="Pressure";
				tmpsensor.Offset="21.4\"";
				tmpinfo.Sensors.Add(tmpsensor);
				tmpsensor=new Sensor();
				tmpsensor.Name="Temperature";
				tmpsensor.Offset="4\"";
				tmpinfo.Sensors.Add(tmpsensor);
				theToolList.ToolInfoList.Add(tmpinfo);
				
				tmpinfo=new ToolInfo("VELLABEX71-PTC");
				tmpinfo.ToolLength="57.3\"";
				tmpinfo.ToolOD="1.75\"";
				tmpsensor=new Sensor();
				tmpsensor.Name="CCL";
				tmpsensor.Offset="33.3\"";
				tmpinfo.Sensors.Add(tmpsensor);
				tmpsensor=new Sensor();
				tmpsensor.Name="Pressure";
				tmpsensor.Offset="21.4\"";
				tmpinfo.Sensors.Add(tmpsensor);
				tmpsensor=new Sensor();
				tmpsensor.Name="Temperature";
				tmpsensor.Offset="4\"";
				tmpinfo.Sensors.Add(tmpsensor);
				theToolList.ToolInfoList.Add(tmpinfo);
				
				tmpinfo=new ToolInfo("VELLABEX71-Elite");
				tmpinfo.ToolLength="77.9\"";
				tmpinfo.ToolOD="1.75\"";
				tmpsensor=new Sensor();
				tmpsensor.Name="CCL";
				tmpsensor.Offset="51.3\"";
				tmpinfo.Sensors.Add(tmpsensor);
				tmpsensor=new Sensor();
				tmpsensor.Name="GR";
				tmpsensor.Offset="39\"";
				tmpinfo.Sensors.Add(tmpsensor);
				tmpsensor=new Sensor();
				tmpsensor.Name="Pressure";
				tmpsensor.Offset="21.4\"";
				tmpinfo.Sensors.Add(tmpsensor);
				tmpsensor=new Sensor();
				tmpsensor.Name="Temperature";
				tmpsensor.Offset="4\"";
				tmpinfo.Sensors.Add(tmpsensor);
				theToolList.ToolInfoList.Add(tmpinfo);
				
				tmpinfo=new ToolInfo("VELLABEX71-GC");
				tmpinfo.ToolLength="74.6\"";
				tmpinfo.ToolOD="1.75\"";
				tmpsensor=new Sensor();
				tmpsensor.Name="CCL";
				tmpsensor.Offset="48\"";
				tmpinfo.Sensors.Add(tmpsensor);
				tmpsensor=new Sensor();
				tmpsensor.Name="GR";
				tmpsensor.Offset="35.7\"";
				tmpinfo.Sensors.Add(tmpsensor);
				theToolList.ToolInfoList.Add(tmpinfo);
				
				tmpinfo=new ToolInfo("2.125\"OD Spinner");
				tmpinfo.ToolLength="9.5\"";
				tmpinfo.ToolOD="2.125\"";
				theToolList.ToolInfoList.Add(tmpinfo);
				
				tmpinfo=new ToolInfo("1.69\"OD Spinner");
				tmpinfo.ToolLength="9.1\"";
				tmpinfo.ToolOD="1.69\"";
				theToolList.ToolInfoList.Add(tmpinfo);
				
				tmpinfo=new ToolInfo("Bow Spring Centralizer");
				tmpinfo.ToolLength="25.8\"";
				tmpinfo.ToolOD="4.63\"";
				theToolList.ToolInfoList.Add(tmpinfo);
				
				tmpinfo=new ToolInfo("Bullnose");
				tmpinfo.ToolLength="2.1\"";
				// Bullnose and Crossover have an empty diameter string.
				tmpinfo.ToolOD="";
				theToolList.ToolInfoList.Add(tmpinfo);
				
				tmpinfo=new ToolInfo("Crossover");
				tmpinfo.ToolLength="2.2\"";
				tmpinfo.ToolOD="";
				theToolList.ToolInfoList.Add(tmpinfo);
				
			}
			
			GlobalClass.VELLABEXTools.Clear();
			for (int i = 0; i < theToolList.ToolInfoList.Count; i++)
			{
    			GlobalClass.VELLABEXTools.Add(theToolList.ToolInfoList[i].Name);
			}
		}	
		
		void propertyGridHeader_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Virtual-mode source for the survey grid, which maps column 0 to 9 onto one
		/// SurveyDataRecord. Rows past the end of SurveyDataRecordArray get no value. Any exception
		/// is swallowed, which leaves the cell blank.
		/// </summary>
		void dataGridViewSurveyData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			
			SurveyDataRecord surveydata=null;
				
			
			if (e.RowIndex >= SurveyDataRecordArray.Count)
			{
				return;
			}
						
			surveydata = SurveyDataRecordArray[e.RowIndex];
			try
			{
				int columnindex = e.ColumnIndex;
				switch (columnindex)
				{
					case 0:
						// Zero-padded to 8 digits, so 42 shows as "00000042". CellContentClick
						// parses this text back with int.Parse to find the record.
						e.Value = surveydata.recordnumber.ToString("D8");
						break;
					case 1:
						e.Value = surveydata.datetime.ToString("yy-MM-dd HH:mm:ss");
						break;
					case 2:
						e.Value = surveydata.depth.ToString("F2");
						break;
					case 3:
						if (surveydata.tvdepth == -999.25)
							e.Value = "---";
						else
							e.Value = surveydata.tvdepth.ToString("F2");
						break;
					case 4:
						e.Value = surveydata.valid;
						break;
					case 5:
						if (surveydata.valueAZ == -999.25)
							e.Value = "---";
						else
							e.Value = surveydata.valueAZ.ToString("F3");
						break;
					case 6:
						if (surveydata.valueINC == -999.25)
							e.Value = "---";
						else
							e.Value = surveydata.valueINC.ToString("F3");
						break;
					case 7:
						if (surveydata.valueDIP == -999.25)
							e.Value = "---";
						else
						{
							e.Value = surveydata.valueDIP.ToString("F3");
							// DIP turns red when it differs from the tie-in DIP by more than 0.45.
							// A tie-in of 0 turns the check off. For example, DIP 62.0 against
							// tie-in 61.5 differs by 0.5 and turns red, while 61.7 differs by 0.3
							// and does not.
							if(Math.Abs(surveydata.valueDIP-CurrentRunInfoRealtime.diptiein)>0.45&&CurrentRunInfoRealtime.diptiein!=0)
							{
								dataGridViewSurveyData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
							}
							else
							{
								// Cell style stays in place between value requests, so a cell
								// turned red earlier has to be reset here. The comparison skips
								// the write when the color is already the default.
								if (dataGridViewSurveyData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor != SystemColors.WindowText)
								{
									dataGridViewSurveyData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = SystemColors.WindowText;
								}
							}
						}
						break;
					case 8:
						if (surveydata.valueGT == -999.25)
							e.Value = "---";
						else
						{
							e.Value = surveydata.valueGT.ToString("F3");
							// Same rule as DIP, with a tolerance of 0.05 against the tie-in GT.
							if(Math.Abs(surveydata.valueGT-CurrentRunInfoRealtime.gttiein)>0.05&&CurrentRunInfoRealtime.gttiein!=0)
							{
								dataGridViewSurveyData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
							}
							else
							{
								if (dataGridViewSurveyData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor != SystemColors.WindowText)
								{
									dataGridViewSurveyData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = SystemColors.WindowText;
								}
							}
						}
						break;
					case 9:
						if (surveydata.valueBT == -999.25)
							e.Value = "---";
						else
						{
							e.Value = surveydata.valueBT.ToString("F3");
							// Same rule again, with the tightest tolerance, 0.003 against the
							// tie-in BT.
							if(Math.Abs(surveydata.valueBT-CurrentRunInfoRealtime.bttiein)>0.003&&CurrentRunInfoRealtime.bttiein!=0)
							{
								dataGridViewSurveyData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
							}
							else
							{
								if (dataGridViewSurveyData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor != SystemColors.WindowText)
								{
									dataGridViewSurveyData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = SystemColors.WindowText;
								}

							}
						}
						break;

				}
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Only clicks on the valid column (4) do anything. The cell value still holds the record's
		/// current flag from CellValueNeeded, so negating it flips the flag. The record is taken at
		/// the same row index when its record number matches column 0. Otherwise it is found by a
		/// linear search on that number.
		/// </summary>
		void dataGridViewSurveyData_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			
			if (e.RowIndex < 0)
				return;
				
			if (e.ColumnIndex == 4)  //valid
			{
				if (SurveyDataRecordArray[e.RowIndex].recordnumber == int.Parse(dataGridViewSurveyData.Rows[e.RowIndex].Cells[0].Value.ToString()))
				{

					SurveyDataRecordArray[e.RowIndex].valid = !(bool)dataGridViewSurveyData.Rows[e.RowIndex].Cells[4].Value;

					// Each toggle is saved to the survey store for the current project and
					// realtime run before anything is recalculated.
					SaveRecordToSurveyDB(SurveyDataRecordArray[e.RowIndex],CurrentProjectName+"\\"+ CurrentRunInfoRealtime.runname);
				}
				else
				{
					for (int i = 0; i < SurveyDataRecordArray.Count; i++)
					{
						if (SurveyDataRecordArray[i].recordnumber == int.Parse(dataGridViewSurveyData.Rows[e.RowIndex].Cells[0].Value.ToString()))
						{
							SurveyDataRecordArray[i].valid = !(bool)dataGridViewSurveyData.Rows[e.RowIndex].Cells[4].Value;

							SaveRecordToSurveyDB(SurveyDataRecordArray[i],CurrentProjectName+"\\"+ CurrentRunInfoRealtime.runname);
							break;
						}
					}
				}
				// TVD is recalculated after the flag changes, both grids are repainted, and the
				// realtime plot is redrawn only when YAxisType is 1.
				CalculateTVD();
				dataGridViewSurveyData.Invalidate();
				dataGridViewRealtime.Invalidate();
				if(CurrentPlotInfo.YAxisType==1)
				{
					DrawRealtimePlot();
				}
			}

			
		}
		
		/// <summary>
		/// Edits the realtime run's tie-in values. On OK the edited run info replaces
		/// CurrentRunInfoRealtime, is saved, and the six tie-in labels are refreshed to 2 decimals.
		/// The same recalculation and redraw as a validity toggle follows, and the DIP, GT and BT
		/// highlights in the survey grid then compare against the new tie-in values.
		/// </summary>
		void linkLabelTiein_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FormRunSettings formruninfo = new FormRunSettings(CurrentProjectInfo,CurrentRunInfoRealtime);
			formruninfo.StartPosition = FormStartPosition.CenterParent;
			if (formruninfo.ShowDialog() == DialogResult.OK)
			{
				CurrentRunInfoRealtime = formruninfo.runinfo;
				FormSettings.SaveRunSettings(CurrentProjectInfo, CurrentRunInfoRealtime);
				labelTieinDepth.Text=CurrentRunInfoRealtime.depthtiein.ToString("F2");
				labelTieinTVD.Text=CurrentRunInfoRealtime.TVDtiein.ToString("F2");
				labelTieinINC.Text=CurrentRunInfoRealtime.inctiein.ToString("F2");
				labelTieinAZ.Text=CurrentRunInfoRealtime.aztiein.ToString("F2");
				labelTieinNS.Text=CurrentRunInfoRealtime.NStiein.ToString("F2");
				labelTieinEW.Text=CurrentRunInfoRealtime.EWtiein.ToString("F2");
				
				CalculateTVD();
				dataGridViewSurveyData.Invalidate();
				dataGridViewRealtime.Invalidate();
				if(CurrentPlotInfo.YAxisType==1)
				{
					DrawRealtimePlot();
				}
				
			}
			
		}

	}
}
