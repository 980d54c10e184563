namespace KinEmote.Forms
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageHandSettings = new System.Windows.Forms.TabPage();
            this.comboBoxMidUp = new System.Windows.Forms.ComboBox();
            this.comboBoxMidLeft = new System.Windows.Forms.ComboBox();
            this.comboBoxMidDown = new System.Windows.Forms.ComboBox();
            this.comboBoxMidRight = new System.Windows.Forms.ComboBox();
            this.comboBoxBackUp = new System.Windows.Forms.ComboBox();
            this.comboBoxBackLeft = new System.Windows.Forms.ComboBox();
            this.comboBoxBackRight = new System.Windows.Forms.ComboBox();
            this.radioButtonXBMC = new System.Windows.Forms.RadioButton();
            this.radioButtonBoxee = new System.Windows.Forms.RadioButton();
            this.radioButtonVMouse = new System.Windows.Forms.RadioButton();
            this.radioButtonCustomKeymap = new System.Windows.Forms.RadioButton();
            this.checkBoxWave = new System.Windows.Forms.CheckBox();
            this.checkBoxPush = new System.Windows.Forms.CheckBox();
            this.pictureBoxBG = new System.Windows.Forms.PictureBox();
            this.tabPageGeneralSettings = new System.Windows.Forms.TabPage();
            this.trackBarHeadAngle = new System.Windows.Forms.TrackBar();
            this.checkBoxPosBottomRight = new System.Windows.Forms.CheckBox();
            this.checkBoxPosBottomLeft = new System.Windows.Forms.CheckBox();
            this.checkBoxPosTopRight = new System.Windows.Forms.CheckBox();
            this.checkBoxPosTopLeft = new System.Windows.Forms.CheckBox();
            this.checkBoxVideoFeedBack = new System.Windows.Forms.CheckBox();
            this.textBoxIp = new System.Windows.Forms.TextBox();
            this.pictureBoxGeneralBG = new System.Windows.Forms.PictureBox();
            this.butSave = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.tabControlSettings.SuspendLayout();
            this.tabPageHandSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBG)).BeginInit();
            this.tabPageGeneralSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHeadAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGeneralBG)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPageHandSettings);
            this.tabControlSettings.Controls.Add(this.tabPageGeneralSettings);
            this.tabControlSettings.Location = new System.Drawing.Point(0, 1);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(664, 800);
            this.tabControlSettings.TabIndex = 4;
            // 
            // tabPageHandSettings
            // 
            this.tabPageHandSettings.Controls.Add(this.comboBoxMidUp);
            this.tabPageHandSettings.Controls.Add(this.comboBoxMidLeft);
            this.tabPageHandSettings.Controls.Add(this.comboBoxMidDown);
            this.tabPageHandSettings.Controls.Add(this.comboBoxMidRight);
            this.tabPageHandSettings.Controls.Add(this.comboBoxBackUp);
            this.tabPageHandSettings.Controls.Add(this.comboBoxBackLeft);
            this.tabPageHandSettings.Controls.Add(this.comboBoxBackRight);
            this.tabPageHandSettings.Controls.Add(this.radioButtonXBMC);
            this.tabPageHandSettings.Controls.Add(this.radioButtonBoxee);
            this.tabPageHandSettings.Controls.Add(this.radioButtonVMouse);
            this.tabPageHandSettings.Controls.Add(this.radioButtonCustomKeymap);
            this.tabPageHandSettings.Controls.Add(this.checkBoxWave);
            this.tabPageHandSettings.Controls.Add(this.checkBoxPush);
            this.tabPageHandSettings.Controls.Add(this.pictureBoxBG);
            this.tabPageHandSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageHandSettings.Name = "tabPageHandSettings";
            this.tabPageHandSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHandSettings.Size = new System.Drawing.Size(656, 774);
            this.tabPageHandSettings.TabIndex = 0;
            this.tabPageHandSettings.Text = "Hand Settings";
            this.tabPageHandSettings.UseVisualStyleBackColor = true;
            // 
            // comboBoxMidUp
            // 
            this.comboBoxMidUp.FormattingEnabled = true;
            this.comboBoxMidUp.Location = new System.Drawing.Point(261, 216);
            this.comboBoxMidUp.Name = "comboBoxMidUp";
            this.comboBoxMidUp.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMidUp.TabIndex = 40;
            this.comboBoxMidUp.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBoxMidLeft
            // 
            this.comboBoxMidLeft.FormattingEnabled = true;
            this.comboBoxMidLeft.Location = new System.Drawing.Point(119, 305);
            this.comboBoxMidLeft.Name = "comboBoxMidLeft";
            this.comboBoxMidLeft.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMidLeft.TabIndex = 39;
            this.comboBoxMidLeft.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBoxMidDown
            // 
            this.comboBoxMidDown.FormattingEnabled = true;
            this.comboBoxMidDown.Location = new System.Drawing.Point(261, 391);
            this.comboBoxMidDown.Name = "comboBoxMidDown";
            this.comboBoxMidDown.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMidDown.TabIndex = 38;
            this.comboBoxMidDown.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBoxMidRight
            // 
            this.comboBoxMidRight.FormattingEnabled = true;
            this.comboBoxMidRight.Location = new System.Drawing.Point(405, 305);
            this.comboBoxMidRight.Name = "comboBoxMidRight";
            this.comboBoxMidRight.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMidRight.TabIndex = 37;
            this.comboBoxMidRight.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBoxBackUp
            // 
            this.comboBoxBackUp.FormattingEnabled = true;
            this.comboBoxBackUp.Location = new System.Drawing.Point(261, 476);
            this.comboBoxBackUp.Name = "comboBoxBackUp";
            this.comboBoxBackUp.Size = new System.Drawing.Size(121, 21);
            this.comboBoxBackUp.TabIndex = 36;
            this.comboBoxBackUp.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBoxBackLeft
            // 
            this.comboBoxBackLeft.FormattingEnabled = true;
            this.comboBoxBackLeft.Location = new System.Drawing.Point(119, 562);
            this.comboBoxBackLeft.Name = "comboBoxBackLeft";
            this.comboBoxBackLeft.Size = new System.Drawing.Size(121, 21);
            this.comboBoxBackLeft.TabIndex = 35;
            this.comboBoxBackLeft.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBoxBackRight
            // 
            this.comboBoxBackRight.FormattingEnabled = true;
            this.comboBoxBackRight.Location = new System.Drawing.Point(405, 562);
            this.comboBoxBackRight.Name = "comboBoxBackRight";
            this.comboBoxBackRight.Size = new System.Drawing.Size(121, 21);
            this.comboBoxBackRight.TabIndex = 34;
            this.comboBoxBackRight.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // radioButtonXBMC
            // 
            this.radioButtonXBMC.AutoSize = true;
            this.radioButtonXBMC.Location = new System.Drawing.Point(493, 153);
            this.radioButtonXBMC.Name = "radioButtonXBMC";
            this.radioButtonXBMC.Size = new System.Drawing.Size(14, 13);
            this.radioButtonXBMC.TabIndex = 33;
            this.radioButtonXBMC.TabStop = true;
            this.radioButtonXBMC.UseVisualStyleBackColor = true;
            this.radioButtonXBMC.CheckedChanged += new System.EventHandler(this.radioButtonClientType_CheckedChanged);
            // 
            // radioButtonBoxee
            // 
            this.radioButtonBoxee.AutoSize = true;
            this.radioButtonBoxee.Location = new System.Drawing.Point(384, 153);
            this.radioButtonBoxee.Name = "radioButtonBoxee";
            this.radioButtonBoxee.Size = new System.Drawing.Size(14, 13);
            this.radioButtonBoxee.TabIndex = 32;
            this.radioButtonBoxee.TabStop = true;
            this.radioButtonBoxee.UseVisualStyleBackColor = true;
            this.radioButtonBoxee.CheckedChanged += new System.EventHandler(this.radioButtonClientType_CheckedChanged);
            // 
            // radioButtonVMouse
            // 
            this.radioButtonVMouse.AutoSize = true;
            this.radioButtonVMouse.Location = new System.Drawing.Point(221, 153);
            this.radioButtonVMouse.Name = "radioButtonVMouse";
            this.radioButtonVMouse.Size = new System.Drawing.Size(14, 13);
            this.radioButtonVMouse.TabIndex = 31;
            this.radioButtonVMouse.TabStop = true;
            this.radioButtonVMouse.UseVisualStyleBackColor = true;
            this.radioButtonVMouse.CheckedChanged += new System.EventHandler(this.radioButtonClientType_CheckedChanged);
            // 
            // radioButtonCustomKeymap
            // 
            this.radioButtonCustomKeymap.AutoSize = true;
            this.radioButtonCustomKeymap.Location = new System.Drawing.Point(25, 153);
            this.radioButtonCustomKeymap.Name = "radioButtonCustomKeymap";
            this.radioButtonCustomKeymap.Size = new System.Drawing.Size(14, 13);
            this.radioButtonCustomKeymap.TabIndex = 30;
            this.radioButtonCustomKeymap.TabStop = true;
            this.radioButtonCustomKeymap.UseVisualStyleBackColor = true;
            this.radioButtonCustomKeymap.CheckedChanged += new System.EventHandler(this.radioButtonClientType_CheckedChanged);
            // 
            // checkBoxWave
            // 
            this.checkBoxWave.AutoSize = true;
            this.checkBoxWave.Location = new System.Drawing.Point(410, 45);
            this.checkBoxWave.Name = "checkBoxWave";
            this.checkBoxWave.Size = new System.Drawing.Size(15, 14);
            this.checkBoxWave.TabIndex = 29;
            this.checkBoxWave.UseVisualStyleBackColor = true;
            this.checkBoxWave.CheckedChanged += new System.EventHandler(this.checkBoxSessionStart_CheckedChanged);
            // 
            // checkBoxPush
            // 
            this.checkBoxPush.AutoSize = true;
            this.checkBoxPush.Location = new System.Drawing.Point(117, 45);
            this.checkBoxPush.Name = "checkBoxPush";
            this.checkBoxPush.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPush.TabIndex = 28;
            this.checkBoxPush.UseVisualStyleBackColor = true;
            this.checkBoxPush.CheckedChanged += new System.EventHandler(this.checkBoxSessionStart_CheckedChanged);
            // 
            // pictureBoxBG
            // 
            this.pictureBoxBG.Image = global::KinEmote.Properties.Resources.Hand_Control_Panel;
            this.pictureBoxBG.Location = new System.Drawing.Point(-10, -8);
            this.pictureBoxBG.Name = "pictureBoxBG";
            this.pictureBoxBG.Size = new System.Drawing.Size(676, 794);
            this.pictureBoxBG.TabIndex = 26;
            this.pictureBoxBG.TabStop = false;
            // 
            // tabPageGeneralSettings
            // 
            this.tabPageGeneralSettings.Controls.Add(this.trackBarHeadAngle);
            this.tabPageGeneralSettings.Controls.Add(this.checkBoxPosBottomRight);
            this.tabPageGeneralSettings.Controls.Add(this.checkBoxPosBottomLeft);
            this.tabPageGeneralSettings.Controls.Add(this.checkBoxPosTopRight);
            this.tabPageGeneralSettings.Controls.Add(this.checkBoxPosTopLeft);
            this.tabPageGeneralSettings.Controls.Add(this.checkBoxVideoFeedBack);
            this.tabPageGeneralSettings.Controls.Add(this.textBoxIp);
            this.tabPageGeneralSettings.Controls.Add(this.pictureBoxGeneralBG);
            this.tabPageGeneralSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneralSettings.Name = "tabPageGeneralSettings";
            this.tabPageGeneralSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneralSettings.Size = new System.Drawing.Size(656, 774);
            this.tabPageGeneralSettings.TabIndex = 1;
            this.tabPageGeneralSettings.Text = "General Settings";
            this.tabPageGeneralSettings.UseVisualStyleBackColor = true;
            // 
            // trackBarHeadAngle
            // 
            this.trackBarHeadAngle.BackColor = System.Drawing.Color.White;
            this.trackBarHeadAngle.Location = new System.Drawing.Point(44, 429);
            this.trackBarHeadAngle.Maximum = 127;
            this.trackBarHeadAngle.Minimum = -127;
            this.trackBarHeadAngle.Name = "trackBarHeadAngle";
            this.trackBarHeadAngle.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarHeadAngle.Size = new System.Drawing.Size(45, 125);
            this.trackBarHeadAngle.TabIndex = 9;
            this.trackBarHeadAngle.TickFrequency = 20;
            this.trackBarHeadAngle.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarHeadAngle.Scroll += new System.EventHandler(this.trackBarHeadAngle_Scroll);
            // 
            // checkBoxPosBottomRight
            // 
            this.checkBoxPosBottomRight.AutoSize = true;
            this.checkBoxPosBottomRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.checkBoxPosBottomRight.Location = new System.Drawing.Point(561, 340);
            this.checkBoxPosBottomRight.Name = "checkBoxPosBottomRight";
            this.checkBoxPosBottomRight.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPosBottomRight.TabIndex = 8;
            this.checkBoxPosBottomRight.Tag = "BottomRight";
            this.checkBoxPosBottomRight.UseVisualStyleBackColor = false;
            this.checkBoxPosBottomRight.CheckedChanged += new System.EventHandler(this.checkBoxPos_CheckedChanged);
            // 
            // checkBoxPosBottomLeft
            // 
            this.checkBoxPosBottomLeft.AutoSize = true;
            this.checkBoxPosBottomLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.checkBoxPosBottomLeft.Location = new System.Drawing.Point(434, 340);
            this.checkBoxPosBottomLeft.Name = "checkBoxPosBottomLeft";
            this.checkBoxPosBottomLeft.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPosBottomLeft.TabIndex = 7;
            this.checkBoxPosBottomLeft.Tag = "BottomLeft";
            this.checkBoxPosBottomLeft.UseVisualStyleBackColor = false;
            this.checkBoxPosBottomLeft.CheckedChanged += new System.EventHandler(this.checkBoxPos_CheckedChanged);
            // 
            // checkBoxPosTopRight
            // 
            this.checkBoxPosTopRight.AutoSize = true;
            this.checkBoxPosTopRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.checkBoxPosTopRight.Location = new System.Drawing.Point(561, 216);
            this.checkBoxPosTopRight.Name = "checkBoxPosTopRight";
            this.checkBoxPosTopRight.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPosTopRight.TabIndex = 6;
            this.checkBoxPosTopRight.Tag = "TopRight";
            this.checkBoxPosTopRight.UseVisualStyleBackColor = false;
            this.checkBoxPosTopRight.CheckedChanged += new System.EventHandler(this.checkBoxPos_CheckedChanged);
            // 
            // checkBoxPosTopLeft
            // 
            this.checkBoxPosTopLeft.AutoSize = true;
            this.checkBoxPosTopLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.checkBoxPosTopLeft.Location = new System.Drawing.Point(434, 216);
            this.checkBoxPosTopLeft.Name = "checkBoxPosTopLeft";
            this.checkBoxPosTopLeft.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPosTopLeft.TabIndex = 5;
            this.checkBoxPosTopLeft.Tag = "TopLeft";
            this.checkBoxPosTopLeft.UseVisualStyleBackColor = false;
            this.checkBoxPosTopLeft.CheckedChanged += new System.EventHandler(this.checkBoxPos_CheckedChanged);
            // 
            // checkBoxVideoFeedBack
            // 
            this.checkBoxVideoFeedBack.AutoSize = true;
            this.checkBoxVideoFeedBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(222)))), ((int)(((byte)(150)))));
            this.checkBoxVideoFeedBack.Location = new System.Drawing.Point(19, 147);
            this.checkBoxVideoFeedBack.Name = "checkBoxVideoFeedBack";
            this.checkBoxVideoFeedBack.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVideoFeedBack.TabIndex = 2;
            this.checkBoxVideoFeedBack.UseVisualStyleBackColor = false;
            this.checkBoxVideoFeedBack.CheckedChanged += new System.EventHandler(this.checkBoxVideoFeedBack_CheckedChanged);
            // 
            // textBoxIp
            // 
            this.textBoxIp.Location = new System.Drawing.Point(44, 89);
            this.textBoxIp.Name = "textBoxIp";
            this.textBoxIp.Size = new System.Drawing.Size(119, 20);
            this.textBoxIp.TabIndex = 1;
            this.textBoxIp.TextChanged += new System.EventHandler(this.textBoxIp_TextChanged);
            // 
            // pictureBoxGeneralBG
            // 
            this.pictureBoxGeneralBG.Image = global::KinEmote.Properties.Resources.Video_Control_Panel;
            this.pictureBoxGeneralBG.Location = new System.Drawing.Point(-10, -8);
            this.pictureBoxGeneralBG.Name = "pictureBoxGeneralBG";
            this.pictureBoxGeneralBG.Size = new System.Drawing.Size(670, 627);
            this.pictureBoxGeneralBG.TabIndex = 0;
            this.pictureBoxGeneralBG.TabStop = false;
            // 
            // butSave
            // 
            this.butSave.Location = new System.Drawing.Point(490, 670);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(75, 23);
            this.butSave.TabIndex = 5;
            this.butSave.Text = "Save";
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(575, 670);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = "Cancel";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(659, 702);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.tabControlSettings);
            this.Name = "SettingsForm";
            this.Text = "General Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageHandSettings.ResumeLayout(false);
            this.tabPageHandSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBG)).EndInit();
            this.tabPageGeneralSettings.ResumeLayout(false);
            this.tabPageGeneralSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHeadAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGeneralBG)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabPageHandSettings;
        private System.Windows.Forms.ComboBox comboBoxMidUp;
        private System.Windows.Forms.ComboBox comboBoxMidLeft;
        private System.Windows.Forms.ComboBox comboBoxMidDown;
        private System.Windows.Forms.ComboBox comboBoxMidRight;
        private System.Windows.Forms.ComboBox comboBoxBackUp;
        private System.Windows.Forms.ComboBox comboBoxBackLeft;
        private System.Windows.Forms.ComboBox comboBoxBackRight;
        private System.Windows.Forms.RadioButton radioButtonXBMC;
        private System.Windows.Forms.RadioButton radioButtonBoxee;
        private System.Windows.Forms.RadioButton radioButtonVMouse;
        private System.Windows.Forms.RadioButton radioButtonCustomKeymap;
        private System.Windows.Forms.CheckBox checkBoxWave;
        private System.Windows.Forms.CheckBox checkBoxPush;
        private System.Windows.Forms.PictureBox pictureBoxBG;
        private System.Windows.Forms.TabPage tabPageGeneralSettings;
        private System.Windows.Forms.PictureBox pictureBoxGeneralBG;
        private System.Windows.Forms.TextBox textBoxIp;
        private System.Windows.Forms.CheckBox checkBoxVideoFeedBack;
        private System.Windows.Forms.CheckBox checkBoxPosBottomRight;
        private System.Windows.Forms.CheckBox checkBoxPosBottomLeft;
        private System.Windows.Forms.CheckBox checkBoxPosTopRight;
        private System.Windows.Forms.CheckBox checkBoxPosTopLeft;
        private System.Windows.Forms.TrackBar trackBarHeadAngle;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Button butCancel;
    }
}
