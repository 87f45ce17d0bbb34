/*
 * Lets the user add, remove and edit the ToolInfo entries in the ToolInfoList of the ToolList
 * passed to Setup. The list box shows the names, and FillList rebuilds it and selects a row.
 * Selecting a row puts that ToolInfo into the property grid, where its properties are edited.
 */
using System;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Edits the tool catalogue the BHA schematic of the log header draws from: tools are added,
    /// removed and edited in place in the list handed to Setup.
    /// </summary>
    public partial class FormToolList : Form
    {
        private ToolList toolList = new ToolList();

        public FormToolList()
        {
            InitializeComponent();
        }

        public void Setup(ToolList toollist_in)
        {
            toolList = toollist_in;
            FillList(0);
        }

        /// <summary>
        /// List box rows stay at the same index as ToolInfoList entries. An out-of-range selected,
        /// such as 0 on an empty list, clears the property grid instead.
        /// </summary>
        private void FillList(int selected)
        {
            listBoxTools.Items.Clear();
            foreach (ToolInfo tool in toolList.ToolInfoList)
            {
                listBoxTools.Items.Add(tool.Name);
            }
            if (selected >= 0 && selected < listBoxTools.Items.Count)
            {
                listBoxTools.SelectedIndex = selected;
            }
            else
            {
                propertyGridTool.SelectedObject = null;
            }
        }

        private void listBoxTools_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxTools.SelectedIndex >= 0)
            {
                propertyGridTool.SelectedObject = toolList.ToolInfoList[listBoxTools.SelectedIndex];
            }
        }

        private void propertyGridTool_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // A renamed tool is shown under its new name.
            int idx = listBoxTools.SelectedIndex;
            if (idx >= 0)
            {
                // Row idx matches entry idx in ToolInfoList, so only that row takes the edited
                // tool's new name.
                listBoxTools.Items[idx] = toolList.ToolInfoList[idx].Name;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            toolList.ToolInfoList.Add(new ToolInfo());
            FillList(toolList.ToolInfoList.Count - 1);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            int idx = listBoxTools.SelectedIndex;
            if (idx >= 0)
            {
                toolList.ToolInfoList.RemoveAt(idx);
                // The selection stays at the removed position, or moves to the new last row.
                // Removing the only tool gives -1, which clears the grid.
                FillList(Math.Min(idx, toolList.ToolInfoList.Count - 1));
            }
        }
    }
}
