namespace KinEmote
{
    using System.Drawing;
    using System.Windows.Forms;
    using WindowsInput;
    using xnv;

    /// <summary>
    /// Moves the screen pointer with the hand: the focus point is the screen's centre, and a hand
    /// Reach millimetres away from it is at the screen's edge. A push clicks.
    /// </summary>
    internal class MouseHandler : Handler
    {
        private const float Reach = 250;

        private readonly InputSimulator _inputSimulator = new InputSimulator();
        private readonly PointControl _pointControl = new PointControl();
        private readonly PushDetector _pushDetector = new PushDetector();

        public MouseHandler(OpenNIInstance openNiInstance)
            : base(openNiInstance)
        {
            _pointControl.PointUpdate += PointControlPointUpdate;
            _pushDetector.Push += PushDetectorPush;

            openNiInstance.sessionManager.AddListener(_pointControl);
            openNiInstance.sessionManager.AddListener(_pushDetector);
        }

        private void PointControlPointUpdate(ref HandPointContext context)
        {
            var screen = Screen.PrimaryScreen.Bounds;
            var offsetX = (context.ptPosition.X - focusPoint.X) / Reach;
            var offsetY = (context.ptPosition.Y - focusPoint.Y) / Reach;

            // The sensor's Y axis points up, the screen's down.
            Cursor.Position = new Point(
                screen.X + screen.Width / 2 + (int) (offsetX * screen.Width / 2),
                screen.Y + screen.Height / 2 - (int) (offsetY * screen.Height / 2));
        }

        private void PushDetectorPush(float velocity, float angle)
        {
            _inputSimulator.Mouse.LeftButtonClick();
        }

        public override void Dispose()
        {
            base.Dispose();

            _pointControl.PointUpdate -= PointControlPointUpdate;
            _pushDetector.Push -= PushDetectorPush;
        }
    }
}
