/*
 * Sends key presses and notifications to the media client chosen by ClientType. XBMC and Boxee get
 * them over a network EventClient that the constructor connects. Custom and Mouse get keystrokes
 * made locally through the InputSimulator inherited from OutputSender. Each constructor also sets
 * ButtonCodes to the same client type.
 */
namespace KinEmote
{
    using System.Windows.Forms;
    using WindowsInput;
    using WindowsInput.Native;
    using XBMC;

    internal class ButtonSender : OutputSender
    {
        /// <summary>
        /// Null unless the client type is XBMC or Boxee, so Disconnect checks for null before using
        /// it.
        /// </summary>
        private readonly EventClient eventClient;

        public ButtonSender(ClientType clientType)
            : base(clientType)
        {
            ButtonCodes.SetType(_clientType);

            if (_clientType == ClientType.Custom)
            {
                inputSimulator = new InputSimulator();
            }
            Connected = true;
        }

        public ButtonSender(ClientType clientType, string ipAddress, int port)
            : base(clientType)
        {
            ButtonCodes.SetType(_clientType);

            if (_clientType == ClientType.XBMC ||
                _clientType == ClientType.Boxee)
            {
                eventClient = new EventClient();

                eventClient.Connect(ipAddress, port);
            }

            if (_clientType == ClientType.Custom ||
                _clientType == ClientType.Mouse)
            {
                inputSimulator = new InputSimulator();
            }

            Connected = true;
        }


        public void SendKey(Keys key)
        {
            if (_clientType == ClientType.XBMC ||
                _clientType == ClientType.Boxee)
            {
                // Keys.Back is sent as "backspace". Other keys are sent by their enum name, so
                // Keys.Enter becomes "Enter", in the "KB" map with no repeat.
                eventClient.SendButton( key == Keys.Back ? "backspace" : key.ToString(), "KB", ButtonFlagsType.BTN_NO_REPEAT);
            }
            else
            {
                // The Keys value is cast straight to VirtualKeyCode, which relies on both using
                // the Windows virtual-key numbers.
                inputSimulator.Keyboard.KeyPress((VirtualKeyCode) key);
            }
        }

        /// <summary>
        /// Does nothing for client types other than XBMC and Boxee.
        /// </summary>
        public void SendNotification(string title, string content)
        {
            if (_clientType == ClientType.XBMC ||
                _clientType == ClientType.Boxee)
            {
                eventClient.SendNotification(title, content);
            }
        }

        public void Disconnect()
        {
            // SendBye is sent before Disconnect so it goes out while the link is still open.
            // Connected is cleared even when there is no client.
            if (eventClient != null && eventClient.Connected)
            {
                eventClient.SendBye();

                eventClient.Disconnect();
            }
            Connected = false;
        }
    }
}
