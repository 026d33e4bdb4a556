/*
 * Manages a list of calibration presets held in the shared Configurations instance and edits one
 * preset at a time. The list box mirrors config.Presets index for index, so every add, remove and
 * reorder is applied to both. A mode field drives the workflow: selecting a preset shows it
 * read-only, New or Edit unlock the fields, and Save validates the input and writes it into the
 * preset objects. For a measured calibration the dialog hides and raises StartCalibration; the
 * host answers by calling SetCalibration with a distance, and the dialog derives the scale and
 * reappears. Changes are handed to SaveConfiguration when the form closes, followed by
 * RefreshCalibration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.views
{
    public partial class frmCalibration : Form
    {
        /// <summary>
        /// Editing states: cmNone after the fields are cleared, cmView while a preset is shown
        /// read-only, and cmNew or cmEdit while Save and Cancel are active.
        /// </summary>
        private enum CommandMode { cmNone, cmView, cmNew, cmEdit };

        /// <summary>
        /// Gates saving, the Calibrate button's validation and whether a unit change unlocks the
        /// calibration fields; set by Clear, View, New and Edit PresetInformation.
        /// </summary>
        private CommandMode mode;
        /// <summary>
        /// The shared preset store; lbPresets holds its preset names in the same order.
        /// </summary>
        private Configurations config;
        private bool calibration;
        /// <summary>
        /// Set by the host to allow measured calibration; the setter also enables or disables the
        /// Calibrate button directly.
        /// </summary>
        public bool useCalibration
        {
            get { return calibration; }
            set
            {
                calibration = value;
                btnCalibration.Enabled = calibration;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because the useCalibration setter touches
        /// btnCalibration, and config must be fetched before LoadPresets reads config.Presets.
        /// </summary>
        public frmCalibration()
        {
           
            InitializeComponent();
            // Calibration starts unavailable until the host sets useCalibration to true.
            useCalibration = false;
            config = Configurations.GetInstance();
            LoadPresets();
        }

        /// <summary>
        /// StartCalibration is raised with null sender and args when a measurement is requested;
        /// RefreshCalibration is raised with this form after the configuration is saved on close.
        /// </summary>
        public event EventHandler StartCalibration;
        public event EventHandler RefreshCalibration;
        /// <summary>
        /// Checks mode, unit and base distance in that order, showing a message and stopping at the
        /// first failure, then hands control to the host.
        /// </summary>
        private void btnCalibration_Click(object sender, EventArgs e)
        {
            if (mode != CommandMode.cmNew 
                && mode != CommandMode.cmEdit)
            {
                MessageBox.Show("Calibration can run only in New or Edit Preset Mode");
                return;
            }
            // A pixel unit (index 0) passes this check; only no selection is rejected.
            if (cboUnit.SelectedIndex < 0)
            {
                MessageBox.Show("Select Measure Unit");
                return;
            }
            if (string.IsNullOrEmpty(txtBaseDistance.Text))
            {
                MessageBox.Show("Please input a measurable distance.");
                return;
            }
            else
            {
                try
                {
                    // Parsed only to validate. SetCalibration parses the text again when the
                    // measurement comes back.
                    double.Parse(txtBaseDistance.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show("Please input a measurable distance.");
                    return;
                }
            }

            if (StartCalibration != null)
            {
                // The dialog hides while the host measures. SetCalibration shows it again. With
                // no subscriber, the click does nothing.
                this.Visible = false;
                // Mono leaves every other window disabled when a modal dialog hides itself.
                foreach (Form f in Application.OpenForms) if (f != this) f.Enabled = true;
                // The host is expected to measure and then call SetCalibration, which restores
                // visibility.
                StartCalibration(null, null);
            }
        }

        /// <summary>
        /// Called by the host with the measured distance; the typed calibration length divided by
        /// it gives units per measured step, written into X, Y or both depending on the radio
        /// choice.
        /// </summary>
        public void SetCalibration(double distance)
        {
           
            double realDistance = 0;
            try
            {
                realDistance = double.Parse(txtBaseDistance.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Error on Calibration Laength");
                return;
            }
            // Example: a length of 10 in µm over a measured distance of 250 gives 0.04, which the
            // format below writes as "0.04".
            double scale = realDistance / distance;
            if (radioCalibrationBoth.Checked)
            {
                // The format keeps up to 17 decimals and drops trailing zeros, so 0.5 prints as
                // "0.5" and 2 prints as "2".
                txtCalibrationX.Text = scale.ToString("0.#################");
                txtCalibrationY.Text = scale.ToString("0.#################");
            }
            else if (radioCalibrationX.Checked)
            {
                txtCalibrationX.Text = scale.ToString("0.#################");
            }
            else if (radioCalibrationY.Checked)
            {
                txtCalibrationY.Text = scale.ToString("0.#################");
            }
            this.Visible = true;
        }

        /// <summary>
        /// Shows the selected preset and sets which list buttons apply; a selection of -1, such as
        /// after removing the first item, is ignored.
        /// </summary>
        private void lbPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbPresets.SelectedIndex == -1)
                return;
            string name = lbPresets.Items[lbPresets.SelectedIndex].ToString();

            ViewPresetInformation(name);

            // The built-in PIXEL_MODE entry can only serve as a base for New; it cannot be edited,
            // removed or moved.
            if (name.Equals("PIXEL_MODE"))
            {
                btnNewPreset.Enabled = true;
                btnEditPreset.Enabled = false;
                btnRemovePreset.Enabled = false;
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
            else
            {
                btnNewPreset.Enabled = true;
                btnEditPreset.Enabled = true;
                btnRemovePreset.Enabled = true;
                // Down is offered only from index 1 up to the second-last item, and Up only from
                // index 2, so index 0 never takes part in a swap through these buttons.
                if (lbPresets.SelectedIndex > 0 && lbPresets.SelectedIndex < lbPresets.Items.Count - 1)
                    btnDown.Enabled = true;
                else
                    btnDown.Enabled = false;
                
                if (lbPresets.SelectedIndex > 1)
                    btnUp.Enabled = true;
                else
                    btnUp.Enabled = false;
            }
        }

        /// <summary>
        /// Locks the list and the list buttons so that only Save or Cancel can end the new-preset
        /// state.
        /// </summary>
        private void btnNewPreset_Click(object sender, EventArgs e)
        {
            btnNewPreset.Enabled = false;
            btnEditPreset.Enabled = false;
            btnRemovePreset.Enabled = false;
            btnUp.Enabled = false;
            btnDown.Enabled = false;

            btnSavePreset.Visible = true;
            btnCancelPreset.Visible = true;
            lbPresets.Enabled = false;

            NewPresetInformation();
        }

        /// <summary>
        /// Same locking as New, but keeps the shown preset's values for editing.
        /// </summary>
        private void btnEditPreset_Click(object sender, EventArgs e)
        {
            if (lbPresets.SelectedIndex == -1)
                return;
            btnNewPreset.Enabled = false;
            btnEditPreset.Enabled = false;
            btnRemovePreset.Enabled = false;
            btnUp.Enabled = false;
            btnDown.Enabled = false;

            btnSavePreset.Visible = true;
            btnCancelPreset.Visible = true;
            lbPresets.Enabled = false;
            EditPresetInformation();
        }

        /// <summary>
        /// Removes the selected preset from both config.Presets and the list, then selects the item
        /// above it.
        /// </summary>
        private void btnRemovePreset_Click(object sender, EventArgs e)
        {
            // Taken before removal; for the first item this is -1, which leaves nothing selected.
            int index = lbPresets.SelectedIndex - 1;
            if (lbPresets.SelectedIndex == -1)
                return;
            string name = lbPresets.Items[lbPresets.SelectedIndex].ToString();

            if (name.Equals("PIXEL_MODE"))
            {
                MessageBox.Show("Builtin Mode [PIXEL_MODE] can't removed.");
                return;
            }

            if (DialogResult.OK == MessageBox.Show("Remove this preset [" + name + "] ?", "Remove a preset", MessageBoxButtons.OKCancel))
            {
                model.Preset deletePreset = null;
                // Lookup by name is enough because Save keeps preset names unique.
                foreach (model.Preset preset in config.Presets)
                {
                    if (preset.Name.Equals(name))
                    {
                        deletePreset = preset;
                        break;
                    }
                }

                if (deletePreset != null)
                {
                    object deleteItem = lbPresets.Items[lbPresets.SelectedIndex];
                    config.Presets.Remove(deletePreset);
                    lbPresets.Items.Remove(deleteItem);
                    // Changing the selection fires lbPresets_SelectedIndexChanged, which shows the
                    // new neighbour and resets the buttons.
                    lbPresets.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Swaps the selected item with the one above it, in the list and in config.Presets at the
        /// same indices, keeping the two in step.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (lbPresets.SelectedIndex <= 0)
                return;
            object temp = lbPresets.Items[lbPresets.SelectedIndex - 1];
            lbPresets.Items[lbPresets.SelectedIndex - 1] = lbPresets.Items[lbPresets.SelectedIndex];
            lbPresets.Items[lbPresets.SelectedIndex] = temp;

            // Same swap on the preset objects; SelectedIndex is still the old position here, so
            // both swaps use matching indices.
            model.Preset preset = config.Presets[lbPresets.SelectedIndex - 1];
            config.Presets[lbPresets.SelectedIndex - 1] = config.Presets[lbPresets.SelectedIndex];
            config.Presets[lbPresets.SelectedIndex] = preset;

            // Moving the selection with the item fires the selection handler, which refreshes the
            // fields and the Up/Down states.
            lbPresets.SelectedIndex = lbPresets.SelectedIndex - 1;
        }

        /// <summary>
        /// Mirror of btnUp_Click: swaps with the item below in both collections and moves the
        /// selection down.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (lbPresets.SelectedIndex >= lbPresets.Items.Count - 1)
                return;
            object temp = lbPresets.Items[lbPresets.SelectedIndex + 1];
            lbPresets.Items[lbPresets.SelectedIndex + 1] = lbPresets.Items[lbPresets.SelectedIndex];
            lbPresets.Items[lbPresets.SelectedIndex] = temp;

            model.Preset preset = config.Presets[lbPresets.SelectedIndex + 1];
            config.Presets[lbPresets.SelectedIndex + 1] = config.Presets[lbPresets.SelectedIndex];
            config.Presets[lbPresets.SelectedIndex] = preset;
            lbPresets.SelectedIndex = lbPresets.SelectedIndex + 1;


        }

        /// <summary>
        /// On a failed validation nothing changes and the dialog stays in New or Edit mode.
        /// </summary>
        private void btnSavePreset_Click(object sender, EventArgs e)
        {
            if (!SavePresetInformation())
                return;

            // While the camera view is active a successful save closes the dialog, so FormClosed
            // saves the configuration and raises RefreshCalibration at once.
            if (Program.AppMain.ActiveDocumentMode == ViewConstants.CameraView)
            {
                Close();
                return;
            }

            // Both branches end up in the selection handler, which switches back to cmView and
            // restores the list buttons.
            if (mode == CommandMode.cmNew)
            {
                // The new preset was appended by SavePresetInformation, so the last index is the
                // preset just added.
                lbPresets.SelectedIndex = lbPresets.Items.Count - 1;
            }
            else if (mode == CommandMode.cmEdit)
            {
                // Called directly because the selection index does not change after an edit, so
                // the event would not fire.
                lbPresets_SelectedIndexChanged(null, null);
            }
            else
            {
                // In other modes SavePresetInformation changes nothing, and Save and Cancel stay
                // as they were.
                return;
            }
           
            btnSavePreset.Visible = false;
            btnCancelPreset.Visible = false;
            lbPresets.Enabled = true;
        }

        /// <summary>
        /// Leaves New or Edit without writing anything; the preset objects are only changed by
        /// Save.
        /// </summary>
        private void btnCancelPreset_Click(object sender, EventArgs e)
        {
            // A cancelled New clears the fields and re-enables only New; Edit, Remove, Up and Down
            // wait for the next selection.
            if (mode == CommandMode.cmNew)
            {
                ClearPresetInformation();
            }
            else if (mode == CommandMode.cmEdit)
            {
                // Reloads the unchanged preset, discarding any typed edits, and resets the
                // buttons.
                lbPresets_SelectedIndexChanged(null, null);
            }
            else
            {
                return;
            }
            btnNewPreset.Enabled = true;
            btnSavePreset.Visible = false;
            btnCancelPreset.Visible = false;
            lbPresets.Enabled = true;
        }

        /// <summary>
        /// Fills the list in config.Presets order, which creates the index-for-index match the
        /// reorder and remove handlers rely on.
        /// </summary>
        private void LoadPresets()
        {
            foreach (model.Preset preset in config.Presets)
            {
                lbPresets.Items.Add(preset.Name);
            }
            ClearPresetInformation();
        }

        /// <summary>
        /// Finds the preset by name, clears the fields, then fills them; if no preset matches, the
        /// fields stay cleared and mode stays cmNone.
        /// </summary>
        private void ViewPresetInformation(string name)
        {
            model.Preset curPreset = null;
            foreach (model.Preset preset in config.Presets)
            {
                if (preset.Name.Equals(name))
                {
                    curPreset = preset;
                    break;
                }
            }
            ClearPresetInformation();

            if (curPreset != null)
            {
                mode = CommandMode.cmView;

                txtPresetName.Text = curPreset.Name;
                txtMagnification.Text = curPreset.Magnification;

                // These are written before the unit is chosen; for a pixel unit the unit handler
                // then overwrites both with "1".
                txtCalibrationX.Text = curPreset.CalibrationX.ToString();
                txtCalibrationY.Text = curPreset.CalibrationY.ToString();

                // The combo index follows the designer's item order: pixel, mm, µm, nm. A unit
                // outside these four leaves no unit selected.
                switch (curPreset.UnitType)
                {
                    case UnitConstants.Pixel:
                        cboUnit.SelectedIndex = 0;
                        break;
                    case UnitConstants.MiliMeter:
                        cboUnit.SelectedIndex = 1;
                        break;
                    case UnitConstants.MicroMeter:
                        cboUnit.SelectedIndex = 2;
                        break;
                    case UnitConstants.NanoMeter:
                        cboUnit.SelectedIndex = 3;
                        break;
                }
                radioCalibrationBoth.Checked = true;
            }


        }

        /// <summary>
        /// Clears the fields, unlocks them and defaults the unit to index 2 (µm).
        /// </summary>
        private void NewPresetInformation()
        {
            ClearPresetInformation();
            txtPresetName.Enabled = true;
            txtMagnification.Enabled = true;

            txtCalibrationX.Enabled = true;
            txtCalibrationY.Enabled = true;
            txtBaseDistance.Enabled = true;
            cboUnit.Enabled = true;
            // Mode is still cmNone here, so the unit handler only updates the labels; the fields
            // were already unlocked above.
            cboUnit.SelectedIndex = 2;

            radioCalibrationBoth.Enabled = true;
            radioCalibrationX.Enabled = true;
            radioCalibrationY.Enabled = true;
            mode = CommandMode.cmNew;
            // An earlier pixel unit may have left the Calibrate button disabled.
            btnCalibration.Enabled = useCalibration;
        }

        /// <summary>
        /// Mode is set first so that any unit change made while editing unlocks or locks the
        /// calibration fields through the unit handler.
        /// </summary>
        private void EditPresetInformation()
        {
            mode = CommandMode.cmEdit;

            txtPresetName.Enabled = true;
            txtMagnification.Enabled = true;

            txtCalibrationX.Enabled = true;
            txtCalibrationY.Enabled = true;
            txtBaseDistance.Enabled = true;
            cboUnit.Enabled = true;


            radioCalibrationBoth.Enabled = true;
            radioCalibrationX.Enabled = true;
            radioCalibrationY.Enabled = true;
            // As the unit handler sets it for the preset's unit.
            btnCalibration.Enabled = useCalibration && cboUnit.SelectedIndex != 0;

        }

        /// <summary>
        /// Locks and empties every field and returns mode to cmNone; used by the constructor, View,
        /// New and Cancel.
        /// </summary>
        private void ClearPresetInformation()
        {
            txtPresetName.Enabled = false;
            txtMagnification.Enabled = false;

            txtCalibrationX.Enabled = false;
            txtCalibrationY.Enabled = false;
            txtBaseDistance.Enabled = false;
            cboUnit.Enabled = false;

            radioCalibrationBoth.Enabled = false;
            radioCalibrationX.Enabled = false;
            radioCalibrationY.Enabled = false;

            txtPresetName.Text = string.Empty;
            txtMagnification.Text = string.Empty;
            // An index of -1 makes the unit handler do nothing, so the unit labels keep their last
            // text.
            cboUnit.SelectedIndex = -1;

            txtCalibrationX.Text = string.Empty;
            txtCalibrationY.Text = string.Empty;
            txtBaseDistance.Text = string.Empty;

            radioCalibrationBoth.Checked = true;

            mode = CommandMode.cmNone;
        }

        /// <summary>
        /// Validates and writes the fields: in cmNew it appends a new preset to config.Presets and
        /// the list, in cmEdit it updates the selected preset in place. Returns false after showing
        /// a message on the first failed check; in other modes it returns true and writes nothing.
        /// </summary>
        private bool SavePresetInformation()
        {
            if (mode == CommandMode.cmNew)
            {
                if (string.IsNullOrEmpty(txtPresetName.Text))
                {
                    MessageBox.Show("Please Input the name of Preset.");
                    return false;
                }
                else
                {
                    // A new name must differ from every existing preset name.
                    foreach (model.Preset preset in config.Presets)
                    {
                        if (preset.Name == txtPresetName.Text)
                        {
                            MessageBox.Show("The name of preset should be unique. Please change the name.");
                            return false;
                        }
                    }
                }

                if (string.IsNullOrEmpty(txtMagnification.Text))
                {
                    MessageBox.Show("Please input this magnification scale.");
                    return false;
                }

                if (cboUnit.SelectedIndex == -1)
                {
                    MessageBox.Show("Please select a type of unit.");
                    return false;
                }

                double calibrationX;
                double calibrationY;
                try
                {
                    calibrationX = double.Parse(txtCalibrationX.Text);
                    calibrationY = double.Parse(txtCalibrationY.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show("Please input a number.");
                    return false;
                }

                model.Preset newPreset = new model.Preset();
                newPreset.Name = txtPresetName.Text;
                newPreset.Magnification = txtMagnification.Text;
                // Maps the combo index back to a unit constant, the reverse of the switch in
                // ViewPresetInformation.
                switch (cboUnit.SelectedIndex)
                {
                    case 0:
                        newPreset.UnitType = UnitConstants.Pixel;
                        break;
                    case 1:
                        newPreset.UnitType = UnitConstants.MiliMeter;
                        break;
                    case 2:
                        newPreset.UnitType = UnitConstants.MicroMeter;
                        break;
                    case 3:
                        newPreset.UnitType = UnitConstants.NanoMeter;
                        break;
                }
                newPreset.CalibrationX = calibrationX;
                newPreset.CalibrationY = calibrationY;

                // Only new presets get their ruler, grid line and circular line units from the
                // chosen unit; editing leaves these unchanged.
                newPreset.RulerUnit = newPreset.UnitType;
                newPreset.GridLineUnit = newPreset.UnitType;
                newPreset.CircularLineUnit = newPreset.UnitType;

                // Appending to both collections keeps the list aligned with config.Presets.
                config.Presets.Add(newPreset);
                lbPresets.Items.Add(newPreset.Name);

            }
            else if (mode == CommandMode.cmEdit)
            {
                if (string.IsNullOrEmpty(txtPresetName.Text))
                {
                    MessageBox.Show("Please Input the name of Preset.");
                    return false;
                }
                else
                {
                    // The preset being edited may keep its own name; only a clash with another
                    // preset is rejected.
                    foreach (model.Preset preset in config.Presets)
                    {
                        if (preset.Name != lbPresets.SelectedItem.ToString() 
                            && preset.Name == txtPresetName.Text)
                        {
                            MessageBox.Show("The name of preset should be unique. Please change the name.");
                            return false;
                        }
                    }
                }
                if (string.IsNullOrEmpty(txtMagnification.Text))
                {
                    MessageBox.Show("Please input this magnification scale.");
                    return false;
                }
                if (cboUnit.SelectedIndex == -1)
                {
                    MessageBox.Show("Please select a type of unit.");
                    return false;
                }

                double calibrationX;
                double calibrationY;
                try
                {
                    calibrationX = double.Parse(txtCalibrationX.Text);
                    calibrationY = double.Parse(txtCalibrationY.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show("Please input a number.");
                    return false;
                }

                model.Preset curPreset = null;
                foreach (model.Preset preset in config.Presets)
                {
                    // List items are the name strings added by LoadPresets and Save, so comparing
                    // the name with the selected item matches by text.
                    if (preset.Name.Equals(lbPresets.SelectedItem))
                    {
                        curPreset = preset;
                        break;
                    }
                }
                if (curPreset != null)
                {
                    // A rename updates both the preset and its list entry so that later name
                    // lookups still find it.
                    if (!txtPresetName.Text.Equals(lbPresets.SelectedItem))
                    {
                        curPreset.Name = txtPresetName.Text;
                        lbPresets.Items[lbPresets.SelectedIndex] = txtPresetName.Text;
                    }
                    curPreset.Magnification = txtMagnification.Text;
                    switch (cboUnit.SelectedIndex)
                    {
                        case 0:
                            curPreset.UnitType = UnitConstants.Pixel;
                            break;
                        case 1:
                            curPreset.UnitType = UnitConstants.MiliMeter;
                            break;
                        case 2:
                            curPreset.UnitType = UnitConstants.MicroMeter;
                            break;
                        case 3:
                            curPreset.UnitType = UnitConstants.NanoMeter;
                            break;
                    }
                    curPreset.CalibrationX = calibrationX;
                    curPreset.CalibrationY = calibrationY;
                }
            }
            return true;
        }

        /// <summary>
        /// Removals, reorders and saved edits change config.Presets at once; they are handed to
        /// SaveConfiguration here on every close, including after Cancel.
        /// </summary>
        private void frmCalibration_FormClosed(object sender, FormClosedEventArgs e)
        {
            config.SaveConfiguration();
            if (RefreshCalibration != null)
            {
                RefreshCalibration(this, null);
            }
        }
        /// <summary>
        /// Updates the unit labels for the chosen unit and, only in New or Edit mode, locks or
        /// unlocks the calibration entry.
        /// </summary>
        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboUnit.SelectedIndex >= 0)
            {
                if (cboUnit.SelectedIndex == 0)
                {
                    lblUnitX.Text = "Pixel";
                    lblUnitY.Text = "Pixel";
                    lblUnitCalibration.Text = "";

                    // A pixel unit forces both factors to 1 in every mode and, while editing,
                    // blocks typing or measuring them.
                    txtCalibrationX.Text = "1";
                    txtCalibrationY.Text = "1";

                    if (mode == CommandMode.cmEdit || mode == CommandMode.cmNew)
                    {
                        txtCalibrationX.Enabled = false;
                        txtCalibrationY.Enabled = false;
                        btnCalibration.Enabled = false;
                    }
                }
                else
                {
                    // The label shows the combo text with "/P" appended, for example "mm" becomes
                    // "mm/P".
                    string unitStr = (string)cboUnit.Items[cboUnit.SelectedIndex];
                    lblUnitX.Text = unitStr + "/P";
                    lblUnitY.Text = unitStr + "/P";
                    lblUnitCalibration.Text = unitStr;

                    if (mode == CommandMode.cmEdit
                    || mode == CommandMode.cmNew)
                    {
                        txtCalibrationX.Enabled = true;
                        txtCalibrationY.Enabled = true;
                        if(useCalibration)
                            btnCalibration.Enabled = true;
                    }
                }
            }
        }
    }
}
