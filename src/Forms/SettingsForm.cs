/*
 * Shows the stored preferences in a two-tab settings dialog and writes each edit straight back to
 * the settings objects. The Load handler fills the key lists, builds the two control groups and
 * then loads each settings area into its controls. From then on, the control handlers update
 * Settings.Default as the user edits, and FormClosing persists it. The custom key map goes to
 * CustomKeys instead and is saved by the combo handler and the Save button. The client-type radio
 * buttons and the overlay-position check boxes are kept to one choice each by handlers that walk
 * the lists built in Load.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using KinEmote.Properties;

#endregion

namespace KinEmote.Forms
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Built in SettingsForm_Load; radioButtonClientType_CheckedChanged walks this list, so it
        /// must exist before any radio button is checked.
        /// </summary>
        private List<RadioButton> _clientTypeRadioButtons;
        /// <summary>
        /// Built in SettingsForm_Load and walked by checkBoxPos_CheckedChanged, so it must exist
        /// before LoadGeneralSettings checks a position box.
        /// </summary>
        private List<CheckBox> _overlayWindowPositionCheckBoxes;

        public SettingsForm()
        {
            InitializeComponent();
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            // Every key name is added to each of the seven combo boxes before the key map is
            // loaded. Setting SelectedItem to a string that is not in Items leaves the combo with
            // no selection.
            foreach (var comboBox in tabPageHandSettings.Controls.OfType<ComboBox>())
                foreach (string key in Enum.GetNames(typeof (Keys)))
                    comboBox.Items.Add(key);

            _clientTypeRadioButtons = new List<RadioButton>
                                          {
                                              radioButtonCustomKeymap,
                                              radioButtonVMouse,
                                              radioButtonXBMC,
                                              radioButtonBoxee
                                          };

            _overlayWindowPositionCheckBoxes = new List<CheckBox>
                                                   {
                                                       checkBoxPosTopLeft,
                                                       checkBoxPosTopRight,
                                                       checkBoxPosBottomLeft,
                                                       checkBoxPosBottomRight
                                                   };

            // The order matters: the lists above must exist before these loaders set Checked. Each
            // Checked change runs a handler that writes the same value back to the settings.
            LoadSessionStartSettings();
            LoadKeymapFromSettings();
            LoadClientTypeSettings();
            LoadGeneralSettings();
        }

        private void LoadGeneralSettings()
        {
            //load all values from properties

            textBoxIp.Text = Properties.Settings.Default.IpAddress;

            checkBoxVideoFeedBack.Checked = Properties.Settings.Default.StreamViewerAutoStart;

            // Checking a box here fires checkBoxPos_CheckedChanged, which clears the other three
            // boxes and stores the same position again. If the stored value matches no case, no
            // box is checked.
            switch (Properties.Settings.Default.StreamViewerPosition)
            {
                case StreamViewerPosition.TopLeft:
                    checkBoxPosTopLeft.Checked = true;
                    break;
                case StreamViewerPosition.TopRight:
                    checkBoxPosTopRight.Checked = true;
                    break;
                case StreamViewerPosition.BottomLeft:
                    checkBoxPosBottomLeft.Checked = true;
                    break;
                case StreamViewerPosition.BottomRight:
                    checkBoxPosBottomRight.Checked = true;
                    break;
            }
        }

        private void LoadSessionStartSettings()
        {
            // A value other than "Wave" or "Click" leaves both boxes as they are. This matters
            // because the session-start handler calls back here to restore a choice.
            switch (Settings.Default.SessionStartGesture)
            {
                case "Wave":
                    checkBoxWave.Checked = true;
                    checkBoxPush.Checked = false;
                    break;
                case "Click":
                    checkBoxPush.Checked = true;
                    checkBoxWave.Checked = false;
                    break;
            }
        }

        private void LoadClientTypeSettings()
        {
            // Setting Checked fires radioButtonClientType_CheckedChanged, which clears the other
            // buttons and writes the same ClientType back.
            switch (Settings.Default.ClientType)
            {
                case ClientType.XBMC:
                    radioButtonXBMC.Checked = true;
                    break;
                case ClientType.Boxee:
                    radioButtonBoxee.Checked = true;
                    break;
                case ClientType.Mouse:
                    radioButtonVMouse.Checked = true;
                    break;
                case ClientType.Custom:
                    radioButtonCustomKeymap.Checked = true;
                    break;
            }
        }

        private void SaveKeymapToSettings()
        {
            // KeysConverter turns a name from the combo box back into its Keys value, for example
            // "F5" into Keys.F5.
            var converter = new KeysConverter();

            //make sure all fields have data
            if (tabPageHandSettings.Controls.OfType<ComboBox>().Any(comboBox => comboBox.SelectedItem == null)) return;

            // Reaching this point means every combo has a selection, because the check above
            // returns early. So the seven keys are always written and saved together, never in
            // part.
            CustomKeys.Default.BackUp = (Keys) converter.ConvertFromString(comboBoxBackUp.SelectedItem.ToString());
            CustomKeys.Default.BackLeft = (Keys) converter.ConvertFromString(comboBoxBackLeft.SelectedItem.ToString());
            CustomKeys.Default.BackRight = (Keys) converter.ConvertFromString(comboBoxBackRight.SelectedItem.ToString());
            CustomKeys.Default.MidUp = (Keys) converter.ConvertFromString(comboBoxMidUp.SelectedItem.ToString());
            CustomKeys.Default.MidDown = (Keys) converter.ConvertFromString(comboBoxMidDown.SelectedItem.ToString());
            CustomKeys.Default.MidLeft = (Keys) converter.ConvertFromString(comboBoxMidLeft.SelectedItem.ToString());
            CustomKeys.Default.MidRight = (Keys) converter.ConvertFromString(comboBoxMidRight.SelectedItem.ToString());
            CustomKeys.Default.Save();
        }

        private void LoadKeymapFromSettings()
        {
            // Keys.ToString gives the enum name, which matches an entry added in
            // SettingsForm_Load, so the stored key becomes the selected item.
            comboBoxBackUp.SelectedItem = CustomKeys.Default.BackUp.ToString();
            comboBoxBackLeft.SelectedItem = CustomKeys.Default.BackLeft.ToString();
            comboBoxBackRight.SelectedItem = CustomKeys.Default.BackRight.ToString();
            comboBoxMidUp.SelectedItem = CustomKeys.Default.MidUp.ToString();
            comboBoxMidDown.SelectedItem = CustomKeys.Default.MidDown.ToString();
            comboBoxMidLeft.SelectedItem = CustomKeys.Default.MidLeft.ToString();
            comboBoxMidRight.SelectedItem = CustomKeys.Default.MidRight.ToString();
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            // Only CustomKeys is saved here; Settings.Default is saved by
            // SettingsForm_FormClosing, which Close triggers.
            SaveKeymapToSettings();
            this.Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            // Closing still raises FormClosing, so values already written to Settings.Default by
            // the handlers are saved there as well.
            this.Close();
        }

        private void checkBoxSessionStart_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = (CheckBox) sender;

            // Checking one box stores its gesture and unchecks the other. That uncheck re-enters
            // this handler, which then finds one box still checked and does nothing.
            if (checkBox.Checked)
            {
                if (checkBox == checkBoxWave)
                {
                    Settings.Default.SessionStartGesture = "Wave";
                    checkBoxPush.Checked = false;
                }
                else if (checkBox == checkBoxPush)
                {
                    Settings.Default.SessionStartGesture = "Click";
                    checkBoxWave.Checked = false;
                }
            }
            else if (!checkBoxPush.Checked && !checkBoxWave.Checked)
            {
                //Reset to previous setting;
                LoadSessionStartSettings();
            }
        }

        private void radioButtonClientType_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = (RadioButton) sender;

            // Only the newly checked button does any work; each button it clears re-enters this
            // handler and returns here.
            if (!radioButton.Checked) return;

            foreach (
                var button in
                    _clientTypeRadioButtons.Where(button => !button.Equals(radioButton))) button.Checked = false;

            // The mapping uses the control's Name string, so renaming a radio button in the
            // designer stops it from setting ClientType.
            switch (radioButton.Name)
            {
                case "radioButtonXBMC":
                    Settings.Default.ClientType = ClientType.XBMC;
                    break;
                case "radioButtonBoxee":
                    Settings.Default.ClientType = ClientType.Boxee;
                    break;
                case "radioButtonVMouse":
                    Settings.Default.ClientType = ClientType.Mouse;
                    break;
                case "radioButtonCustomKeymap":
                    Settings.Default.ClientType = ClientType.Custom;
                    break;
            }
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //the 'after' combobox changes also trigger the event during the 'load' phase, 
            //so we only save if the form is done loading
            if (Visible)
                SaveKeymapToSettings();
        }

        private void textBoxIp_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke stores the raw text; it reaches disk only when the form closes.
            Settings.Default.IpAddress = textBoxIp.Text;
        }

        private void checkBoxVideoFeedBack_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.StreamViewerAutoStart = checkBoxVideoFeedBack.Checked;
        }

        private void checkBoxPos_CheckedChanged(object sender, EventArgs e)
        {
            var sendingCheckBox = (CheckBox) sender;

            // Unchecking the only checked box leaves no box checked and StreamViewerPosition
            // unchanged.
            if (!sendingCheckBox.Checked) return;

            //disable all the other checkboxes
            foreach (var checkBox in _overlayWindowPositionCheckBoxes.Where(checkBox => !checkBox.Equals(sendingCheckBox)))
            {
                checkBox.Checked = false;
            }

            // The position comes from the Tag strings set in the designer, not from the control
            // names.
            switch ((string) sendingCheckBox.Tag)
            {
                case "TopLeft":
                    Settings.Default.StreamViewerPosition = StreamViewerPosition.TopLeft;
                    break;
                case "TopRight":
                    Settings.Default.StreamViewerPosition = StreamViewerPosition.TopRight;
                    break;
                case "BottomLeft":
                    Settings.Default.StreamViewerPosition = StreamViewerPosition.BottomLeft;
                    break;
                case "BottomRight":
                    Settings.Default.StreamViewerPosition = StreamViewerPosition.BottomRight;
                    break;
            }
        }

        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs however the form closes: by Save, by Cancel or by the window's close box.
            Properties.Settings.Default.Save();
        }

        private void trackBarHeadAngle_Scroll(object sender, EventArgs e)
        {
            // The track bar range of -127 to 127 fits in an sbyte, so the cast keeps the value.
            // The tilt is sent as the user scrolls and is not stored in the settings.
            LedSender.ChangeHeadTilt((sbyte) trackBarHeadAngle.Value);
        }
    }
}
