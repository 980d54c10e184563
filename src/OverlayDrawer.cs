/*
 * Builds the video overlay from a direction frame and a hand-plane frame, chosen by setDirection
 * and SetHandMode. Each setter swaps its bitmap under its own lock and raises Invalidated, so
 * listeners can redraw by reading CurrentBitmap. When Enabled is false, CurrentBitmap shows only
 * the plain video frame resource.
 */
namespace KinEmote
{
    using System;
    using System.Drawing;
    using xnv;

    using Properties;

    internal static class OverlayDrawer
    {
        /// <summary>
        /// Raised with a null sender while the setter still holds its lock, so handlers run inside
        /// that lock.
        /// </summary>
        public static event EventHandler<EventArgs> Invalidated;

        private static Bitmap _directionBitmap;
        private static Bitmap _planeBitmap;
        /// <summary>
        /// CurrentBitmap takes the direction lock and then the plane lock. Each setter takes only
        /// one of them.
        /// </summary>
        private static readonly object _directionLock = new object();
        private static readonly object _planeLock = new object();
        public static bool Enabled;

        static OverlayDrawer()
        {
            _directionBitmap = new Bitmap(VideoFrames.Video_Frame_neutral);

            _planeBitmap = new Bitmap(VideoFrames.Video_Frame_mid);

            _planeBitmap = VideoFrames.Video_Frame_mid;

            _directionBitmap = new Bitmap(251, 159);
        }

        /// <summary>
        /// Returns a new bitmap on every call, sized to the current direction bitmap, and the
        /// caller owns it. The plane frame is drawn after the direction frame at the same corner,
        /// so it sits on top wherever the two overlap.
        /// </summary>
        public static Bitmap CurrentBitmap
        {
            get
            {
                lock (_directionLock)
                {
                    var output = new Bitmap(_directionBitmap.Width, _directionBitmap.Height);

                    lock (_planeLock)
                    {
                        var graphics = Graphics.FromImage(output);

                        if (Enabled)
                        {
                            graphics.DrawImageUnscaled(_directionBitmap, new Point(0, 0));
                            graphics.DrawImageUnscaled(_planeBitmap, new Point(0, 0));
                        }
                        else
                        {
                            // Resources properties build a new image on each access, so disposing
                            // this one leaves later calls unaffected.
                            using (var frame = Resources.Video_Frame)
                                graphics.DrawImageUnscaled(frame, new Point(0, 0));
                        }

                        graphics.Dispose();
                    }

                    return output;
                }
            }
        }

        public static void SetHandMode(HandMode handMode)
        {
            lock (_planeLock)
            {
                // HandMode.Full selects the mid frame, and any other mode selects the back frame.
                _planeBitmap = handMode == HandMode.Full ? VideoFrames.Video_Frame_mid : VideoFrames.Video_Frame_back;

                if (Invalidated != null)
                    Invalidated(null, EventArgs.Empty);
            }
        }

        public static void setDirection(Direction direction)
        {
            // The lock is on its own object, as the bitmap is replaced inside it.
            lock (_directionLock)
            {
                switch (direction)
                {
                    case Direction.Left:
                    {
                        _directionBitmap = VideoFrames.Video_Frame_left;
                        break;
                    }
                    case Direction.Right:
                    {
                        _directionBitmap = VideoFrames.Video_Frame_right;
                        break;
                    }
                    case Direction.Up:
                    {
                        _directionBitmap = VideoFrames.Video_Frame_up;
                        break;
                    }
                    case Direction.Down:
                    {
                        _directionBitmap = VideoFrames.Video_Frame_down;
                        break;
                    }
                    case Direction.Forward:
                    {
                        _directionBitmap = VideoFrames.Video_Frame_select_down;
                        break;
                    }
                    // Any Direction value not listed above shows the select frame.
                    default:
                    {
                        _directionBitmap = VideoFrames.Video_Frame_select;

                        break;
                    }
                }

                if (Invalidated != null)
                    Invalidated.Invoke(null, EventArgs.Empty);
            }
        }
    }
}
