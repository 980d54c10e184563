using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using KinEmote.Forms;
using KinEmote.Properties;
using xn;
using Xunit;

namespace KinEmote.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Session at Z 1500 and a left swipe on the main plane; the hand at 1700 is 200 past the
        /// focus, over 150, so the right swipe, down swipe and push are made on the back plane.
        /// </summary>
        private static readonly string[] Gestures =
        {
            "wait 500", "session 0 0 1500", "swipe left", "hand 0 0 1700", "swipe right", "swipe down", "push",
            "end"
        };

        /// <summary>
        /// Settings.Default is shared by every test, so each start sets every value the main window
        /// reads, and whatever is set here stays for the tests that follow.
        /// </summary>
        private static MainForm Start(ClientType clientType, bool streamViewer = false, string ipAddress = "127.0.0.1")
        {
            Settings.Default.ClientType = clientType;
            Settings.Default.IpAddress = ipAddress;
            Settings.Default.StreamViewerAutoStart = streamViewer;
            var form = new MainForm();
            form.Show();
            return form;
        }

        [Fact]
        public void StartShowsTheMainWindowWithItsSettingsMenu()
        {
            using (new Sensor())
            {
                var form = Start(ClientType.Custom);

                Assert.True(form.Visible);
                Assert.Equal("KinEmote v0.4", form.Text);
                Assert.Equal(new Size(314, 417), form.BackgroundImage.Size);
                var options = (ToolStripMenuItem) form.MainMenuStrip.Items[0];
                Assert.Equal("Options", options.Text);
                Assert.Equal("Settings", options.DropDownItems[0].Text);
            }
        }

        [Fact]
        public void SessionStartAndEndGiveTheirFeedback()
        {
            using (var sensor = new Sensor("wait 500", "session 0 0 1500", "end"))
            using (var openNiInstance = new OpenNIInstance())
            using (new ButtonHandler(openNiInstance))
            {
                var overlayDuringSession = false;
                // Subscribed after the handler's own callback, so it runs after Handler's
                // SessionStart and sees the overlay that callback enabled.
                openNiInstance.sessionManager.SessionStart += (ref Point3D point) => overlayDuringSession = OverlayDrawer.Enabled;

                sensor.WaitForSessionEnd();

                Assert.True(overlayDuringSession);
                Assert.False(OverlayDrawer.Enabled);
                // Green at the session's start, then blinking green at its end; carriage returns
                // are dropped so the check does not depend on the platform's line ending.
                Assert.Equal("SetLED Green\nSetLED BlinkingGreen\n", sensor.Output.Replace("\r", ""));
            }
        }

        [Theory]
        [InlineData(ClientType.XBMC, 9777)]
        [InlineData(ClientType.Boxee, 9770)]
        public void MediaCentreGetsTheNotificationEachGestureAndBye(ClientType clientType, int port)
        {
            // Bound before the main window starts, on the port ButtonHandler uses for this client
            // type, so no packet arrives before anyone listens.
            using (var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
            using (var sensor = new Sensor(Gestures))
            {
                var form = Start(clientType);
                sensor.WaitForSessionEnd();
                form.Close();

                server.Client.ReceiveTimeout = 2000;
                var remote = new IPEndPoint(IPAddress.Any, 0);
                // Five packets are expected: the connection notification, three buttons and bye;
                // Receive throws once the 2-second timeout passes without one.
                var packets = Enumerable.Range(0, 5).Select(i => server.Receive(ref remote)).ToList();

                // The packet type, then the text fields of the payload.
                var received = packets.Select(packet => packet[7] + ":" + Encoding.UTF8.GetString(
                    packet, packet[7] == 3 ? 38 : 32, packet.Length - (packet[7] == 3 ? 38 : 32)).Replace("\0", ","));
                // Byte 7 is the low byte of the packet type; text starts after the 32-byte header,
                // 6 bytes later for buttons, past their code, flags and amount. The back-plane
                // down swipe has no key, hence three buttons, and the notification ends with five
                // zero bytes.
                Assert.Equal(new[]
                {
                    "7:KinEmote v0.4,Connected,,,,,,", "3:KB,Left,", "3:KB,Space,", "3:KB," + Keys.Return + ",", "2:"
                }, received);
                Assert.True(packets.All(packet => Encoding.ASCII.GetString(packet, 0, 4) == "XBMC"));
            }
        }

        [Fact]
        public void MediaCentreAddressThatDoesNotResolveIsReportedAndTheWindowStillCloses()
        {
            using (new Sensor())
            using (var timer = new Timer {Interval = 100})
            {
                var reported = false;
                // Closes the message box that the main window's start leaves open.
                timer.Tick += (sender, e) =>
                {
                    // Any open form other than the main window is taken as the error report.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToList())
                    {
                        reported = true;
                        dialog.Close();
                    }
                };
                timer.Start();

                var form = Start(ClientType.XBMC, false, "media box");
                // Read only at the start; the other tests expect the address of this machine.
                Settings.Default.IpAddress = "127.0.0.1";
                form.Close();

                Assert.True(reported);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void CustomKeymapPressesTheKeyOfEachGesture()
        {
            CustomKeys.Default.MidLeft = Keys.A;
            CustomKeys.Default.BackRight = Keys.B;
            using (var sensor = new Sensor(Gestures))
            {
                Start(ClientType.Custom);
                sensor.WaitForSessionEnd();

                var keyPresses = sensor.Output.Split('\n').Where(line => line.StartsWith("KeyPress"));
                // Left on the main plane gives MidLeft, A (0x41); right on the back plane gives
                // BackRight, B (0x42); down on the back plane gives nothing; the push gives Return
                // (0x0D).
                Assert.Equal(new[] {"KeyPress 0x41", "KeyPress 0x42", "KeyPress 0x0D"}, keyPresses.Select(line => line.Trim()));
            }
        }

        [Fact]
        public void MouseFollowsTheHandAndPushClicks()
        {
            using (var sensor = new Sensor("wait 500", "session 100 0 1500", "hand 225 -125 1500", "push", "end"))
            {
                Start(ClientType.Mouse);
                sensor.WaitForSessionEnd();

                var screen = Screen.PrimaryScreen.Bounds;
                // Hand 125 right and 125 below the focus: offsets 0.5 and -0.5 of Reach 250, so
                // the pointer moves a quarter of the screen right and down from the centre. The
                // primary screen's bounds start at 0, 0.
                Assert.Equal(new Point(screen.Width * 3 / 4, screen.Height * 3 / 4), Cursor.Position);
                Assert.Contains("LeftButtonClick", sensor.Output);
            }
        }

        [Theory]
        [InlineData(StreamViewerPosition.TopLeft)]
        [InlineData(StreamViewerPosition.TopRight)]
        [InlineData(StreamViewerPosition.BottomLeft)]
        [InlineData(StreamViewerPosition.BottomRight)]
        public void StreamViewerShowsTheDepthImageAtItsCornerDuringASession(StreamViewerPosition position)
        {
            Settings.Default.StreamViewerPosition = position;
            // The one-second wait keeps the session open while the viewer is found and checked.
            using (var sensor = new Sensor("wait 500", "session 0 0 1000", "wait 1000", "end"))
            {
                Start(ClientType.Custom, true);
                Form viewer = null;
                // WaitFor polls until the main window has shown a visible viewer, which is found
                // among the open forms.
                Sensor.WaitFor(() => (viewer = Application.OpenForms.OfType<StreamViewForm>().FirstOrDefault(f => f.Visible)) != null);

                var screen = Screen.PrimaryScreen.WorkingArea;
                var corner = new Point(position.ToString().EndsWith("Left") ? screen.Left : screen.Right - viewer.Width,
                                       position.ToString().StartsWith("Top") ? screen.Top : screen.Bottom - viewer.Height);
                Assert.Equal(corner, viewer.Location);
                Assert.Equal(new Size(251, 159), viewer.ClientSize);
                using (var image = new Bitmap(viewer.Width, viewer.Height))
                {
                    // Window pixel 125, 79 reads frame pixel 318, 238, inside the hand disc at the
                    // frame's centre, shade 192 at 1000 mm, against 64 for the 3000 mm background
                    // at 10, 10.
                    viewer.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
                    // The hand, in the middle, is nearer and so brighter than the background.
                    Assert.True(image.GetPixel(125, 79).R > image.GetPixel(10, 10).R);
                }

                sensor.WaitForSessionEnd();
                // The viewer hides once the session has ended.
                Sensor.WaitFor(() => !viewer.Visible);
            }
        }
    }
}
