namespace KinEmote
{
    using System;
    using System.IO;
    using System.Threading;
    using xn;
    using xnv;

    using Properties;

    /// <summary>
    /// Opens the sensor from the configuration file beside the program and updates it, and the
    /// session manager with it, on a background thread until disposed; session and gesture
    /// events are raised on that thread.
    /// </summary>
    internal class OpenNIInstance : IDisposable
    {
        private const string ConfigFile = "OpenNIConfig.xml";

        public readonly DepthGenerator depthGenerator;
        public readonly SessionManager sessionManager;

        private readonly Context _context;
        private readonly Thread _updateThread;
        private volatile bool _running = true;

        /// <summary>
        /// Raised after each frame, once the session manager has been updated.
        /// </summary>
        public event EventHandler FrameUpdated;

        public OpenNIInstance()
        {
            _context = new Context(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFile));

            depthGenerator = (DepthGenerator) _context.FindExistingNode(NodeType.Depth);

            sessionManager = new SessionManager(_context, Settings.Default.SessionStartGesture, "RaiseHand");

            _updateThread = new Thread(Update) {IsBackground = true};
            _updateThread.Start();
        }

        private void Update()
        {
            while (_running)
            {
                _context.WaitAndUpdateAll();
                sessionManager.Update(_context);

                if (FrameUpdated != null)
                    FrameUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Waits for the frame being updated to finish, then releases the sensor.
        /// </summary>
        public void Dispose()
        {
            _running = false;
            _updateThread.Join();
            _context.Dispose();
        }
    }
}
