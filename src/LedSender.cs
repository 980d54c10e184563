/*
 * Wraps a KinectMotor for LED and tilt control, created once in the static constructor. If that
 * creation throws, Enabled stays false and both methods return without doing anything.
 */
namespace KinEmote
{
    using Properties;

    using System;
    using System.Windows.Forms;

    internal static class LedSender
    {
        private static readonly bool Enabled;
        private static readonly KinectMotor kinectMotor;
        
        /// <summary>
        /// Set only after SetLED returns, so it holds the last status actually sent.
        /// </summary>
        public static KinectLEDStatus currentLedStatus;

        static LedSender()
        {
            try
            {
                kinectMotor = new KinectMotor();

                Enabled = true;
            }
            catch (Exception)
            {
                Enabled = false;

                // The message box appears the first time any LedSender member is used.
                MessageBox.Show("Kinect Motor Driver not found. Led & Motor control disabled.");
            }
        }

        public static void ChangeLedStatus(KinectLEDStatus ledStatus)
        {
            if(!Enabled)
            {
                return;
            }

            kinectMotor.SetLED(ledStatus);

            currentLedStatus = ledStatus;
        }

        public static void ChangeHeadTilt(sbyte tiltValue)
        {
            if (!Enabled)
            {
                return;
            }

            kinectMotor.SetTilt(tiltValue);
        }
    }
}
