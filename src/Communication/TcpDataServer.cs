/*
 * Runs a TCP server on its own thread as a state machine: MainThread repeatedly executes the
 * handler for nextState, and each handler sets the state that follows. The normal path is Listen,
 * WaitClient, ReceiveRequest, ProcessRequest, SendResponse, then back to ReceiveRequest for the
 * next request on the same connection. A receive or send error moves to Disconnect, which returns
 * to WaitClient, while a failed listen or a cleared CtrlThread moves to Shutdown and ends the
 * thread. Messages are UTF-8 lines ending in '\n' whose fields are separated by '?'. Fields come
 * in through requestItems and go out through responseItems.
 */
namespace CuttingLink.Communication
{
    // CuttingDataOutput制御クラス
    internal partial class TcpDataServer
    {
        // リトライ回数
        private const int RetryCount = 3;

        // Clientとの通信におけるタイムアウト時間(秒)
        private const int CommunicationTimeout = 30;

        // Listenに使用するTCPポート番号
        private const int ListenPort = 48153;

        /// <summary>
        /// Created on all local interfaces by StartListening, and stopped and set to null by
        /// StopListening.
        /// </summary>
        private System.Net.Sockets.TcpListener listener;
        /// <summary>
        /// Set by WaitForClient, used by ReceiveRequest and SendResponse, and closed by
        /// DisconnectClient or StopListening.
        /// </summary>
        private System.Net.Sockets.TcpClient client;

        private ServerState currentState;
        /// <summary>
        /// The only state the handlers write; MainThread copies it into currentState before
        /// dispatching.
        /// </summary>
        private ServerState nextState;
        /// <summary>
        /// Volatile because CtrlThread is public and may be cleared from another thread while the
        /// worker loop reads it.
        /// </summary>
        private volatile bool running;
        /// <summary>
        /// Fields of the last request, for example "A?B\n" gives ["A", "B"].
        /// </summary>
        private string[] requestItems;
        /// <summary>
        /// Joined with '?' and sent by SendResponse.
        /// </summary>
        private string[] responseItems;
        private bool showMessage;
        // CuttingDataOutput制御用DLLのラッパークラス
        private CuttingDataOutputModuleWrapper.CuttingDataOutputControlWrapper cuttingDataControl;
        // スレッド制御変数
        public bool CtrlThread
        {
            get
            {
                return running;
            }

            set
            {
                running = value;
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
            currentState = ServerState.Listen;
            nextState = ServerState.Listen;

            // Set before the thread starts, so the first while check in MainThread passes.
            CtrlThread = true;

            // A new Thread is a foreground thread by default, so it keeps the process alive until
            // MainThread returns.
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
                        case ServerState.Listen:
                            StartListening();
                            break;

                        case ServerState.WaitClient:
                            WaitForClient();
                            break;

                        case ServerState.ReceiveRequest:
                            ReceiveRequest();
                            break;

                        case ServerState.ProcessRequest:
                            ProcessRequest();
                            break;

                        case ServerState.SendResponse:
                            SendResponse();
                            break;

                        case ServerState.Disconnect:
                            DisconnectClient();
                            break;

                        case ServerState.Shutdown:
                            StopListening();
                            break;
                    }
                }

                // Reached once CtrlThread is false, and releases the listener and any client.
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
                listener = new System.Net.Sockets.TcpListener( System.Net.IPAddress.Any, portNo );
                listener.Start();

                if ( showMessage )
                {
                    System.Console.WriteLine( "Listenを開始しました({0}:{1})。", ( ( System.Net.IPEndPoint )listener.LocalEndpoint ).Address, ( ( System.Net.IPEndPoint )listener.LocalEndpoint ).Port );
                }

                // On success the server moves on to polling for a client; on failure the catch
                // below shuts down.
                nextState = ServerState.WaitClient;
            }
            catch ( System.Exception )
            {
                nextState = ServerState.Shutdown;
            }
        }

        // CuttingDataOutput待受け
        private void WaitForClient()
        {
            // Polling Pending every 100 ms instead of blocking in AcceptTcpClient lets a cleared
            // CtrlThread end the wait within about 100 ms.
            while ( CtrlThread )
            {
                try
                {
                    // 接続ポーリング
                    if ( listener.Pending() )
                    {
                        // 要求のあったクライアントと接続
                        client = listener.AcceptTcpClient();

                        if ( showMessage )
                        {
                            System.Console.WriteLine( "クライアント({0}:{1})と接続しました。", ( ( System.Net.IPEndPoint )client.Client.RemoteEndPoint ).Address, ( ( System.Net.IPEndPoint )client.Client.RemoteEndPoint ).Port );
                        }
                        nextState = ServerState.ReceiveRequest;
                        break;
                    }
                }
                catch ( System.Exception )
                {
                    // The loop keeps polling after the error, so a later accept or a stop
                    // overwrites this state.
                    nextState = ServerState.Disconnect;
                }

                System.Threading.Thread.Sleep( 100 );
            }

            // Setting CtrlThread back to true lets MainThread make one more pass to run Shutdown,
            // and StopListening then clears running, which ends the loop.
            if ( !CtrlThread )
            {
                CtrlThread = true;
                nextState = ServerState.Shutdown;
            }
        }

        // クライアントからの要求受信
        private void ReceiveRequest()
        {
            try
            {
                // ネットワークストリームの取得
                System.Net.Sockets.NetworkStream stream = client.GetStream();

                // 受信タイムアウトを設定する
                stream.ReadTimeout = 10000;

                // メッセージ受信
                byte[] a_data = new byte[ 256 ];
                System.Text.Encoding encoding = System.Text.Encoding.UTF8;
                System.IO.MemoryStream memory = new System.IO.MemoryStream();
                int a_dataSize = 0;

                // A read that outlasts the 10000 ms ReadTimeout throws, and the catch moves to
                // Disconnect.
                do
                {
                    // クライアントから通知が来るまで待機（同期）
                    a_dataSize = stream.Read( a_data, 0, a_data.Length );
                    // Zero bytes means the peer closed the connection, and the thrown exception
                    // sends the catch to Disconnect.
                    if ( a_dataSize == 0 )
                    {
                        if ( showMessage )
                        {
                            System.Console.WriteLine( "クライアントが切断しました。" );
                        }
                        throw new System.Net.Sockets.SocketException();
                    }

                    // 受信データを保管
                    memory.Write( a_data, 0, a_dataSize );
                }
                while ( stream.DataAvailable || a_data[ a_dataSize - 1 ] != '\n' );

                // 文字列に変換、最後尾の改行を削除
                string message = encoding.GetString( memory.GetBuffer(), 0, ( int )memory.Length );
                memory.Close();

                // TrimEnd removes every trailing '\n', not only the last one.
                message = message.TrimEnd( new char[] { '\n' } );

                // A message with no '?' gives a single item; an empty message gives one empty
                // item.
                requestItems = message.Split( new char[] { '?' } );

                if ( showMessage )
                {
                    System.Console.WriteLine( message );
                }

                nextState = ServerState.ProcessRequest;
            }
            catch ( System.Exception )
            {
                nextState = ServerState.Disconnect;
            }
        }

        // クライアントへの返信送信
        private void SendResponse()
        {
            try
            {
                // ネットワークストリームの取得
                System.Net.Sockets.NetworkStream stream = client.GetStream();

                // 送信タイムアウトを設定する
                stream.WriteTimeout = 10000;

                // 文字列をbyte配列に変換
                System.Text.Encoding encoding = System.Text.Encoding.UTF8;
                string message = "";
                // A separator is added only once message is non-empty, so ["OK", "1"] gives
                // "OK?1", while ["", "X"] gives "X".
                foreach ( string item in responseItems )
                {
                    if ( message.Length > 0 )
                    {
                        message = message + "?";
                    }
                    message = message + item;
                }
                // The trailing '\n' is the terminator that ReceiveRequest reads up to.
                byte[] bytes = encoding.GetBytes( message + "\n" );

                // 送信
                stream.Write( bytes, 0, bytes.Length );

                if ( showMessage )
                {
                    System.Console.WriteLine( message );
                }

                // The connection stays open for the client's next request.
                nextState = ServerState.ReceiveRequest;
            }
            catch ( System.Exception )
            {
                nextState = ServerState.Disconnect;
            }
        }

        // CuttingDataOutputとの通信切断
        private void DisconnectClient()
        {
            try
            {
                // Closeする
                client.GetStream().Close();
                client.Close();
                if ( showMessage )
                {
                    System.Console.WriteLine( "クライアントとの接続を切断しました。" );
                }
            }
            catch ( System.Exception )
            {
                if ( showMessage )
                {
                    System.Console.WriteLine( "クライアントとの接続が切断されました。" );
                }
            }

            // Reached whether or not the close succeeded, so the server always goes back to
            // accepting clients.
            nextState = ServerState.WaitClient;
        }

        // CuttingDataOutput待受けの終了
        private void StopListening()
        {
            try
            {
                // 待受け終了
                if ( listener != null )
                {
                    listener.Stop();
                }
                listener = null;

                // 接続中のクライアントも閉じる
                if ( client != null )
                {
                    client.Close();
                }

                if ( showMessage )
                {
                    System.Console.WriteLine( "Listenerを閉じました。" );
                }
            }
            catch ( System.Exception )
            {
            }

            // Clearing running directly ends the MainThread loop after the Shutdown pass.
            running = false;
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
