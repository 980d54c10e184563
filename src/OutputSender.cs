/*
 * Base for output senders. It holds the client type, a connection flag and an InputSimulator that
 * subclasses may create.
 */
namespace KinEmote
{
    using WindowsInput;

    internal class OutputSender
    {
        public bool Connected;

        protected ClientType _clientType;
        protected InputSimulator inputSimulator;

        public OutputSender(ClientType clientType)
        {
            _clientType = clientType;
        }
    }
}
