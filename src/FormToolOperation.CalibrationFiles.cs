/*
 * Saves and loads the form's temperature and torque calibration tables as a plain text file, and
 * starts or stops data logging by creating a log file with a fixed header. Export writes a "TEMP:"
 * marker, one "a,b" line per temperature row taken from cells 1 and 2, then "TORQUE:" and the
 * torque rows. Import reads the same layout back, clearing both grids and renumbering cell 0. The
 * button handlers choose the file through the form's dialogs before calling export or import. The
 * logging handler sets the shared fields isLogging and LoggingFileName.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


namespace TORMENEX
{
    public partial class FormToolOperation : Form
    {
        /// <summary>
        /// Rows are written in grid order. Cell 0 (the row number) is not saved, because import
        /// regenerates it. For example, a row holding 20 and 1.5 becomes the line "20,1.5".
        /// </summary>
        private void ExportSettings(String filename)
        {
            // Any exception, including a null cell value reaching ToString, lands in the catch
            // below. The file may then be left partly written.
            try
            {
                using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(filename))
                {
                    // These marker lines must match exactly, because import compares whole lines
                    // with == to switch sections.
                    outfile.WriteLine("TEMP:");
                    for (int i = 0; i < dataGridViewCalibTemp.RowCount; i++)
                    {
                        outfile.WriteLine(dataGridViewCalibTemp.Rows[i].Cells[1].Value.ToString()
                            + "," + dataGridViewCalibTemp.Rows[i].Cells[2].Value.ToString());
                    }
                    outfile.WriteLine("TORQUE:");
                    for (int i = 0; i < dataGridViewCalibTorque.RowCount; i++)
                    {
                        outfile.WriteLine(dataGridViewCalibTorque.Rows[i].Cells[1].Value.ToString()
                            + "," + dataGridViewCalibTorque.Rows[i].Cells[2].Value.ToString());
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Failed to save settings to  " + filename);
            }
        }

        /// <summary>
        /// A missing file returns without any message. A file that is empty or does not start with
        /// "TEMP:" is rejected before the grids are touched, so the current tables survive a bad
        /// file.
        /// </summary>
        private void ImportSettings(String filename)
        {
            try
            {
                if (System.IO.File.Exists(filename))
                {
                    String[] lines = System.IO.File.ReadAllLines(filename);
                    // isTemp starts false, but the header check guarantees the first line is
                    // "TEMP:", so it is set before any data line is read.
                    bool isTemp = false;
                    int tempind = 0;
                    int torqueind = 0;

                    if (lines.Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Failed to import data from " + filename);
                        return;
                    }
                    if (lines[0] != "TEMP:")
                    {
                        System.Windows.Forms.MessageBox.Show("Failed to import data from " + filename);
                        return;
                    }

                    // Both grids are cleared here, so tempind and torqueind start at 0 and always
                    // equal the index of the next row that Rows.Add appends.
                    dataGridViewCalibTemp.Rows.Clear();
                    dataGridViewCalibTorque.Rows.Clear();

                    // Trace: lines "TEMP:", "20,1.5", "TORQUE:", "100,2" give temperature row
                    // ("1","20","1.5") and torque row ("1","100","2"). Markers may repeat, and
                    // each data line joins whichever section was named last.
                    for (int n = 0; n < lines.Length; n++)
                    {
                        if (lines[n] == "TEMP:")
                        {
                            isTemp = true;
                        }
                        else if (lines[n] == "TORQUE:")
                        {
                            isTemp = false;
                        }
                        else
                        {
                            String[] elems = lines[n].Split(',');
                            // Lines that do not split into exactly two fields are skipped
                            // silently, for example blank lines or "20,1.5,3". Values are stored
                            // as strings and are not parsed as numbers.
                            if (elems.Length == 2)
                            {
                                if (isTemp)
                                {
                                    dataGridViewCalibTemp.Rows.Add();
                                    dataGridViewCalibTemp.Rows[tempind].Cells[0].Value = (tempind + 1).ToString();
                                    dataGridViewCalibTemp.Rows[tempind].Cells[1].Value = elems[0];
                                    dataGridViewCalibTemp.Rows[tempind].Cells[2].Value = elems[1];
                                    tempind++;
                                }
                                else
                                {
                                    dataGridViewCalibTorque.Rows.Add();
                                    dataGridViewCalibTorque.Rows[torqueind].Cells[0].Value = (torqueind + 1).ToString();
                                    dataGridViewCalibTorque.Rows[torqueind].Cells[1].Value = elems[0];
                                    dataGridViewCalibTorque.Rows[torqueind].Cells[2].Value = elems[1];
                                    torqueind++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Failed to import data from " + filename);
            }
        }


        /// <summary>
        /// The default file name follows the speed radio button, e.g. project "P1" at low speed
        /// gives "P1-lowspeed.cali".
        /// </summary>
        private void buttonExportCali_Click(object sender, EventArgs e)
        {
            if (radioButtonLow.Checked)
            {
                saveFileDialog.FileName = CurrentProjectName + "-lowspeed.cali";
            }
            else
            {
                saveFileDialog.FileName = CurrentProjectName + "-highspeed.cali";
            }
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExportSettings(saveFileDialog.FileName);
            }
            else
            {
                // Resetting DialogResult to None after a cancel keeps this form from closing if it
                // is shown modally.
                this.DialogResult = DialogResult.None;
            }
        }

        private void buttonImportCali_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                ImportSettings(openFileDialog.FileName);
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
        }


        /// <summary>
        /// Checking the box asks for a log file and writes its header. Unchecking it only clears
        /// isLogging.
        /// </summary>
        private void checkBoxLoggingData_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxLoggingData.Checked)
            {
                saveFileDialogData.CheckFileExists = false;
                saveFileDialogData.CheckPathExists = false;
                // The dialog's own overwrite prompt is turned off, so the code below asks instead,
                // with No as the default button.
                saveFileDialogData.OverwritePrompt = false;
                saveFileDialogData.FileName = "Spinner_" + DeviceSn + "_Logging.REC";
                if (saveFileDialogData.ShowDialog() == DialogResult.OK)
                {
                    if (System.IO.File.Exists(saveFileDialogData.FileName))
                    {
                        if (MessageBox.Show("Destination files already exist. Do you want to continue to overwrite it?",
                            "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        {
                            // Unchecking the box raises CheckedChanged again, which enters the
                            // else branch and also clears isLogging.
                            this.checkBoxLoggingData.Checked = false;
                            isLogging = false;
                            return;
                        }
                        // The name and flag are set before the header is written. The catch below
                        // undoes them if the file cannot be created.
                        LoggingFileName = saveFileDialogData.FileName;
                        isLogging = true;
                        try
                        {
                        // StreamWriter(path) truncates an existing file, so accepting overwrite
                        // discards its old contents. The header uses LoggingStarttime as it is at
                        // this moment.
                        using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(LoggingFileName))
                        {
                            outfile.WriteLine("       Time stamp:  " + LoggingStarttime.ToString("yyyy-MM-dd HH:mm:ss"));
                            outfile.WriteLine("  Tool Serial No.:  " + DeviceSn + "," + torquelevelair + "," + torquelevelwater);
                            outfile.WriteLine("      Calibration:  ");
                            // The units line and the column line below list the fields in the same
                            // order.
                            outfile.WriteLine("       Data Units:  hours, ,RPM,degC,V");
                            outfile.WriteLine("    Atm. Pressure:");
                            outfile.WriteLine("");
                            outfile.WriteLine(" Elapsed Time    TORQUEINDEX SPEED       TEMPERATURE VOLTAGE");
                            outfile.WriteLine("");
                        }
                        }
                        catch (Exception)
                        {
                            // A failure unchecks the box and clears the flag, so logging never
                            // stays on without a header file.
                            System.Windows.Forms.MessageBox.Show("Failed to create " + LoggingFileName);
                            this.checkBoxLoggingData.Checked = false;
                            isLogging = false;
                        }
                    }
                    else
                    {
                        // This branch handles a new file. It writes the same header as the
                        // overwrite branch above.
                        LoggingFileName = saveFileDialogData.FileName;
                        isLogging = true;
                        try
                        {
                        using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(LoggingFileName))
                        {
                            outfile.WriteLine("       Time stamp:  " + LoggingStarttime.ToString("yyyy-MM-dd HH:mm:ss"));
                            outfile.WriteLine("  Tool Serial No.:  " + DeviceSn + "," + torquelevelair + "," + torquelevelwater);
                            outfile.WriteLine("      Calibration:  ");
                            outfile.WriteLine("       Data Units:  hours, ,RPM,degC,V");
                            outfile.WriteLine("    Atm. Pressure:");
                            outfile.WriteLine("");
                            outfile.WriteLine(" Elapsed Time    TORQUEINDEX SPEED       TEMPERATURE VOLTAGE");
                            outfile.WriteLine("");
                        }
                        }
                        catch (Exception)
                        {
                            System.Windows.Forms.MessageBox.Show("Failed to create " + LoggingFileName);
                            this.checkBoxLoggingData.Checked = false;
                            isLogging = false;
                        }
                    }
                }
                else
                {
                    // Cancelling the file dialog reverts the checkbox so the UI does not show
                    // logging as active.
                    this.checkBoxLoggingData.Checked = false;
                    isLogging = false;
                    return;
                }
            }
            else
            {
                isLogging = false;
            }

        }

        /// <summary>
        /// Disposes the designer's components container only when called from Dispose(), not from a
        /// finalizer, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
