/*
 * Turns hand tracking into key presses for the configured client. The constructor picks a
 * ButtonSender for the saved client type, subscribes to a point tracker, a push detector and a
 * swipe detector, and registers all three with the session manager, whose events arrive on the
 * sensor's update thread. Point updates compare the hand's depth with the focus point kept by
 * Handler to switch between the main and back plane. Each swipe is then mapped to a key through
 * ButtonCodes for the current plane. KeyFor only reads the static ButtonCodes fields, which stay
 * Keys.None, and so send nothing, until SetType fills them.
 */
namespace KinEmote
{
    using System.Windows.Forms;
    using xnv;

    using Properties;

    /// <summary>
    /// Turns the session's swipes and pushes into keys for the chosen client type. The hand is on
    /// the back plane while it is pulled back toward the body past BackPlaneDistance from the
    /// focus point, else on the main plane.
    /// </summary>
    internal class ButtonHandler : Handler
    {
        private const float BackPlaneDistance = 150;

        private readonly ButtonSender _buttonSender;
        private readonly PointControl _pointControl = new PointControl();
        private readonly PushDetector _pushDetector = new PushDetector();
        private readonly SwipeDetector _swipeDetector = new SwipeDetector();
        /// <summary>
        /// Starts as Full, so a first point on the main plane changes nothing and plays no sound;
        /// only crossing into the back plane does.
        /// </summary>
        private HandMode _handMode = HandMode.Full;

        public ButtonHandler(OpenNIInstance openNiInstance)
            : base(openNiInstance)
        {
            switch (Settings.Default.ClientType)
            {
                case ClientType.XBMC:
                    _buttonSender = new ButtonSender(ClientType.XBMC, Settings.Default.IpAddress, 9777);
                    break;
                case ClientType.Boxee:
                    _buttonSender = new ButtonSender(ClientType.Boxee, Settings.Default.IpAddress, 9770);
                    break;
                default:
                    // Any other client type gets a sender built from the type alone, with no
                    // address or port.
                    _buttonSender = new ButtonSender(Settings.Default.ClientType);
                    break;
            }

            _pointControl.PointUpdate += PointControlPointUpdate;
            _pushDetector.Push += PushDetectorPush;
            _swipeDetector.GeneralSwipe += SwipeDetectorGeneralSwipe;

            openNiInstance.sessionManager.AddListener(_pointControl);
            openNiInstance.sessionManager.AddListener(_pushDetector);
            openNiInstance.sessionManager.AddListener(_swipeDetector);
        }

        private void PointControlPointUpdate(ref HandPointContext context)
        {
            // Focus at Z 1500 and hand at 1700 gives 200, over 150, so Back; at 1640 it gives 140,
            // so Full; exactly 150 stays Full because the test is strict.
            var handMode = context.ptPosition.Z - focusPoint.Z > BackPlaneDistance ? HandMode.Back : HandMode.Full;
            // The steady stream of point updates stays silent; only a change of plane redraws the
            // overlay's hand mode and plays a sound.
            if (handMode == _handMode)
                return;

            _handMode = handMode;
            OverlayDrawer.SetHandMode(handMode);

            if (handMode == HandMode.Full)
                SoundSender.PlayMainPlane();
            else
                SoundSender.PlayBackPlane();
        }

        private void PushDetectorPush(float velocity, float angle)
        {
            OverlayDrawer.setDirection(Direction.Forward);
            // A push sends Select on either plane and ignores its velocity and angle.
            _buttonSender.SendKey(ButtonCodes.Select);
        }

        private void SwipeDetectorGeneralSwipe(Direction direction, float velocity, float angle)
        {
            OverlayDrawer.setDirection(direction);

            var key = KeyFor(direction);
            // Keys.None marks a direction without a key on this plane, such as Down on the back
            // plane, and nothing is sent for it.
            if (key != Keys.None)
                _buttonSender.SendKey(key);
        }

        private Keys KeyFor(Direction direction)
        {
            var mid = _handMode == HandMode.Full;
            switch (direction)
            {
                case Direction.Up:
                    return mid ? ButtonCodes.MidUp : ButtonCodes.BackUp;
                case Direction.Down:
                    return mid ? ButtonCodes.MidDown : Keys.None;
                case Direction.Left:
                    return mid ? ButtonCodes.MidLeft : ButtonCodes.BackLeft;
                case Direction.Right:
                    return mid ? ButtonCodes.MidRight : ButtonCodes.BackRight;
                // Forward, Backward and Illegal swipes have no key on either plane.
                default:
                    return Keys.None;
            }
        }

        public override void Dispose()
        {
            // The base call removes the session start and end feedback before this handler's own
            // subscriptions go.
            base.Dispose();

            _pointControl.PointUpdate -= PointControlPointUpdate;
            _pushDetector.Push -= PushDetectorPush;
            _swipeDetector.GeneralSwipe -= SwipeDetectorGeneralSwipe;

            _buttonSender.Disconnect();
        }
    }
}
