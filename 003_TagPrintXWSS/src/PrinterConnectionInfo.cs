/*
 * Holds what is needed to reach a printer: a connection type, an IP address and a port, each
 * readable and writable through a property.
 */
using System.Net;

namespace TagPrintX_WSS
{
    public class PrinterConnectionInfo
    {
        private PrinterConnectionType connectionType;
        public PrinterConnectionType ConnectionType
        {
            get { return connectionType; }
            set { connectionType = value; }
        }

        private IPAddress ipAddress;
        public IPAddress IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        private int port;
        public int Port
        {
            get { return port; }
            set { port = value; }
        }
        /// <summary>
        /// Leaves IpAddress null and Port 0 until they are set.
        /// </summary>
        public PrinterConnectionInfo()
        {
        }
        public PrinterConnectionInfo(PrinterConnectionType type, IPAddress ip, int port)
        {
            connectionType = type;
            ipAddress = ip;
            this.port = port;
        }
    }
}
