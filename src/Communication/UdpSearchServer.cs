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
            UdpSearchServer.SearchHelper.StartServerThread( this );
        }

        // UDPサーバー停止
        public void UDPServer_Stop()
        {
            UdpSearchServer.SearchHelper.StopServerFlag( this );
        }

        // UDPサーバー起動状態確認
        public bool IsUDPServerRunning()
        {
            return UdpSearchServer.SearchHelper.IsServerRunning( this );
        }

        // UDPブロードキャスト受信用スレッド
        private void ReceiveThread()
        {
            System.Net.Sockets.UdpClient udpClient;
            try
            {
                udpClient = new System.Net.Sockets.UdpClient( BROADCASE_PORT );
            }
            catch ( System.Exception )
            {
                // ポート使用中などで受信できない場合は停止状態にする
                threadRunning = false;
                return;
            }
            System.Net.IPEndPoint remoteEndPoint = null;

            while ( threadRunning )
            {
                try
                {
                    // データが受信済みか確認
                    if ( UdpSearchServer.SearchHelper.GetAvailableBytes( udpClient ) > 0 )
                    {
                        // データを受信
                        byte[] received = UdpSearchServer.SearchHelper.ReceiveDatagram( udpClient, ref remoteEndPoint );

                        // UDPサーバー探索メッセージが送られてきているか確認し、送られてきていればクライアントに自分のPC名を返す
                        if ( UdpSearchServer.SearchHelper.IndexOfString( UdpSearchServer.SearchHelper.DecodeString( UdpSearchServer.SearchHelper.GetReceiveEncoding(), received ), SEARCH_SERVER_MSG ) == 0 )
                        {
                            // 要求送り主に返事を送る
                            UdpSearchServer.SearchHelper.SendReply( udpClient, replyMessage, replyMessage.Length, remoteEndPoint );
                        }
                    }
                }
                catch
                {
                }

                UdpSearchServer.SearchHelper.Sleep( 100 );
            }

            // UDPクライアント破棄
            UdpSearchServer.SearchHelper.CloseUdpClient( udpClient );
        }

        // サーバー探索
        public static System.Collections.Generic.List<UdpSearchServer.ServerInfo> SearchServer( string ipAddress = "" )
        {
            System.Collections.Generic.List<UdpSearchServer.ServerInfo> result = new System.Collections.Generic.List<UdpSearchServer.ServerInfo>();

            byte[] message = UdpSearchServer.SearchHelper.EncodeString( UdpSearchServer.SearchHelper.GetEncodingForSend(), SEARCH_SERVER_MSG );
            System.Net.Sockets.UdpClient udpClient = null;

            try
            {
                udpClient = new System.Net.Sockets.UdpClient();
                UdpSearchServer.SearchHelper.EnableBroadcast( udpClient, true );

                // ブロードキャスト用IPアドレス
                System.Net.IPAddress address = ( System.Net.IPAddress )UdpSearchServer.SearchHelper.GetBroadcastAddress();

                // 送信先IPアドレス指定がある場合は「255.255.255.255」宛ではなく、指定IPアドレス宛にUDP送信する
                if ( UdpSearchServer.SearchHelper.IsNotEqual( ipAddress, "" ) )
                {
                    UdpSearchServer.SearchHelper.SetBroadcastFlag( udpClient, false );
                    address = ( System.Net.IPAddress )UdpSearchServer.SearchHelper.ParseAddress( ipAddress );
                }

                // UDPパケット送信宛先（送信先IPアドレスとポート番号を指定）
                System.Net.IPEndPoint endPoint = new System.Net.IPEndPoint( address, BROADCASE_PORT );
                UdpSearchServer.SearchHelper.SendBroadcast( udpClient, message, message.Length, endPoint );

                // サーバーは100ms毎に受信を確認するため、その間隔より長く返事を待つ
                UdpSearchServer.SearchHelper.SleepForMilliseconds( 500 );

                System.Net.IPEndPoint remoteEndPoint = null;
                for ( int i = 0 ; i < 128 ; ++i )
                {
                    if ( UdpSearchServer.SearchHelper.GetAvailableDatagrams( udpClient ) <= 0 )
                    {
                        break;
                    }

                    // サーバーからの返事を受信
                    byte[] replyBytes = UdpSearchServer.SearchHelper.ReceiveFromEndpoint( udpClient, ref remoteEndPoint );
                    string reply = UdpSearchServer.SearchHelper.DecodeReply( UdpSearchServer.SearchHelper.GetEncodingForReceive(), replyBytes );
                    string pcName = "";
                    if ( UdpSearchServer.SearchHelper.FindReplyPrefix( reply, SEARCH_SERVER_RETURN_MSG ) == 0 )
                    {
                        pcName = UdpSearchServer.SearchHelper.SubstringFrom( reply, UdpSearchServer.SearchHelper.GetReplyLength( SEARCH_SERVER_RETURN_MSG ) );

                        UdpSearchServer.ServerInfo info = new UdpSearchServer.ServerInfo();
                        info.PCName = pcName;
                        info.IP = UdpSearchServer.SearchHelper.ConcatObjects( UdpSearchServer.SearchHelper.GetEndpointAddressObject( remoteEndPoint ) );
                        result.Add( info );
                    }
                }

                // UDPクライアント破棄
                UdpSearchServer.SearchHelper.CloseSearchClient( udpClient );
            }
            catch ( System.Exception )
            {
                // UDPクライアント破棄
                if ( udpClient != null )
                {
                    UdpSearchServer.SearchHelper.CloseSearchClient( udpClient );
                }
            }

            return result;
        }

        private byte[] replyMessage = System.Text.Encoding.UTF8.GetBytes( SEARCH_SERVER_RETURN_MSG + System.Environment.MachineName );

        // サーバー探索結果返信格納クラス
        public class ServerInfo
        {
            // PC名
            public string PCName;

            // IPアドレス
            public string IP;
        }

        // Utility
        internal class SearchHelper
        {
            public SearchHelper()
            {

            }

    internal static void StartThread( object thread )
            {
                ((System.Threading.Thread)thread).Start();
            }

    internal static int GetAvailableBytes( object udpClient )
            {
                return ( ( System.Net.Sockets.UdpClient )udpClient ).Available;
            }

    internal static byte[] ReceiveDatagram( object udpClient, ref System.Net.IPEndPoint remoteEndPoint )
            {
                return ( ( System.Net.Sockets.UdpClient )udpClient ).Receive( ref remoteEndPoint );
            }

    internal static object GetReceiveEncoding()
            {
                return System.Text.Encoding.UTF8;
            }

    internal static string DecodeString( object encoding, byte[] bytes )
            {
                return ((System.Text.Encoding)encoding).GetString(bytes);
            }

    internal static int IndexOfString( object text, string value )
            {
                return ((string)text).IndexOf(value);
            }

    internal static int SendReply( object udpClient, byte[] datagram, int bytes, object endPoint )
            {
                return ((System.Net.Sockets.UdpClient)udpClient).Send(datagram,bytes,(System.Net.IPEndPoint)endPoint);
            }

    internal static void Sleep( int milliseconds )
            {
                System.Threading.Thread.Sleep(milliseconds);
            }

    internal static void CloseUdpClient( object udpClient )
            {
                ((System.Net.Sockets.UdpClient)udpClient).Close();
            }

    internal static object GetEncodingForSend()
            {
                return System.Text.Encoding.UTF8;
            }

    internal static byte[] EncodeString( object encoding, string text )
            {
                return ((System.Text.Encoding)encoding).GetBytes(text);
            }

    internal static void EnableBroadcast( object udpClient, bool value )
            {
                ( ( System.Net.Sockets.UdpClient )udpClient ).EnableBroadcast = value;
            }

    internal static object GetBroadcastAddress()
            {
                // 既定値は「255.255.255.255」(設定 Search_BroadcastAddress)
                return System.Net.IPAddress.Parse( CuttingLink.Properties.Settings.Default.Search_BroadcastAddress );
            }

    internal static bool IsNotEqual( string first, string second )
            {
                return first != second;
            }

    internal static void SetBroadcastFlag( object udpClient, bool value )
            {
                ( ( System.Net.Sockets.UdpClient )udpClient ).EnableBroadcast = value;
            }

    internal static object ParseAddress( string ipAddress )
            {
                return System.Net.IPAddress.Parse(ipAddress);
            }

    internal static int SendBroadcast( object udpClient, byte[] datagram, int bytes, object endPoint )
            {
                return ( ( System.Net.Sockets.UdpClient )udpClient ).Send( datagram, bytes, ( System.Net.IPEndPoint )endPoint );
            }

    internal static void SleepForMilliseconds( int milliseconds )
            {
                System.Threading.Thread.Sleep(milliseconds);
            }

    internal static int GetAvailableDatagrams( object udpClient )
            {
                return ( ( System.Net.Sockets.UdpClient )udpClient ).Available;
            }

    internal static byte[] ReceiveFromEndpoint( object udpClient, ref System.Net.IPEndPoint remoteEndPoint )
            {
                return ( ( System.Net.Sockets.UdpClient )udpClient ).Receive( ref remoteEndPoint );
            }

    internal static object GetEncodingForReceive()
            {
                return System.Text.Encoding.UTF8;
            }

    internal static string DecodeReply( object encoding, byte[] bytes )
            {
                return ((System.Text.Encoding)encoding).GetString(bytes);
            }

    internal static int FindReplyPrefix( object text, string value )
            {
                return ((string)text).IndexOf(value);
            }

    internal static int GetReplyLength( object text )
            {
                return ((string)text).Length;
            }

    internal static string SubstringFrom( object text, int startIndex )
            {
                return ((string)text).Substring(startIndex);
            }

    internal static object GetEndpointAddressObject( object endPoint )
            {
                return ( ( System.Net.IPEndPoint )endPoint ).Address;
            }

    internal static string ConcatObjects( object value )
            {
                return value + "";
            }

    internal static void CloseSearchClient( object udpClient )
            {
                ( ( System.Net.Sockets.UdpClient )udpClient ).Close();
            }

    internal static void StartServerThread( object server )
            {
                try
                {
                    // まだUDPサーバーが起動していない場合のみ起動
                    if ( ( ( UdpSearchServer )server ).receiveThread == null )
                    {
                        // スレッド動作状態を稼働中へ変更
                        ( ( UdpSearchServer )server ).threadRunning = true;

                        // スレッドインスタンスの作成
                        ( ( UdpSearchServer )server ).receiveThread = new System.Threading.Thread( new System.Threading.ThreadStart( ( ( UdpSearchServer )server ).ReceiveThread ) );

                        // 受信スレッド開始
                        StartThread( ( ( UdpSearchServer )server ).receiveThread );
                    }
                }
                catch
                {
                }
            }

    internal static void StopServerFlag( object server )
            {
                // スレッド動作状態をstopへ変更
                ( ( UdpSearchServer )server ).threadRunning = false;

                // 受信スレッドの終了を待ち、再び起動できるようにする
                if ( ( ( UdpSearchServer )server ).receiveThread != null )
                {
                    ( ( UdpSearchServer )server ).receiveThread.Join();
                    ( ( UdpSearchServer )server ).receiveThread = null;
                }
            }

    internal static bool IsServerRunning( object server )
            {
                return ( ( UdpSearchServer )server ).threadRunning;
            }
        }
    }
}
