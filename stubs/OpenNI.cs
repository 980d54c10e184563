// Stand-in for the depth sensor SDK (namespace xn) and its gesture middleware (namespace xnv):
// the sensor is a device, so this plays a plain-text script instead, named by the environment
// variable SENSOR_SCRIPT, one line for each frame waited for:
//   wait MS            pause for MS milliseconds
//   session X Y Z      the focus gesture at that point (SessionStart)
//   hand X Y Z         the hand's point, to the listeners
//   swipe left|right|up|down
//   push
//   end                SessionEnd
// A line that it does not know is skipped; without the variable it gives frames and no events.
// The depth frame is a plain background with the current hand point nearer.
namespace xn
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Xml.Linq;

    public struct Point3D
    {
        public float X;
        public float Y;
        public float Z;

        public Point3D(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public enum NodeType
    {
        Depth
    }

    public class ProductionNode
    {
    }

    public class DepthGenerator : ProductionNode
    {
        internal Point3D? Hand;

        public void GetMetaData(DepthMetaData md)
        {
            md.Hand = Hand;
        }
    }

    public class DepthMetaData
    {
        private const ushort Background = 3000;
        private const float FocalLength = 525;
        private const float HandRadius = 80;

        internal Point3D? Hand;

        public int XRes
        {
            get { return 640; }
        }

        public int YRes
        {
            get { return 480; }
        }

        public ushort this[int x, int y]
        {
            get
            {
                if (Hand == null)
                    return Background;
                var hand = Hand.Value;
                var dx = x - (XRes / 2 + hand.X * FocalLength / hand.Z);
                var dy = y - (YRes / 2 - hand.Y * FocalLength / hand.Z);
                var radius = HandRadius * FocalLength / hand.Z;
                return dx * dx + dy * dy < radius * radius ? (ushort) hand.Z : Background;
            }
        }
    }

    public class Context : IDisposable
    {
        private const int FrameTime = 33;

        private readonly DepthGenerator _depthGenerator;
        private readonly TextReader _script;

        internal string[] Line = new string[0];
        internal Point3D Point;

        public Context(string xmlFile)
        {
            // Opens the nodes that the configuration lists; this sensor has a depth node only.
            var nodes = XDocument.Load(xmlFile).Descendants("Node");
            if (nodes.Any(node => (string) node.Attribute("type") == "Depth"))
                _depthGenerator = new DepthGenerator();

            var script = Environment.GetEnvironmentVariable("SENSOR_SCRIPT");
            if (!string.IsNullOrEmpty(script))
                _script = File.OpenText(script);
        }

        public ProductionNode FindExistingNode(NodeType type)
        {
            return _depthGenerator;
        }

        public void WaitAndUpdateAll()
        {
            var text = _script == null ? null : _script.ReadLine();
            Line = (text ?? "").Split((char[]) null, StringSplitOptions.RemoveEmptyEntries);

            int wait;
            if (Line.Length == 2 && Line[0] == "wait" && int.TryParse(Line[1], out wait))
                Thread.Sleep(wait);
            else
                Thread.Sleep(FrameTime);

            if (Line.Length > 0 && (Line[0] == "session" || Line[0] == "hand"))
            {
                float x = 0, y = 0, z = 0;
                if (Line.Length != 4 || !Parse(Line[1], out x) || !Parse(Line[2], out y) || !Parse(Line[3], out z))
                {
                    Line = new string[0];
                    return;
                }
                Point = new Point3D(x, y, z);
                if (_depthGenerator != null)
                    _depthGenerator.Hand = Point;
            }
        }

        private static bool Parse(string text, out float value)
        {
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        public void Dispose()
        {
            if (_script != null)
                _script.Dispose();
        }
    }
}

namespace xnv
{
    using System;
    using System.Collections.Generic;
    using xn;

    public enum Direction
    {
        Left,
        Right,
        Up,
        Down,
        Backward,
        Forward,
        Illegal
    }

    public struct HandPointContext
    {
        public Point3D ptPosition;
    }

    public delegate void SessionStartHandler(ref Point3D position);

    public delegate void SessionEndHandler();

    public delegate void PointUpdateHandler(ref HandPointContext context);

    public delegate void PushHandler(float velocity, float angle);

    public delegate void GeneralSwipeHandler(Direction direction, float velocity, float angle);

    /// <summary>
    /// Takes the hand points and gestures of a session; the detectors below raise their own.
    /// </summary>
    public class PointControl
    {
        public event PointUpdateHandler PointUpdate;

        internal void OnPoint(Point3D point)
        {
            var context = new HandPointContext {ptPosition = point};
            if (PointUpdate != null)
                PointUpdate(ref context);
        }

        internal virtual void OnGesture(string gesture)
        {
        }
    }

    public class PushDetector : PointControl
    {
        public event PushHandler Push;

        internal override void OnGesture(string gesture)
        {
            if (gesture == "push" && Push != null)
                Push(1, 0);
        }
    }

    public class SwipeDetector : PointControl
    {
        public event GeneralSwipeHandler GeneralSwipe;

        internal override void OnGesture(string gesture)
        {
            Direction direction;
            if (gesture.StartsWith("swipe ") && Enum.TryParse(gesture.Substring(6), true, out direction) &&
                direction <= Direction.Down && GeneralSwipe != null)
                GeneralSwipe(direction, 1, 0);
        }
    }

    public class SessionManager
    {
        private readonly List<PointControl> _listeners = new List<PointControl>();
        private bool _inSession;

        public event SessionStartHandler SessionStart;
        public event SessionEndHandler SessionEnd;

        /// <summary>
        /// The script says where a focus gesture is made, so the gesture names are not checked.
        /// </summary>
        public SessionManager(Context context, string focusGesture, string refocusGesture)
        {
        }

        public void AddListener(PointControl listener)
        {
            _listeners.Add(listener);
        }

        public void Update(Context context)
        {
            var line = context.Line;
            if (line.Length == 0)
                return;

            if (line[0] == "session" && !_inSession)
            {
                _inSession = true;
                var point = context.Point;
                if (SessionStart != null)
                    SessionStart(ref point);
            }
            else if (line[0] == "end" && _inSession)
            {
                _inSession = false;
                if (SessionEnd != null)
                    SessionEnd();
            }
            else if (_inSession)
            {
                foreach (var listener in _listeners.ToArray())
                {
                    if (line[0] == "hand")
                        listener.OnPoint(context.Point);
                    else
                        listener.OnGesture(string.Join(" ", line));
                }
            }
        }
    }
}
