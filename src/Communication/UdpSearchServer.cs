/*
 * Implements LAN server discovery over UDP port 8003. On the server side, a background thread
 * polls a socket bound to that port and answers any datagram that starts with the search string
 * with the reply prefix followed by this machine's name. On the client side, the static
 * SearchServer sends the search string to a broadcast or given address, waits, and turns each
 * reply into a ServerInfo. UDPServer_Start and UDPServer_Stop share receiveThread and the
 * threadRunning flag that the loop checks.
 */
namespace CuttingLink.Communication
{
    // ブロードキャスト受信クラス
    internal class UdpSearchServer
    {

        // ブロードキャスト受信ポート番号
        public const int BROADCASE_PORT = 8003;

        // サーバー探索要求メッセージ
        public const string SEARCH_SERVER_MSG = "cuttinglinkserver:who?:";

        // サーバー返信メッセージ
        public const string SEARCH_SERVER_RETURN_MSG = "iamcuttinglinkserver:";

        // UDPブロードキャスト受信用スレッド
        private System.Threading.Thread receiveThread;

        // スレッド稼働状態
        private bool threadRunning;

        // UDPサーバー起動
        public void UDPServer_Start()
        {
            try
            {
                // まだUDPサーバーが起動していない場合のみ起動
                if ( receiveThread == null )
                {
                    // スレッド動作状態を稼働中へ変更
                    threadRunning = true;

                    // スレッドインスタンスの作成
                    receiveThread = new System.Threading.Thread( new System.Threading.ThreadStart( ReceiveThread ) );

                    // 受信スレッド開始
                    receiveThread.Start();
                }
            }
            catch
            {
            }
        }

        // UDPサーバー停止
        public void UDPServer_Stop()
        {
            // スレッド動作状態をstopへ変更
            threadRunning = false;

            // 受信スレッドの終了を待ち、再び起動できるようにする
            if ( receiveThread != null )
            {
                // Join blocks until the loop next reads threadRunning as false, which can take up
                // to one 100 ms sleep.
                receiveThread.Join();
                // Clearing the reference lets the null check in UDPServer_Start pass again, so the
                // server can be restarted.
                receiveThread = null;
            }
        }

        // UDPサーバー起動状態確認
        public bool IsUDPServerRunning()
        {
            // The receive thread clears this flag itself when binding fails, so it can read false
            // while receiveThread is still set, and Start does nothing until Stop has been called.
            return threadRunning;
        }

        // UDPブロードキャスト受信用スレッド
        private void ReceiveThread()
        {
            System.Net.Sockets.UdpClient udpClient;
            try
            {
                // Binding fails if another socket already holds the port, for example a second
                // running server.
                udpClient = new System.Net.Sockets.UdpClient( BROADCASE_PORT );
            }
            catch ( System.Exception )
            {
                // ポート使用中などで受信できない場合は停止状態にする
                threadRunning = false;
                return;
            }
            System.Net.IPEndPoint remoteEndPoint = null;

            // The loop polls Available instead of blocking in Receive, so it notices a stop
            // request promptly.
            while ( threadRunning )
            {
                try
                {
                    // データが受信済みか確認
                    if ( udpClient.Available > 0 )
                    {
                        // データを受信
                        byte[] received = udpClient.Receive( ref remoteEndPoint );

                        // UDPサーバー探索メッセージが送られてきているか確認し、送られてきていればクライアントに自分のPC名を返す
                        if ( System.Text.Encoding.UTF8.GetString( received ).IndexOf( SEARCH_SERVER_MSG ) == 0 )
                        {
                            // 要求送り主に返事を送る
                            udpClient.Send( replyMessage, replyMessage.Length, remoteEndPoint );
                        }
                    }
                }
                catch
                {
                }

                // The sleep follows every pass, so at most one datagram is handled per 100 ms.
                System.Threading.Thread.Sleep( 100 );
            }

            // UDPクライアント破棄
            udpClient.Close();
        }

        // サーバー探索
        public static System.Collections.Generic.List<ServerInfo> SearchServer( string ipAddress = "" )
        {
            System.Collections.Generic.List<ServerInfo> result = new System.Collections.Generic.List<ServerInfo>();

            byte[] message = System.Text.Encoding.UTF8.GetBytes( SEARCH_SERVER_MSG );
            System.Net.Sockets.UdpClient udpClient = null;

            try
            {
                udpClient = new System.Net.Sockets.UdpClient();
                udpClient.EnableBroadcast = true;

                // ブロードキャスト用IPアドレス(設定 Search_BroadcastAddress、既定値は「255.255.255.255」)
                System.Net.IPAddress address = System.Net.IPAddress.Parse( CuttingLink.Properties.Settings.Default.Search_BroadcastAddress );

                // 送信先IPアドレス指定がある場合は「255.255.255.255」宛ではなく、指定IPアドレス宛にUDP送信する
                if ( ipAddress != "" )
                {
                    // A given address is sent a single unicast datagram instead of a broadcast.
                    udpClient.EnableBroadcast = false;
                    address = System.Net.IPAddress.Parse( ipAddress );
                }

                // UDPパケット送信宛先（送信先IPアドレスとポート番号を指定）
                System.Net.IPEndPoint endPoint = new System.Net.IPEndPoint( address, BROADCASE_PORT );
                udpClient.Send( message, message.Length, endPoint );

                // サーバーは100ms毎に受信を確認するため、その間隔より長く返事を待つ
                System.Threading.Thread.Sleep( 500 );

                System.Net.IPEndPoint remoteEndPoint = null;
                // At most 128 replies are read, and the loop ends as soon as the buffer is empty,
                // so replies arriving after the 500 ms wait are dropped.
                for ( int i = 0 ; i < 128 ; ++i )
                {
                    if ( udpClient.Available <= 0 )
                    {
                        break;
                    }

                    // サーバーからの返事を受信
                    byte[] replyBytes = udpClient.Receive( ref remoteEndPoint );
                    string reply = System.Text.Encoding.UTF8.GetString( replyBytes );
                    // Only replies beginning with the prefix count, for example
                    // "iamcuttinglinkserver:HOST" gives PCName "HOST".
                    if ( reply.IndexOf( SEARCH_SERVER_RETURN_MSG ) == 0 )
                    {
                        ServerInfo info = new ServerInfo();
                        info.PCName = reply.Substring( SEARCH_SERVER_RETURN_MSG.Length );
                        info.IP = remoteEndPoint.Address.ToString();
                        result.Add( info );
                    }
                }

                // UDPクライアント破棄
                udpClient.Close();
            }
            catch ( System.Exception )
            {
                // UDPクライアント破棄
                if ( udpClient != null )
                {
                    // On any exception, such as an unparsable address, the replies already
                    // collected are still returned.
                    udpClient.Close();
                }
            }

            // The list is empty when no server answered or sending failed.
            return result;
        }

        /// <summary>
        /// The reply bytes are built once per instance from the machine name read at construction.
        /// </summary>
        private byte[] replyMessage = System.Text.Encoding.UTF8.GetBytes( SEARCH_SERVER_RETURN_MSG + System.Environment.MachineName );

        // サーバー探索結果返信格納クラス
        public class ServerInfo
        {
            // PC名
            public string PCName;

            // IPアドレス
            public string IP;
        }
    }
}
