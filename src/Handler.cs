/*
 * Base for the gesture handlers: the constructor subscribes to the session manager's start and
 * end, and those callbacks set the LED, play a sound and show or hide the overlay. Session start
 * also stores the focus point that derived handlers measure the hand from. Dispose removes both
 * subscriptions, so overrides call base.Dispose.
 */
namespace KinEmote
{
    using System;
    using xn;

    /// <summary>
    /// Base of the gesture handlers: gives the feedback for a session's start and end, and keeps
    /// the session's focus point.
    /// </summary>
    internal abstract class Handler : IDisposable
    {
        private readonly OpenNIInstance _openNiInstance;
        protected Point3D focusPoint;

        protected Handler(OpenNIInstance openNiInstance)
        {
            _openNiInstance = openNiInstance;

            openNiInstance.sessionManager.SessionStart += SessionStart;
            openNiInstance.sessionManager.SessionEnd += SessionEnd;
        }

        private void SessionStart(ref Point3D position)
        {
            // Stored before the feedback so that later point updates measure from this session's
            // focus point.
            focusPoint = position;

            SoundSender.PlaySessionStart();
            LedSender.ChangeLedStatus(KinectLEDStatus.Green);
            OverlayDrawer.Enabled = true;
        }

        private void SessionEnd()
        {
            SoundSender.PlaySessionEnd();
            LedSender.ChangeLedStatus(KinectLEDStatus.BlinkingGreen);
            OverlayDrawer.Enabled = false;
        }

        public virtual void Dispose()
        {
            _openNiInstance.sessionManager.SessionStart -= SessionStart;
            _openNiInstance.sessionManager.SessionEnd -= SessionEnd;
        }
    }
}
