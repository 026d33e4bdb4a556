/*
 * Lets the user add, remove and edit external tool entries on a private list built from the
 * configured ones. The list view shows their titles, with edit fields below. Selecting a row loads
 * its values into the fields, and editing any field writes all fields back into the selected entry
 * and renames its row. A loading flag blocks those writes while fields are being filled from an
 * entry. OK hands the whole list to the configuration and saves, while Cancel simply drops it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.model;

namespace com.calnodex.AdvRtMonitor.views
{
    /// <summary>
    /// Edits up to MAX_TOOLS external tools on a copy of Configurations.ExternalTools; OK stores and
    /// saves the copy, Cancel leaves the configuration as it was.
    /// </summary>
    public class frmExtTools : Form
    {
        // mdiMain builds ten Tools menu slots (Ctrl+F1 .. Ctrl+F10).
        private const int MAX_TOOLS = 10;

        private Configurations config;
        private List<ExternalTool> tools = new List<ExternalTool>();
        private ListView lvTools;
        private TextBox txtTitle;
        private TextBox txtCommand;
        private TextBox txtArguments;
        private TextBox txtStartUpDirectory;
        private CheckBox chkStopMonitoring;
        private Button btnAdd;
        private bool loading;

        public frmExtTools() {
            config = Configurations.GetInstance();
            // The form builds a new ExternalTool from each configured one and edits those, so the
            // configured entries stay as they are until OK.
            if (config.ExternalTools != null) {
                foreach (ExternalTool tool in config.ExternalTools) {
                    tools.Add(new ExternalTool(tool));
                }
            }

            lvTools = new ListView { View = View.Details, HeaderStyle = ColumnHeaderStyle.None, FullRowSelect = true,
                MultiSelect = false, HideSelection = false, Location = new Point(12, 12), Size = new Size(240, 170) };
            lvTools.Columns.Add("Title", 215);
            lvTools.SelectedIndexChanged += lvTools_SelectedIndexChanged;
            btnAdd = new Button { Text = "Add", Location = new Point(262, 12) };
            Button btnRemove = new Button { Text = "Remove", Location = new Point(262, 41) };
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;

            txtTitle = addField("Title:", 195);
            txtCommand = addField("Command:", 223);
            txtArguments = addField("Arguments:", 251);
            txtStartUpDirectory = addField("Start up folder:", 279);
            chkStopMonitoring = new CheckBox { Text = "Stop monitoring before running", Location = new Point(110, 305), AutoSize = true };
            chkStopMonitoring.CheckedChanged += field_Changed;
            Button btnOK = new Button { Text = "OK", Location = new Point(181, 340), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(262, 340), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { lvTools, btnAdd, btnRemove, chkStopMonitoring, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(349, 375);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "External Tools";

            // This call comes after btnAdd and every field exist, because refreshList sets btnAdd
            // and fills the fields through the selection handler.
            refreshList(tools.Count > 0 ? 0 : -1);
        }

        /// <summary>
        /// Adds a caption and a text box on one row, wired to field_Changed. The label sits 3
        /// pixels lower to line up with the box text.
        /// </summary>
        private TextBox addField(string caption, int y) {
            Controls.Add(new Label { Text = caption, Location = new Point(12, y + 3), AutoSize = true });
            TextBox txt = new TextBox { Location = new Point(110, y), Width = 227 };
            txt.TextChanged += field_Changed;
            Controls.Add(txt);
            return txt;
        }

        private int selectedIndex {
            // MultiSelect is off, so at most one row is selected. -1 means none.
            get { return lvTools.SelectedIndices.Count > 0 ? lvTools.SelectedIndices[0] : -1; }
        }

        /// <summary>
        /// Rebuilds the list from tools and selects the given row (-1 for none).
        /// </summary>
        private void refreshList(int select) {
            lvTools.Items.Clear();
            foreach (ExternalTool tool in tools) {
                lvTools.Items.Add(tool.Title);
            }
            if (select >= 0) {
                lvTools.Items[select].Selected = true;
            }
            // Add is disabled once the list holds ten entries and enabled again after a removal.
            btnAdd.Enabled = tools.Count < MAX_TOOLS;
            // Called directly because no selection event fires when the selection does not change,
            // for example an empty list staying empty. This keeps the fields in step with the
            // list.
            lvTools_SelectedIndexChanged(lvTools, EventArgs.Empty);
        }

        private void lvTools_SelectedIndexChanged(object sender, EventArgs e) {
            int index = selectedIndex;
            // With no selection, a blank ExternalTool clears the fields, which are then disabled.
            ExternalTool tool = index >= 0 ? tools[index] : new ExternalTool();
            // Each assignment below raises field_Changed. Without the flag, setting the title
            // would write the previous entry's command, arguments and folder, still in the fields,
            // into the newly selected entry.
            loading = true;
            txtTitle.Text = tool.Title;
            txtCommand.Text = tool.Command;
            txtArguments.Text = tool.Arguments;
            txtStartUpDirectory.Text = tool.StartUpDirectory;
            chkStopMonitoring.Checked = tool.StopMonitoring;
            loading = false;
            txtTitle.Enabled = txtCommand.Enabled = txtArguments.Enabled = txtStartUpDirectory.Enabled = chkStopMonitoring.Enabled = index >= 0;
        }

        private void field_Changed(object sender, EventArgs e) {
            int index = selectedIndex;
            if (loading || index < 0) {
                return;
            }
            tools[index].Title = txtTitle.Text;
            tools[index].Command = txtCommand.Text;
            tools[index].Arguments = txtArguments.Text;
            tools[index].StartUpDirectory = txtStartUpDirectory.Text;
            tools[index].StopMonitoring = chkStopMonitoring.Checked;
            // The row caption follows the title as it is typed.
            lvTools.Items[index].Text = txtTitle.Text;
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            tools.Add(new ExternalTool("New Tool"));
            refreshList(tools.Count - 1);
            txtTitle.Focus();
            txtTitle.SelectAll();
        }

        private void btnRemove_Click(object sender, EventArgs e) {
            int index = selectedIndex;
            if (index >= 0) {
                tools.RemoveAt(index);
                // Selects the row that moved into the removed slot, or the new last row. With
                // three entries, removing index 2 selects 1. Removing the only entry gives
                // Math.Min(0, -1) = -1, so nothing is selected.
                refreshList(Math.Min(index, tools.Count - 1));
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // The form's own list becomes the configuration's list.
            config.ExternalTools = tools;
            config.SaveConfiguration();
        }
    }
}
