/*
 * The client types that gestures can drive; the saved settings pick one.
 */
namespace KinEmote
{
    public enum ClientType
    {
        XBMC,
        Boxee,
        Custom,
        Mouse
    }
}
