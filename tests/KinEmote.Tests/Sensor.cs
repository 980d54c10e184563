using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms, the settings and the console are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KinEmote.Tests
{
    /// <summary>
    /// Points the sensor stand-in at a script and collects what the stand-ins write; at the end
    /// it closes every window left open, which also stops the sensor.
    /// </summary>
    internal sealed class Sensor : IDisposable
    {
        private readonly TextWriter _console = Console.Out;
        private readonly StringWriter _output = new StringWriter();

        public Sensor(params string[] script)
        {
            var path = Path.GetTempFileName();
            File.WriteAllLines(path, script);
            Environment.SetEnvironmentVariable("SENSOR_SCRIPT", path);
            Console.SetOut(TextWriter.Synchronized(_output));
        }

        public string Output
        {
            get { return _output.ToString(); }
        }

        /// <summary>
        /// Handles the window messages until done holds; the script's end turns the LED idle.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void WaitForSessionEnd()
        {
            WaitFor(() => Output.Contains("SetLED " + KinectLEDStatus.BlinkingGreen));
        }

        public void Dispose()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
            Console.SetOut(_console);
            Environment.SetEnvironmentVariable("SENSOR_SCRIPT", null);
        }
    }
}
