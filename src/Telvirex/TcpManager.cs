/*
 * Wraps the TcpClient singleton. Static methods pass connect, disconnect, encryption, send and
 * packet release calls straight through. The single instance subscribes to the client's receive,
 * send and error events and raises them again through its own delegate fields, which game code
 * assigns. Nothing is subscribed until TcpManager.Instance or Create is first used, because the
 * constructor does the subscribing.
 */
using Telvirex.Net;

namespace Telvirex
{
    /// <summary>
    /// Static facade over TcpClient. The instance exists only to hold the delegates and their
    /// subscriptions.
    /// </summary>
    public class TcpManager : Singleton<TcpManager>
    {
        //重发协议的函数,只提供这一个口，但连接上后，可以重复使用
        public TcpOutputDelegate SendTcpHanler;
        //接收协议的函数
        public TcpInputDelegate ReceiveTcpHanler;
        /// <summary>
        /// Receives the error message string from TcpClient.
        /// </summary>
        public TcpEventDelegate TcpErrorHandler;


        /// <summary>
        /// Uses += and never unsubscribes, so an instance made after Destroy adds a second set of
        /// handlers while the old one stays attached.
        /// </summary>
        public TcpManager()
        {
            TcpClient.getInstance().ReceiveTcpHanler += HandleTcpCmd;
            TcpClient.getInstance().SendTcpHanler += HandleTcpSend;
            TcpClient.getInstance().TcpErrorHandler += HandleTcpError;
        }

        public static void Update()
        {
            TcpClient.getInstance().releasePackets();
        }

        public static bool connectWithName(string serverName, int serverPort)
        {
            return TcpClient.getInstance().connectWithName(serverName, serverPort);
        }

        public static bool connectWithIP(string serverIP, int serverPort)
        {
            return TcpClient.getInstance().connectWithIP(serverIP, serverPort);
        }

        public static bool isConnected()
        {
            return TcpClient.getInstance().isConnected();
        }

        public static void disConnect()
        {
            TcpClient.getInstance().disConnect();
        }

        public static void SetEncrypt(bool encrypt, string key)
        {
            TcpClient.getInstance().SetEncrypt(encrypt, key);
        }

        public static void send(int id)
        {
            TcpClient.send(id);
        }

        /// <summary>
        /// Packets arriving while ReceiveTcpHanler is unset are dropped.
        /// </summary>
        public void HandleTcpCmd(InputPacket pack)
        {
            if (ReceiveTcpHanler != null)
            {
                ReceiveTcpHanler(pack);
            }
        }

        public void HandleTcpSend()
        {
            if (SendTcpHanler != null)
            {
                SendTcpHanler();
            }
        }

        public void HandleTcpError(string msg)
        {
            if (TcpErrorHandler != null)
            {
                TcpErrorHandler(msg);
            }
        }
    }
}
