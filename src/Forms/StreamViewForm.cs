/*
 * Draws the sensor's depth frame, scaled down to a small fixed window, with the overlay bitmap on
 * top. The constructor places the window at the configured corner of the primary screen's working
 * area and subscribes to both the overlay's invalidation and the sensor's frame event. Either
 * event queues a repaint, and each paint reads the latest depth frame and overlay at that moment.
 */
namespace KinEmote.Forms
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using xn;

    using Properties;

    /// <summary>
    /// A small window without border, on top of the others at the chosen screen corner, that
    /// shows the sensor's depth image with the overlay drawn over it.
    /// </summary>
    internal class StreamViewForm : Form
    {
        // Depths at or beyond this many millimetres are drawn black; nearer is brighter.
        private const int MaxDepth = 4000;

        private readonly DepthGenerator _depthGenerator;
        /// <summary>
        /// Refilled by GetMetaData at every paint, so one instance serves all paints.
        /// </summary>
        private readonly DepthMetaData _depthMetaData = new DepthMetaData();

        public StreamViewForm(OpenNIInstance openNiInstance)
        {
            _depthGenerator = openNiInstance.depthGenerator;

            FormBorderStyle = FormBorderStyle.None;
            TopMost = true;
            ShowInTaskbar = false;
            DoubleBuffered = true;
            StartPosition = FormStartPosition.Manual;
            // Set before the location, because the right and bottom corners subtract Width and
            // Height; with no border these equal the client size, 251 by 159.
            ClientSize = new Size(251, 159);

            var screen = Screen.PrimaryScreen.WorkingArea;
            switch (Settings.Default.StreamViewerPosition)
            {
                case StreamViewerPosition.TopLeft:
                    Location = new Point(screen.Left, screen.Top);
                    break;
                case StreamViewerPosition.TopRight:
                    Location = new Point(screen.Right - Width, screen.Top);
                    break;
                case StreamViewerPosition.BottomLeft:
                    Location = new Point(screen.Left, screen.Bottom - Height);
                    break;
                case StreamViewerPosition.BottomRight:
                    Location = new Point(screen.Right - Width, screen.Bottom - Height);
                    break;
            }

            OverlayDrawer.Invalidated += Repaint;
            openNiInstance.FrameUpdated += Repaint;
        }

        /// <summary>
        /// Raised on the sensor's thread; the repaint is queued to the window's own.
        /// </summary>
        private void Repaint(object sender, EventArgs e)
        {
            // A hidden window queues nothing; Invalidate runs later on the window's own thread
            // when it picks up the queued call.
            if (Visible)
                BeginInvoke(new Action(Invalidate));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            _depthGenerator.GetMetaData(_depthMetaData);

            using (var depthImage = new Bitmap(ClientSize.Width, ClientSize.Height, PixelFormat.Format32bppRgb))
            using (var overlay = OverlayDrawer.CurrentBitmap)
            {
                var pixels = new int[depthImage.Width * depthImage.Height];
                for (var y = 0; y < depthImage.Height; y++)
                {
                    for (var x = 0; x < depthImage.Width; x++)
                    {
                        // Each window pixel reads the frame pixel at its scaled position, rounded
                        // down: with a 640-wide frame, x 125 reads column 125 * 640 / 251 = 318
                        // and x 250 reads 637.
                        int depth = _depthMetaData[x * _depthMetaData.XRes / depthImage.Width,
                                                   y * _depthMetaData.YRes / depthImage.Height];
                        // Zero, no reading, is drawn black like the far range; 1000 mm gives 255 -
                        // 255000 / 4000 = 255 - 63 = 192, and 4000 or more clamps to 0.
                        var shade = depth == 0 ? 0 : Math.Max(0, 255 - depth * 255 / MaxDepth);
                        // Multiplying by 0x010101 puts the shade into the blue, green and red
                        // bytes alike, a grey pixel.
                        pixels[y * depthImage.Width + x] = shade * 0x010101;
                    }
                }

                var data = depthImage.LockBits(new Rectangle(Point.Empty, depthImage.Size), ImageLockMode.WriteOnly,
                                               depthImage.PixelFormat);
                // At 32 bits per pixel each row is exactly Width * 4 bytes, so the array's rows
                // line up with the bitmap's and one copy fills it.
                Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
                depthImage.UnlockBits(data);

                e.Graphics.DrawImageUnscaled(depthImage, 0, 0);
                // Drawn second so the overlay lies over the depth image.
                e.Graphics.DrawImageUnscaled(overlay, 0, 0);
            }
        }
    }
}
