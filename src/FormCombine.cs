/*
 * A dialog that keeps an ordered list of PDF paths in a list box, edited by the Add, Remove, Up
 * and Down buttons. Combine reads that list through FileNames and passes it, with a path picked in
 * a save dialog, to CombinePdfFiles. It then shows either the page count written or the error
 * message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace TORMENEX
{
    /// <summary>
    /// Combines PDF reports into one file: the pages of each listed file, in list order.
    /// </summary>
    public partial class FormCombine : Form
    {
        public FormCombine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The files listed in the dialog.
        /// </summary>
        public List<string> FileNames
        {
            get
            {
                List<string> files = new List<string>();
                // Items are stored as objects and read back through ToString. Each call builds a
                // new list, so changing the result leaves the list box unchanged.
                foreach (object o in listBoxFiles.Items)
                {
                    files.Add(o.ToString());
                }
                return files;
            }
        }

        /// <summary>
        /// Writes the pages of the files, in order, to outputfile and returns its page count. Each
        /// file is opened through CompatiblePdfReader, which rebuilds a file PdfSharp cannot read.
        /// </summary>
        public static int CombinePdfFiles(List<string> files, string outputfile)
        {
            using (PdfDocument outputDocument = new PdfDocument())
            {
                foreach (string file in files)
                {
                    // Each input document is disposed as soon as its pages have been added to the
                    // output.
                    using (PdfDocument inputDocument = CompatiblePdfReader.Open(file))
                    {
                        for (int i = 0; i < inputDocument.PageCount; i++)
                        {
                            outputDocument.AddPage(inputDocument.Pages[i]);
                        }
                    }
                }
                // The count is read before Save and before the using block disposes the output.
                int pages = outputDocument.PageCount;
                // Failures from opening an input or saving the output are not caught here;
                // buttonCombine_Click reports them.
                outputDocument.Save(outputfile);
                return pages;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            openFileDialogPDF.Filter = "PDF files(*.pdf)|*.pdf";
            openFileDialogPDF.Multiselect = true;
            if (openFileDialogPDF.ShowDialog() == DialogResult.OK)
            {
                // Every chosen file is appended in the dialog's order. Duplicates are not checked,
                // so a file listed twice contributes its pages twice.
                foreach (string filename in openFileDialogPDF.FileNames)
                {
                    listBoxFiles.Items.Add(filename);
                }
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (listBoxFiles.SelectedIndex >= 0)
            {
                listBoxFiles.Items.RemoveAt(listBoxFiles.SelectedIndex);
            }
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        private void MoveSelected(int step)
        {
            int idx = listBoxFiles.SelectedIndex;
            // With three items, moving index 0 up targets -1 and moving index 2 down targets 3.
            // Both are rejected and the list is unchanged.
            if (idx < 0 || idx + step < 0 || idx + step >= listBoxFiles.Items.Count)
            {
                return;
            }
            object item = listBoxFiles.Items[idx];
            // Trace for A B C with idx 0 and step 1: removing A leaves B C, and inserting at 1
            // gives B A C.
            listBoxFiles.Items.RemoveAt(idx);
            listBoxFiles.Items.Insert(idx + step, item);
            // Reselecting the item lets repeated clicks keep moving the same entry.
            listBoxFiles.SelectedIndex = idx + step;
        }

        private void buttonCombine_Click(object sender, EventArgs e)
        {
            // Fewer than two files is rejected before the save dialog opens.
            if (listBoxFiles.Items.Count < 2)
            {
                MessageBox.Show("Please add at least two PDF reports");
                return;
            }
            saveFileDialogPDF.Filter = "PDF files(*.pdf)|*.pdf";
            if (saveFileDialogPDF.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    int pages = CombinePdfFiles(FileNames, saveFileDialogPDF.FileName);
                    MessageBox.Show(pages + " pages written to " + saveFileDialogPDF.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to combine the reports: " + ex.Message);
                }
            }
        }
    }
}
