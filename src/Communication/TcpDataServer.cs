namespace CuttingLink.Communication
{
    // CuttingDataOutput制御クラス
    internal partial class TcpDataServer
    {
        // Listenに使用するTCPポート番号
        private const int ListenPort = 3;

        // Clientとの通信におけるタイムアウト時間(秒)
        private const int CommunicationTimeout = 30;

        // Clientとの通信部分で使用する文字列のエンコーディングを指定
        private const int CommunicationEncoding = 48153;

        private System.Net.Sockets.TcpListener listener;
        private System.Net.Sockets.TcpClient client;

        private TcpDataServer.ServerState currentState;
        private TcpDataServer.ServerState nextState;
        private volatile bool running;
        private string[] requestItems;
        private string[] responseItems;
        private bool showMessage;
        // CuttingDataOutput制御用DLLのラッパークラス
        private CuttingDataOutputModuleWrapper.CuttingDataOutputControlWrapper cuttingDataControl;
        // スレッド制御変数
        public bool CtrlThread
        {
            get
            {
                return TcpDataServer.ServerHelper.GetRunning( this );
            }

            set
            {
                TcpDataServer.ServerHelper.SetRunning( this, value );
            }
        }

        // コンストラクタ
        public TcpDataServer( 
            CuttingDataOutputModuleWrapper.CuttingDataOutputControlWrapper pr_control, 
            bool pr_msgDisp = false
        )
        {
            cuttingDataControl = pr_control;

            showMessage = pr_msgDisp;
           

            // 遷移状態
            currentState = TcpDataServer.ServerState.Listen;
            nextState = TcpDataServer.ServerState.Listen;

            CtrlThread = true;

            System.Threading.Thread thread = new System.Threading.Thread( new System.Threading.ThreadStart( MainThread ) );
            thread.Start();
        }

        // メインスレッド
        private void MainThread()
        {
            try
            {
                // CtrlThreadがtrueの間はループ
                while ( CtrlThread )
                {
                    currentState = nextState;

                    switch ( nextState )
                    {
                        case TcpDataServer.ServerState.Listen:
                            StartListening();
                            break;

                        case TcpDataServer.ServerState.WaitClient:
                            WaitForClient();
                            break;

                        case TcpDataServer.ServerState.ReceiveRequest:
                            ReceiveRequest();
                            break;

                        case TcpDataServer.ServerState.ProcessRequest:
                            ProcessRequest();
                            break;

                        case TcpDataServer.ServerState.SendResponse:
                            SendResponse();
                            break;

                        case TcpDataServer.ServerState.Disconnect:
                            DisconnectClient();
                            break;

                        case TcpDataServer.ServerState.Shutdown:
                            StopListening();
                            break;
                    }
                }

                StopListening();
            }
            catch ( System.Exception )
            {
            }
        }

        // CuttingDataOutput待受けの開始
        private void StartListening()
        {
            try
            {
                client = null;

                // 待受けポート番号の取得
                int portNo = cuttingDataControl.GetCuttingDataOutputModel().ServerDataAccessPortNo;

                // 待受け開始
                listener = new System.Net.Sockets.TcpListener( ( System.Net.IPAddress )TcpDataServer.ServerHelper.GetAnyAddress(), portNo );
                TcpDataServer.ServerHelper.StartListener( listener );

                if ( showMessage )
                {
                    TcpDataServer.ServerHelper.LogListenStarted( "Listenを開始しました({0}:{1})。", TcpDataServer.ServerHelper.GetEndpointAddress( ( System.Net.IPEndPoint )TcpDataServer.ServerHelper.GetLocalEndpoint( listener ) ), TcpDataServer.ServerHelper.GetEndpointPort( ( System.Net.IPEndPoint )TcpDataServer.ServerHelper.GetLocalEndpointForLog( listener ) ) );
                }

                nextState = TcpDataServer.ServerState.WaitClient;
            }
            catch ( System.Exception )
            {
                nextState = TcpDataServer.ServerState.Shutdown;
            }
        }

        // CuttingDataOutput待受け
        private void WaitForClient()
        {
            while ( CtrlThread )
            {
                try
                {
                    // 接続ポーリング
                    if ( TcpDataServer.ServerHelper.HasPendingClient( listener ) )
                    {
                        // 要求のあったクライアントと接続
                        client = ( System.Net.Sockets.TcpClient )TcpDataServer.ServerHelper.AcceptTcpClient2( listener );

                        if ( showMessage )
                        {
                            TcpDataServer.ServerHelper.LogClientConnected( "クライアント({0}:{1})と接続しました。", TcpDataServer.ServerHelper.GetRemoteAddress( ( System.Net.IPEndPoint )TcpDataServer.ServerHelper.GetRemoteEndPoint( TcpDataServer.ServerHelper.GetClientSocket( client ) ) ), TcpDataServer.ServerHelper.GetRemotePort( ( System.Net.IPEndPoint )TcpDataServer.ServerHelper.GetSocketRemoteEndPoint( TcpDataServer.ServerHelper.GetClientSocketHandle( client ) ) ) );
                        }
                        nextState = TcpDataServer.ServerState.ReceiveRequest;
                        break;
                    }
                }
                catch ( System.Exception )
                {
                    nextState = TcpDataServer.ServerState.Disconnect;
                }

                TcpDataServer.ServerHelper.Sleep( 100 );
            }

            if ( !CtrlThread )
            {
                CtrlThread = true;
                nextState = TcpDataServer.ServerState.Shutdown;
            }
        }

        // クライアントからの要求受信
        private void ReceiveRequest()
        {
            try
            {
                // ネットワークストリームの取得
                System.Net.Sockets.NetworkStream stream = ( System.Net.Sockets.NetworkStream )TcpDataServer.ServerHelper.GetClientStream( client );

                // 受信タイムアウトを設定する
                TcpDataServer.ServerHelper.SetReadTimeout( stream, 10000 );

                // メッセージ受信
                byte[] a_data = new byte[ 256 ];
                System.Text.Encoding encoding = ( System.Text.Encoding )TcpDataServer.ServerHelper.GetUtf8Encoding();
                System.IO.MemoryStream memory = new System.IO.MemoryStream();
                int a_dataSize = 0;

                do
                {
                    // クライアントから通知が来るまで待機（同期）
                    a_dataSize = TcpDataServer.ServerHelper.ReadStream( stream, a_data, 0, a_data.Length );
                    if ( a_dataSize == 0 )
                    {
                        if ( showMessage )
                        {
                            TcpDataServer.ServerHelper.LogClientClosed( "クライアントが切断しました。" );
                        }
                        throw new System.Net.Sockets.SocketException();
                    }

                    // 受信データを保管
                    TcpDataServer.ServerHelper.WriteStream( memory, a_data, 0, a_dataSize );
                }
                while ( TcpDataServer.ServerHelper.HasDataAvailable( stream ) || a_data[ a_dataSize - 1 ] != '\n' );

                // 文字列に変換、最後尾の改行を削除
                string message = TcpDataServer.ServerHelper.DecodeBytes( encoding, TcpDataServer.ServerHelper.GetMemoryBuffer( memory ), 0, ( int )TcpDataServer.ServerHelper.GetStreamLength( memory ) );
                TcpDataServer.ServerHelper.CloseStream( memory );

                message = TcpDataServer.ServerHelper.TrimEndString( message, new char[] { '\n' } );

                requestItems = TcpDataServer.ServerHelper.SplitString( message, new char[] { '?' } );

                if ( showMessage )
                {
                    TcpDataServer.ServerHelper.LogReceived( message );
                }

                nextState = TcpDataServer.ServerState.ProcessRequest;
            }
            catch ( System.Exception )
            {
                nextState = TcpDataServer.ServerState.Disconnect;
            }
        }

        // クライアントへの返信送信
        private void SendResponse()
        {
            try
            {
                // ネットワークストリームの取得
                System.Net.Sockets.NetworkStream stream = ( System.Net.Sockets.NetworkStream )TcpDataServer.ServerHelper.GetClientNetworkStream( client );

                // 送信タイムアウトを設定する
                TcpDataServer.ServerHelper.SetWriteTimeout( stream, 10000 );

                // 文字列をbyte配列に変換
                System.Text.Encoding encoding = ( System.Text.Encoding )TcpDataServer.ServerHelper.GetEncoding();
                string message = "";
                foreach ( string item in responseItems )
                {
                    if ( TcpDataServer.ServerHelper.GetStringLength( message ) > 0 )
                    {
                        message = TcpDataServer.ServerHelper.ConcatString( message, "?" );
                    }
                    message = TcpDataServer.ServerHelper.AppendString( message, item );
                }
                byte[] bytes = TcpDataServer.ServerHelper.GetEncodedBytes( encoding, TcpDataServer.ServerHelper.AppendText( message, "\n" ) );

                // 送信
                TcpDataServer.ServerHelper.WriteNetworkStream( stream, bytes, 0, bytes.Length );

                if ( showMessage )
                {
                    TcpDataServer.ServerHelper.LogSent( message );
                }

                nextState = TcpDataServer.ServerState.ReceiveRequest;
            }
            catch ( System.Exception )
            {
                nextState = TcpDataServer.ServerState.Disconnect;
            }
        }

        // CuttingDataOutputとの通信切断
        private void DisconnectClient()
        {
            try
            {
                // Closeする
                TcpDataServer.ServerHelper.DisposeStream( TcpDataServer.ServerHelper.GetStreamForDisconnect( client ) );
                TcpDataServer.ServerHelper.CloseClient( client );
                if ( showMessage )
                {
                    TcpDataServer.ServerHelper.LogDisconnected( "クライアントとの接続を切断しました。" );
                }
            }
            catch ( System.Exception )
            {
                if ( showMessage )
                {
                    TcpDataServer.ServerHelper.LogDisconnectFailed( "クライアントとの接続が切断されました。" );
                }
            }

            nextState = TcpDataServer.ServerState.WaitClient;
        }

        // CuttingDataOutput待受けの終了
        private void StopListening()
        {
            try
            {
                // 待受け終了
                if ( listener != null )
                {
                    TcpDataServer.ServerHelper.StopListener( listener );
                }
                listener = null;

                // 接続中のクライアントも閉じる
                if ( client != null )
                {
                    TcpDataServer.ServerHelper.CloseClient( client );
                }

                if ( showMessage )
                {
                    TcpDataServer.ServerHelper.LogListenerClosed( "Listenerを閉じました。" );
                }
            }
            catch ( System.Exception )
            {
            }

            running = false;
        }

    internal class ServerHelper
        {
            public ServerHelper()
            {

            }

    internal static object GetAnyAddress()
            {
                return System.Net.IPAddress.Any;
            }

    internal static void StartListener( object listener )
            {
                ((System.Net.Sockets.TcpListener)listener).Start();
            }

    internal static object GetLocalEndpoint( object listener )
            {
                return ( ( System.Net.Sockets.TcpListener )listener ).LocalEndpoint;
            }

    internal static object GetEndpointAddress( object endPoint )
            {
                return ( ( System.Net.IPEndPoint )endPoint ).Address;
            }

    internal static object GetLocalEndpointForLog( object listener )
            {
                return ( ( System.Net.Sockets.TcpListener )listener ).LocalEndpoint;
            }

    internal static int GetEndpointPort( object endPoint )
            {
                return ( ( System.Net.IPEndPoint )endPoint ).Port;
            }

    internal static void LogListenStarted( string format, object arg0, object arg1 )
            {
                System.Console.WriteLine(format,arg0,arg1);
            }

    internal static bool HasPendingClient( object listener )
            {
                return ( ( System.Net.Sockets.TcpListener )listener ).Pending();
            }

    internal static object AcceptTcpClient2( object listener )
            {
                return ( ( System.Net.Sockets.TcpListener )listener ).AcceptTcpClient();
            }

    internal static object GetClientSocket( object client )
            {
                return ( ( System.Net.Sockets.TcpClient )client ).Client;
            }

    internal static object GetRemoteEndPoint( object socket )
            {
                return ( ( System.Net.Sockets.Socket )socket ).RemoteEndPoint;
            }

    internal static object GetRemoteAddress( object endPoint )
            {
                return ( ( System.Net.IPEndPoint )endPoint ).Address;
            }

    internal static object GetClientSocketHandle( object client )
            {
                return ( ( System.Net.Sockets.TcpClient )client ).Client;
            }

    internal static object GetSocketRemoteEndPoint( object socket )
            {
                return ( ( System.Net.Sockets.Socket )socket ).RemoteEndPoint;
            }

    internal static int GetRemotePort( object endPoint )
            {
                return ( ( System.Net.IPEndPoint )endPoint ).Port;
            }

    internal static void LogClientConnected( string format, object arg0, object arg1 )
            {
                System.Console.WriteLine(format,arg0,arg1);
            }

    internal static void Sleep( int milliseconds )
            {
                System.Threading.Thread.Sleep(milliseconds);
            }

    internal static object GetClientStream( object client )
            {
                return ( ( System.Net.Sockets.TcpClient )client ).GetStream();
            }

    internal static void SetReadTimeout( object stream, int timeout )
            {
                ((System.IO.Stream)stream).ReadTimeout = timeout;
            }

    internal static object GetUtf8Encoding()
            {
                return System.Text.Encoding.UTF8;
            }

    internal static int ReadStream( object stream, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] byte[] buffer, int offset, int count )
            {
                return ((System.IO.Stream)stream).Read(buffer,offset,count);
            }

    internal static void LogClientClosed( string message )
            {
                System.Console.WriteLine(message);
            }

    internal static void WriteStream( object stream, byte[] buffer, int offset, int count )
            {
                ((System.IO.Stream)stream).Write(buffer,offset,count);
            }

    internal static bool HasDataAvailable( object stream )
            {
                return ( ( System.Net.Sockets.NetworkStream )stream ).DataAvailable;
            }

    internal static byte[] GetMemoryBuffer( object stream )
            {
                return ((System.IO.MemoryStream)stream).GetBuffer();
            }

    internal static long GetStreamLength( object stream )
            {
                return ( ( System.IO.Stream )stream ).Length;
            }

    internal static string DecodeBytes( object encoding, byte[] bytes, int index, int count )
            {
                return ((System.Text.Encoding)encoding).GetString(bytes,index,count);
            }

    internal static void CloseStream( object stream )
            {
                ((System.IO.Stream)stream).Close();
            }

    internal static string TrimEndString( object text, char[] trimChars )
            {
                return ((string)text).TrimEnd(trimChars);
            }

    internal static string[] SplitString( object text, char[] separator )
            {
                return ((string)text).Split(separator);
            }

    internal static void LogReceived( string message )
            {
                System.Console.WriteLine(message);
            }

    internal static bool StringEquals( object text, string value )
            {
                return ((string)text).Equals(value);
            }

    internal static bool StringEqualsAlt( object text, string value )
            {
                return ((string)text).Equals(value);
            }

    internal static bool TryParseInt( string text, out int result )
            {
                return System.Int32.TryParse(text, out result);
            }

    internal static bool StringMatches( object text, string value )
            {
                return ((string)text).Equals(value);
            }

    internal static bool TryParsePort( string text, out int result )
            {
                return System.Int32.TryParse(text, out result);
            }

    internal static bool StringMatchesAlt( object text, string value )
            {
                return ((string)text).Equals(value);
            }

    internal static bool TryParseCount( string text, out int result )
            {
                return System.Int32.TryParse(text, out result);
            }

    internal static bool StringIsEqual( object text, string value )
            {
                return ((string)text).Equals(value);
            }

    internal static bool TryParseNumber( string text, out int result )
            {
                return System.Int32.TryParse(text, out result);
            }

    internal static bool StringIsSame( object text, string value )
            {
                return ((string)text).Equals(value);
            }

    internal static bool TryParseValue( string text, out int result )
            {
                return System.Int32.TryParse(text, out result);
            }

    internal static object GetClientNetworkStream( object client )
            {
                return ( ( System.Net.Sockets.TcpClient )client ).GetStream();
            }

    internal static void SetWriteTimeout( object stream, int timeout )
            {
                ((System.IO.Stream)stream).WriteTimeout = timeout;
            }

    internal static object GetEncoding()
            {
                return System.Text.Encoding.UTF8;
            }

    internal static int GetStringLength( object text )
            {
                return ((string)text).Length;
            }

    internal static string ConcatString( string first, string second )
            {
                return first + second;
            }

    internal static string AppendString( string first, string second )
            {
                return first + second;
            }

    internal static string AppendText( string first, string second )
            {
                return first + second;
            }

    internal static byte[] GetEncodedBytes( object encoding, string text )
            {
                return ((System.Text.Encoding)encoding).GetBytes(text);
            }

    internal static void WriteNetworkStream( object stream, byte[] buffer, int offset, int count )
            {
                ((System.IO.Stream)stream).Write(buffer,offset,count);
            }

    internal static void LogSent( string message )
            {
                System.Console.WriteLine(message);
            }

    internal static object GetStreamForDisconnect( object client )
            {
                return ( ( System.Net.Sockets.TcpClient )client ).GetStream();
            }

    internal static void DisposeStream( object stream )
            {
                ((System.IO.Stream)stream).Close();
            }

    internal static void CloseClient( object client )
            {
                ((System.Net.Sockets.TcpClient)client).Close();
            }

    internal static void LogDisconnected( string message )
            {
                System.Console.WriteLine(message);
            }

    internal static void LogDisconnectFailed( string message )
            {
                System.Console.WriteLine(message);
            }

    internal static void StopListener( object listener )
            {
                ((System.Net.Sockets.TcpListener)listener).Stop();
            }

    internal static void LogListenerClosed( string message )
            {
                System.Console.WriteLine(message);
            }

    internal static bool GetRunning( object server )
            {
                return ( ( TcpDataServer )server ).running;
            }

    internal static void SetRunning( object server, bool value )
            {
                ( ( TcpDataServer )server ).running = value;
            }
        }

        // スレッドの状態
        private enum ServerState
        {
            Listen,
            WaitClient,
            ReceiveRequest,
            ProcessRequest,
            SendResponse,
            Disconnect,
            Shutdown,
        }
    }
}
