namespace KinEmote
{
    using System.Windows.Forms;

    using Properties;

    /// <summary>
    /// The key for each swipe on the main (Mid) and back plane, and for the push, of the chosen
    /// client type; Keys.None where a plane has no key for a direction.
    /// </summary>
    internal static class ButtonCodes
    {
        public static Keys MidUp;
        public static Keys MidDown;
        public static Keys MidLeft;
        public static Keys MidRight;
        public static Keys BackUp;
        public static Keys BackLeft;
        public static Keys BackRight;
        public const Keys Select = Keys.Return;

        /// <summary>
        /// XBMC and Boxee get keys of their keyboard maps; Custom takes the saved keymap.
        /// </summary>
        public static void SetType(ClientType clientType)
        {
            switch (clientType)
            {
                case ClientType.XBMC:
                case ClientType.Boxee:
                    MidUp = Keys.Up;
                    MidDown = Keys.Down;
                    MidLeft = Keys.Left;
                    MidRight = Keys.Right;
                    BackUp = Keys.Escape;
                    BackLeft = Keys.Back;
                    BackRight = Keys.Space;
                    break;
                case ClientType.Custom:
                    MidUp = CustomKeys.Default.MidUp;
                    MidDown = CustomKeys.Default.MidDown;
                    MidLeft = CustomKeys.Default.MidLeft;
                    MidRight = CustomKeys.Default.MidRight;
                    BackUp = CustomKeys.Default.BackUp;
                    BackLeft = CustomKeys.Default.BackLeft;
                    BackRight = CustomKeys.Default.BackRight;
                    break;
            }
        }
    }
}
