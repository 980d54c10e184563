using System.Reflection;
using System.Windows.Forms;
using KinEmote.Forms;
using KinEmote.Properties;
using Xunit;

namespace KinEmote.Tests
{
    public class SettingsFormTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too; if no control has the name, indexing the empty array
            // throws, and a control of another type fails the cast.
            return (T) form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void SettingsAreShownAndKeptWhenTheWindowCloses()
        {
            // Saving these first gives the form a known starting state to display.
            Settings.Default.ClientType = ClientType.Boxee;
            Settings.Default.SessionStartGesture = "Click";
            Settings.Default.IpAddress = "localhost";
            Settings.Default.StreamViewerAutoStart = true;
            Settings.Default.StreamViewerPosition = StreamViewerPosition.TopRight;
            Settings.Default.Save();
            CustomKeys.Default.MidUp = Keys.W;
            CustomKeys.Default.MidDown = Keys.S;
            CustomKeys.Default.Save();

            var form = new SettingsForm();
            form.Show();
            Assert.True(Find<RadioButton>(form, "radioButtonBoxee").Checked);
            // The stored "Click" gesture shows as the push box checked and the wave box clear.
            Assert.True(Find<CheckBox>(form, "checkBoxPush").Checked);
            Assert.False(Find<CheckBox>(form, "checkBoxWave").Checked);
            Assert.Equal("localhost", Find<TextBox>(form, "textBoxIp").Text);
            Assert.True(Find<CheckBox>(form, "checkBoxVideoFeedBack").Checked);
            Assert.True(Find<CheckBox>(form, "checkBoxPosTopRight").Checked);
            Assert.Equal("W", Find<ComboBox>(form, "comboBoxMidUp").SelectedItem);

            Find<RadioButton>(form, "radioButtonVMouse").Checked = true;
            Find<CheckBox>(form, "checkBoxWave").Checked = true;
            Find<CheckBox>(form, "checkBoxPosBottomLeft").Checked = true;
            Find<ComboBox>(form, "comboBoxMidUp").SelectedItem = "Q";
            // With an empty box the keymap is no longer saved.
            Find<ComboBox>(form, "comboBoxBackUp").SelectedItem = null;
            Find<ComboBox>(form, "comboBoxMidDown").SelectedItem = "Z";
            // The asserts below expect this click to dispose the form while the changed choices
            // stay stored.
            Find<Button>(form, "butCancel").PerformClick();

            Assert.True(form.IsDisposed);
            // Reloading rereads the stored values, so the asserts check what was saved rather than
            // the in-memory copies.
            Settings.Default.Reload();
            CustomKeys.Default.Reload();
            Assert.Equal(ClientType.Mouse, Settings.Default.ClientType);
            Assert.Equal("Wave", Settings.Default.SessionStartGesture);
            Assert.Equal(StreamViewerPosition.BottomLeft, Settings.Default.StreamViewerPosition);
            Assert.Equal(Keys.Q, CustomKeys.Default.MidUp);
            Assert.Equal(Keys.S, CustomKeys.Default.MidDown);
        }

        [Fact]
        public void HeadAngleSliderTiltsTheSensor()
        {
            using (var sensor = new Sensor())
            {
                var form = new SettingsForm();
                form.Show();
                var slider = Find<TrackBar>(form, "trackBarHeadAngle");
                // Assigning Value in code does not raise Scroll, hence the direct OnScroll call
                // below.
                slider.Value = 40;
                // What the slider does when the user moves it.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(slider, new object[] {System.EventArgs.Empty});

                Assert.Contains("SetTilt 40", sensor.Output);
            }
        }
    }
}
