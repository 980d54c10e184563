/*
 * Main window. On load it creates the shared OpenNIInstance and builds a mouse or button handler
 * from the saved ClientType. For XBMC or Boxee it also sends a "Connected" notification over the
 * network. It subscribes to the session manager's start and end events so it can show and hide a
 * StreamViewForm when StreamViewerAutoStart is set. Closing the settings window starts a new copy
 * of the executable and closes this one, so Main_Load reads the changed settings again. Closing
 * the form disposes the handler and then the OpenNI instance.
 */
namespace KinEmote.Forms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using xn;
    using xnv;
    using Point = System.Drawing.Point;
    using Properties;

    public class MainForm : Form
    {
        #region forms controls

        private IContainer components;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem openSettingsToolStripMenuItem;
        private NotifyIcon notifyIcon;

        #endregion

       /// <summary>
       /// Created in Main_Load, passed to the handler and the stream viewer, and disposed in
       /// OnClosing.
       /// </summary>
       private OpenNIInstance _openNiInstance;

        /// <summary>
        /// A MouseHandler or a ButtonHandler, depending on the saved ClientType. It stays null if
        /// Connect throws before assigning it.
        /// </summary>
        private Handler handler;
        private SettingsForm _settingsForm;
        private StreamViewForm _streamViewerForm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.mainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(314, 24);
            this.mainMenuStrip.TabIndex = 9;
            this.mainMenuStrip.Text = "menuStripMain";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSettingsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // openSettingsToolStripMenuItem
            // 
            this.openSettingsToolStripMenuItem.Name = "openSettingsToolStripMenuItem";
            this.openSettingsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.openSettingsToolStripMenuItem.Text = "Settings";
            this.openSettingsToolStripMenuItem.Click += new System.EventHandler(this.openSettingsToolStripMenuItem_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "KinEmote";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::KinEmote.Properties.Resources.KinEmote_Interface_on;
            this.ClientSize = new System.Drawing.Size(314, 417);
            this.Controls.Add(this.mainMenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenuStrip;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "KinEmote v0.4";
            this.Load += new System.EventHandler(this.Main_Load);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The OpenNI instance must exist before Connect, because Connect passes it to the handler
        /// and subscribes to its session manager.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            _openNiInstance = new OpenNIInstance();

            Connect();

            if (Settings.Default.StreamViewerAutoStart)
            {
                _streamViewerForm = new StreamViewForm(_openNiInstance);
            }
        }

        private void openSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An open settings window is reused. A new one is built only when none exists or the
            // last one was disposed, so the close handler is attached once per window.
            if (_settingsForm == null || _settingsForm.IsDisposed)
            {
                _settingsForm = new SettingsForm();

                _settingsForm.FormClosed += _settingsForm_Closed;
            }
             
            _settingsForm.Show();
        }

        /// <summary>
        /// Hides both windows, launches a new process of the same executable and waits two seconds.
        /// It then closes this form, which runs OnClosing and releases the OpenNI instance.
        /// </summary>
        private void _settingsForm_Closed(object sender, EventArgs e)
        {
            _settingsForm.Hide();

            Hide();

            System.Diagnostics.Process.Start(Application.ExecutablePath);

            System.Threading.Thread.Sleep(2000);

            Close();
        }

        /// <summary>
        /// The handler is disposed before the OpenNI instance it was built from.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (handler != null)
                handler.Dispose();
            _openNiInstance.Dispose();

            base.OnClosing(e);
        }

        /// <summary>
        /// Runs on whatever thread raises SessionStart. The viewer is created on first need and
        /// shown through Invoke. That goes through the viewer when its handle needs marshalling,
        /// and otherwise through this form, so the change runs on the UI thread.
        /// </summary>
        private void NiteHandlerSessionStarted(ref Point3D ptPoint)
        {
            if(!Settings.Default.StreamViewerAutoStart)
            {
                return;
            }

            if(_streamViewerForm == null)
            {
                _streamViewerForm = new StreamViewForm(_openNiInstance);
            }

            if(_streamViewerForm.Visible)
            {
                return;
            }

            if (_streamViewerForm.InvokeRequired)
            {
                _streamViewerForm.Invoke(new Action(() => _streamViewerForm.Visible = true));
            }
            else
            {
                Invoke(new Action(() => _streamViewerForm.Visible = true));
            }
        }

        /// <summary>
        /// Hides the viewer through Invoke, but only when auto-start is on and the viewer is
        /// showing.
        /// </summary>
        private void NiteHandlerSessionEnded()
        {
            if(!Settings.Default.StreamViewerAutoStart)
            {
                return;
            }

            if (_streamViewerForm.Visible)
            {
                _streamViewerForm.Invoke(new Action(() => _streamViewerForm.Hide()));
            }
        }

        private void Connect()
        {
            // An earlier handler is only dereferenced here, not disposed.
            if (handler != null)
                handler = null;

            try
            {
                if (Settings.Default.ClientType == ClientType.Mouse)
                {
                    handler = new MouseHandler(_openNiInstance);
                }
                else
                {
                    handler = new ButtonHandler(_openNiInstance);

                    switch (Settings.Default.ClientType)
                    {
                        case ClientType.XBMC:
                        {
                            ButtonCodes.SetType(ClientType.XBMC);

                            // XBMC is reached on port 9777 and Boxee on 9770, both at the saved
                            // IpAddress. The sender is kept only long enough to send this
                            // notification.
                            var sender  = new ButtonSender(ClientType.XBMC, Settings.Default.IpAddress, 9777);

                            sender.SendNotification("KinEmote v0.4", "Connected");

                            break;
                        }
                        case ClientType.Boxee:
                        {
                            ButtonCodes.SetType(ClientType.Boxee);

                            var sender = new ButtonSender(ClientType.Boxee, Settings.Default.IpAddress, 9770);
                            sender.SendNotification("KinEmote v0.4", "Connected");

                            break;
                        }
                        case ClientType.Custom:
                        {
                            ButtonCodes.SetType(ClientType.Custom);
                            break;
                        }
                    }
                }
                // Session events are subscribed only if everything above succeeded; any exception
                // is shown to the user, and may leave the form with no handler.
                _openNiInstance.sessionManager.SessionStart += NiteHandlerSessionStarted;
                _openNiInstance.sessionManager.SessionEnd += NiteHandlerSessionEnded;
            }
            catch (Exception exception)
            {
                // Only the message is shown, and the form stays open.
                MessageBox.Show("Connection failed: " + exception.Message);
            }
        }
    }
}
