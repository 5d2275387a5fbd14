/*
 * Runs a TCP request/response server on its own thread as a state machine: a loop in execute
 * dispatches on mNextState, and each handler does one step and then sets the next state. The usual
 * cycle is INIT (bind the listener), LISTEN (accept one client), RECEIVE (read one '\n'-terminated
 * request), ANALIZE (turn the '?'-separated fields into a reply through the cutting-data control
 * object), SEND, and then back to RECEIVE. Any failure moves to DISCONNECT, which goes back to
 * LISTEN. Clearing CtrlThread from another thread leads through TERMINATE, which closes the
 * listener and any client.
 */
using CuttingDataOutputModuleWrapper;
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;

namespace CuttingLink
{
    /// <summary>
    /// カットデータ情報提供用TCP Serverクラス
    /// </summary>
    class CTcpServer
    {
        private const int RETRY = 3;
        private const int TIMEOUT = 30;
        private const int LISTEN_PORT = 48153;

        /// <summary>
        /// Shared by every state handler; only one client is served at a time, and mClient is
        /// replaced on each accept.
        /// </summary>
        private TcpListener mListener = null;
        private TcpClient mClient = null;

        /// <summary>
        /// Each value maps to exactly one handler in execute; the handlers never call each other
        /// and only choose the next value.
        /// </summary>
        enum StateType
        {
            INIT,
            LISTEN,
            RECEIVE,
            ANALIZE,
            SEND,
            DISCONNECT,
            TERMINATE,
        }

        private StateType mCurrentState;
        /// <summary>
        /// The only way a handler passes control on; execute reads it at the start of every pass.
        /// </summary>
        private StateType mNextState;

        /// <summary>
        /// Volatile because it is written by other threads and polled by the server thread; setting
        /// it to false asks the loop to stop.
        /// </summary>
        private volatile bool mCtrlThread;  /**< 制御用  */
        public bool CtrlThread
        {
            get { return mCtrlThread; }
            set { mCtrlThread = value; }
        }

        /// <summary>
        /// mStrCommand is filled by _receive and read by _analize; mStrRetMsg is filled by _analize
        /// and read by _send, so the two only make sense in that order.
        /// </summary>
        private string[] mStrCommand = null;
        private string[] mStrRetMsg = null;

        private bool mMsgDisp = false;

        private CuttingDataOutputControlWrapper mCuttingDataOutputControl = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pr_control">カットデータ出力モジュールコントロールへの参照</param>
        /// <param name="pr_msgDisp">メッセージ表示</param>
        public CTcpServer(CuttingDataOutputControlWrapper pr_control, bool pr_msgDisp = false)
        {
            mCuttingDataOutputControl = pr_control;
            mMsgDisp = pr_msgDisp;

            // The thread starts inside the constructor, so the server begins listening as soon as
            // the object exists; stopping it needs CtrlThread set to false.
            mCurrentState = StateType.INIT;
            mNextState = StateType.INIT;
            CtrlThread = true;
            Thread cThread = new Thread(new ThreadStart(execute));
            cThread.Start();
        }

        /// <summary>
        /// TCP Serverメインスレッド
        /// </summary>
        private void execute()
        {
            try
            {
                while (CtrlThread)
                {
                    mCurrentState = mNextState;

                    switch (mNextState)
                    {
                        case StateType.INIT:
                            _init();
                            break;

                        case StateType.LISTEN:
                            _listen();
                            break;

                        case StateType.RECEIVE:
                            _receive();
                            break;

                        case StateType.ANALIZE:
                            _analize();
                            break;

                        case StateType.SEND:
                            _send();
                            break;

                        case StateType.DISCONNECT:
                            _disconnect();
                            break;

                        case StateType.TERMINATE:
                            _terminate();
                            break;
                    }
                }
                // Runs again after the loop so the listener and client are closed even when the
                // loop ended from a state other than TERMINATE.
                _terminate();
            }
            catch (Exception)
            {
            }

            return;
        }

        /// <summary>
        /// サーバー起動処理
        /// </summary>
        private void _init()
        {
            try
            {
                mClient = null;

                // The port comes from the control object's model, read on each INIT.
                int port = mCuttingDataOutputControl.GetCuttingDataOutputModel().ServerDataAccessPortNo;
                // IPAddress.Any accepts connections on every local interface.
                mListener = new TcpListener(IPAddress.Any, port);
                mListener.Start();
                if (mMsgDisp)
                {
                    Console.WriteLine("Listenを開始しました({0}:{1})。",
                        ((IPEndPoint)mListener.LocalEndpoint).Address,
                        ((IPEndPoint)mListener.LocalEndpoint).Port);
                }
                mNextState = StateType.LISTEN;
            }
            catch (Exception)
            {
                // If the listener cannot start, for example because the port is in use, the thread
                // goes straight to shutdown and the server does not retry.
                mNextState = StateType.TERMINATE;
            }
        }

        /// <summary>
        /// コネクト接続受付処理
        /// </summary>
        private void _listen()
        {
            // Polls Pending every 100 ms instead of blocking in AcceptTcpClient, so a change to
            // CtrlThread is noticed while idle.
            while (CtrlThread)
            {
                try
                {
                    if (mListener.Pending())
                    {
                        mClient = mListener.AcceptTcpClient();
                        if (mMsgDisp)
                        {
                            Console.WriteLine("クライアント({0}:{1})と接続しました。",
                                ((IPEndPoint)mClient.Client.RemoteEndPoint).Address,
                                ((IPEndPoint)mClient.Client.RemoteEndPoint).Port);
                        }
                        mNextState = StateType.RECEIVE;
                        break;
                    }
                }
                catch (Exception)
                {
                    mNextState = StateType.DISCONNECT;
                }
                Thread.Sleep(100);
            }

            // On a stop request the flag is set back to true so execute's loop makes one more
            // pass; that pass runs _terminate through TERMINATE, and _terminate clears the flag
            // again.
            if (!CtrlThread)
            {
                CtrlThread = true;
                mNextState = StateType.TERMINATE;
            }
        }

        /// <summary>
        /// データ受信処理
        /// </summary>
        private void _receive()
        {
            try
            {
                NetworkStream networkStream = mClient.GetStream();
                // A client that sends nothing for 10 seconds makes Read throw, which leads to
                // DISCONNECT.
                networkStream.ReadTimeout = 10000;
                System.Text.Encoding encoding = System.Text.Encoding.UTF8;

                System.IO.MemoryStream resStream = new System.IO.MemoryStream();
                Byte[] resBytes = new byte[256];
                int resSize = 0;

                // Reads 256-byte chunks until no more data is pending and the last chunk ends in
                // '\n', so a request split across several packets is joined into one.
                do
                {
                    resSize = networkStream.Read(resBytes, 0, resBytes.Length);
                    // Read returns 0 when the peer has closed the connection; throwing here sends
                    // the flow to DISCONNECT through the catch.
                    if (resSize == 0)
                    {
                        if (mMsgDisp)
                        {
                            Console.WriteLine("クライアントが切断しました。");
                        }
                        // クライアントが切断した
                        throw new SocketException();
                    }
                    resStream.Write(resBytes, 0, resSize);
                }
                while (networkStream.DataAvailable || resBytes[resSize - 1] != '\n');

                // GetBuffer can be longer than what was written, so only the first Length bytes
                // are decoded.
                String resMsg = encoding.GetString(resStream.GetBuffer(), 0, (int)resStream.Length);
                resStream.Close();
                resMsg = resMsg.TrimEnd('\n');
                // For example, "Req_Cutdata?12\n" becomes ["Req_Cutdata", "12"]; a field therefore
                // cannot contain '?'.
                mStrCommand = resMsg.Split('?');
                if (mMsgDisp)
                {
                    Console.WriteLine(resMsg);
                }
                mNextState = StateType.ANALIZE;
            }
            catch (Exception)
            {
                mNextState = StateType.DISCONNECT;
            }
        }

        /// <summary>
        /// リクエスト解析処理
        /// </summary>
        private void _analize()
        {
            try
            {
                // カットデータ情報提供モード時は、カットデータを転送しない  「Cutdata受信解除」要求が来た場合は通す
                if (!mCuttingDataOutputControl.GetCuttingDataOutputModel().ServerDataAccess &&
                    !mCuttingDataOutputControl.GetCuttingDataOutputModel().CuttingDataReception &&
                    !mStrCommand[0].Equals("Req_OFF_Cutdata_Dataset"))
                {
                    // When both model flags are false, every command gets "False" (bool.ToString).
                    // Req_OFF_Cutdata_Dataset passes this check, but it has no branch of its own,
                    // so it still gets "False" from the final else.
                    mStrRetMsg = new string[1];
                    mStrRetMsg[0] = false.ToString();
                }
                else if (mStrCommand[0].Equals("Req_Cutdata_ID"))
                {
                    mStrRetMsg = new string[1];
                    // Returns the control's current barcode ID as text.
                    mStrRetMsg[0] = mCuttingDataOutputControl.GetBarcodeID().ToString();
                }
                else if (mStrCommand[0].Equals("Req_Cutdata"))
                {
                    mStrRetMsg = new string[1];
                    // The reply stays an empty string when the id does not parse or GetCuttingData
                    // reports failure.
                    mStrRetMsg[0] = "";
                    int id;
                    // A request with no second field makes mStrCommand[1] throw; the catch then
                    // goes to DISCONNECT without sending a reply.
                    if (int.TryParse(mStrCommand[1], out id))
                    {
                        string cutdata = "";
                        if (mCuttingDataOutputControl.GetCuttingData(id, ref cutdata))
                        {
                            mStrRetMsg[0] = cutdata;
                        }
                    }
                }
                else if (mStrCommand[0].Equals("Req_Cutdata_Sendtime_Update"))
                {
                    mStrRetMsg = new string[1];
                    mStrRetMsg[0] = false.ToString();
                    int id;
                    if (int.TryParse(mStrCommand[1], out id))
                    {
                        // Replies "True" whenever the id parses, whatever the update call did.
                        mCuttingDataOutputControl.CuttingActionInfoUpdate(id, false, true);
                        mStrRetMsg[0] = true.ToString();
                    }
                }
                else if (mStrCommand[0].Equals("Req_Delete_Cutdata"))
                {
                    mStrRetMsg = new string[1];
                    mStrRetMsg[0] = false.ToString();
                    int id;
                    if (int.TryParse(mStrCommand[1], out id))
                    {
                        // Also replies "True" whenever the id parses, because DeleteCuttingData's
                        // result is not checked.
                        mCuttingDataOutputControl.DeleteCuttingData(id);
                        mStrRetMsg[0] = true.ToString();
                    }
                }
                else if (mStrCommand[0].Equals("Register_Cutdata"))
                {
                    mStrRetMsg = new string[1];
                    mStrRetMsg[0] = false.ToString();
                    int id;
                    if (int.TryParse(mStrCommand[1], out id))
                    {
                        int length = mStrCommand.Length;
                        string source = "";
                        string status = "";
                        bool ret = false;

                        // "Register_Cutdata?5?C:\a.txt" has 3 fields, so source is the path and
                        // status stays empty; "Register_Cutdata?5?st?C:\a.txt" has 4, so status is
                        // "st". Any other count replies "False".
                        if (length == 3 || length == 4)
                        {
                            if (length == 3)
                            {
                                source = mStrCommand[2];
                            }
                            else if (length == 4)
                            {
                                status = mStrCommand[2];
                                source = mStrCommand[3];
                            }

                            ret = mCuttingDataOutputControl.SetCuttingDataFromPath(id, status, source);
                        }
                        mStrRetMsg[0] = ret.ToString();
                    }
                }
                else if (mStrCommand[0].Equals("Register_Cutdata_Binary"))
                {
                    // Same field layout as Register_Cutdata, but the source text goes to
                    // SetCuttingData instead of SetCuttingDataFromPath.
                    mStrRetMsg = new string[1];
                    mStrRetMsg[0] = false.ToString();
                    int id;
                    if (int.TryParse(mStrCommand[1], out id))
                    {
                        int length = mStrCommand.Length;
                        string source = "";
                        string status = "";
                        bool ret = false;

                        if (length == 3 || length == 4)
                        {
                            if (length == 3)
                            {
                                source = mStrCommand[2];
                            }
                            else if (length == 4)
                            {
                                status = mStrCommand[2];
                                source = mStrCommand[3];
                            }

                            ret = mCuttingDataOutputControl.SetCuttingData(id, status, source);
                        }
                        mStrRetMsg[0] = ret.ToString();
                    }
                }
                else
                {
                    // Unknown commands get "False" and keep the connection open.
                    mStrRetMsg = new string[1];
                    mStrRetMsg[0] = false.ToString();
                }

                // Every request handled without an exception is answered, even when the answer is
                // "False" or empty.
                mNextState = StateType.SEND;
            }
            catch (Exception)
            {
                mNextState = StateType.DISCONNECT;
            }
            
        }

        /// <summary>
        /// レスポンス送信処理
        /// </summary>
        private void _send()
        {
            try
            {
                NetworkStream networkStream = mClient.GetStream();
                networkStream.WriteTimeout = 10000;
                System.Text.Encoding encoding = System.Text.Encoding.UTF8;

                String sendMsg = "";
                byte[] bytes;
                // Joins the reply fields with '?', the same separator _receive splits on; the
                // single-element replies built here are sent unchanged.
                foreach (string msg in mStrRetMsg)
                {
                    if (sendMsg.Length > 0)
                    {
                        sendMsg += '?';
                    }
                    sendMsg += msg;
                }
                // The trailing '\n' ends the reply the same way requests are ended.
                bytes = encoding.GetBytes(sendMsg + "\n");
                networkStream.Write(bytes, 0, bytes.Length);
                if (mMsgDisp)
                {
                    Console.WriteLine(sendMsg);
                }
                // Returns to RECEIVE, so one connection can carry any number of requests.
                mNextState = StateType.RECEIVE;
            }
            catch (Exception)
            {
                mNextState = StateType.DISCONNECT;
            }
        }

        /// <summary>
        /// クライアントとの接続を切断する
        /// </summary>
        private void _disconnect()
        {
            try
            {
                // Either close can throw if the connection is already broken; the catch only
                // changes the console message.
                mClient.GetStream().Close();
                mClient.Close();
                if (mMsgDisp)
                {
                    Console.WriteLine("クライアントとの接続を切断しました。");
                }
            }
            catch (Exception)
            {
                if (mMsgDisp)
                {
                    Console.WriteLine("クライアントとの接続が切断されました。");
                }
            }
            // Always goes back to LISTEN, even when closing failed, so a bad client never stops
            // the server.
            mNextState = StateType.LISTEN;
        }

        /// <summary>
        /// TCP Server 終了処理
        /// </summary>
        private void _terminate()
        {
            try
            {
                // Stopping the listener frees the port; the field is then cleared.
                if (mListener != null)
                {
                    mListener.Stop();
                }
                mListener = null;
                // 接続中のクライアントも閉じる
                if (mClient != null)
                {
                    mClient.Close();
                }
                if (mMsgDisp)
                {
                    Console.WriteLine("Listenerを閉じました。");
                }
            }
            catch (Exception)
            {
            }
            // Clearing the backing field ends execute's loop after this pass.
            mCtrlThread = false;
        }
    }
}
