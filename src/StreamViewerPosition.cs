/*
 * The screen corners where the depth viewer window can be placed.
 */
namespace KinEmote
{
    public enum StreamViewerPosition
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
