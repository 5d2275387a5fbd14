/*
 * Lets clients find servers over UDP. A background receiver thread listens on port 8003 and
 * answers any datagram that begins with the search text with the reply prefix plus the machine
 * name. The static SearchServer does the client side: it sends that search text by broadcast or to
 * one address, waits, and turns each matching reply into a ServerInfo. Start and Stop share
 * RunningFlg with the receiver thread; Stop joins the thread so the server can be started again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace CuttingLink
{
    /// <summary>
    /// サーバ検索用UDPサーバー
    /// </summary>
    class CUdpServer
    {
        public const int BROADCASE_PORT = 8003;

        public const string SEARCH_SERVER_MSG = "cuttinglinkserver:who?:";
        public const string SEARCH_SERVER_RETURN_MSG = "iamcuttinglinkserver:";
        /// <summary>
        /// Built once per instance; the reply looks like "iamcuttinglinkserver:PC01" when the
        /// machine name is PC01.
        /// </summary>
        private byte[] returnMsg = Encoding.UTF8.GetBytes(SEARCH_SERVER_RETURN_MSG + Environment.MachineName);

        private Thread threadUDPReceiver;
        /// <summary>
        /// Written by the caller and by the receiver thread, and read by both; the receiver polls
        /// it every 100 ms.
        /// </summary>
        private bool RunningFlg;

        /// <summary>
        /// UDPサーバー起動
        /// </summary>
        public void UDPServer_Start()
        {
            try
            {
                // A second Start while the thread object exists does nothing.
                if (threadUDPReceiver == null)
                {
                    RunningFlg = true;
                    threadUDPReceiver = new Thread(new ThreadStart(UDPReceiver));
                    threadUDPReceiver.Start();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// UDPサーバー停止
        /// </summary>
        public void UDPServer_Stop()
        {
            RunningFlg = false;

            // 受信スレッドの終了を待ち、再び起動できるようにする
            if (threadUDPReceiver != null)
            {
                // Join waits until the receiver sees the cleared flag, which happens within about
                // one 100 ms sleep, and closes its socket; clearing the field then lets Start
                // create a new thread.
                threadUDPReceiver.Join();
                threadUDPReceiver = null;
            }
        }

        /// <summary>
        /// UDPサーバー起動状態取得
        /// </summary>
        public bool IsUDPServerRunning()
        {
            // After a failed bind this returns false, but the thread field stays set, so Stop must
            // be called before Start can run again.
            return RunningFlg;
        }
        /// <summary>
        /// UDPレシーバー処理
        /// </summary>
        private void UDPReceiver()
        {
            UdpClient udpClient;
            try
            {
                // Binds the fixed port on all interfaces; a failure here ends the thread
                // immediately.
                udpClient = new UdpClient(BROADCASE_PORT);
            }
            catch
            {
                // ポート使用中などで受信できない場合は停止状態にする
                RunningFlg = false;
                return;
            }

            // Receive fills this with each sender's address, which is where the reply is sent
            // back.
            IPEndPoint sendIPEndPoint = null;

            while (RunningFlg)
            {
                try
                {
                    // Checks Available instead of blocking in Receive, so the loop can see
                    // RunningFlg go false.
                    if (udpClient.Available > 0)
                    {
                        // データ取得
                        Byte[] receiveMsg = udpClient.Receive(ref sendIPEndPoint);

                        // 受信データをstringに変換
                        // 要求されているサーバー機能かチェック
                        if(Encoding.UTF8.GetString(receiveMsg).IndexOf(SEARCH_SERVER_MSG) == 0)
                        {
                            // 返信
                            udpClient.Send(returnMsg, returnMsg.Length, sendIPEndPoint);
                        }
                    }
                }
                catch
                {
                }
                // タスク小CPU負荷対応:sleep入れた
                Thread.Sleep(100);
            }

            // Releases the port so a later Start can bind it again.
            udpClient.Close();
        }

        /// <summary>
        /// CutLinkサーバー検索
        /// </summary>
        /// <param name="ipAddress">サーバーのIPアドレス(省略時は、ブロードキャスト)</param>
        /// <returns>検出したサーバーリスト</returns>
        public static List<ServerInfo> SearchServer(string ipAddress = "")
        {
            // Static, so a client can search without starting a server.
            List<ServerInfo> retList = new List<ServerInfo>();

            // バイト列を作成
            byte[] senddMsgByte = Encoding.UTF8.GetBytes(SEARCH_SERVER_MSG);
            UdpClient client = null;

            try
            {
                client = new UdpClient();
                client.EnableBroadcast = true;

                // 送信先IPアドレス
                IPAddress dstAdd = IPAddress.Broadcast;

                // A non-empty address switches to a single unicast request; an address that does
                // not parse throws, and the result is then an empty list.
                if(ipAddress != "")
                {
                    client.EnableBroadcast = false;
                    dstAdd = IPAddress.Parse(ipAddress);
                }

                // IPEndPointの作成
                System.Net.IPEndPoint ep = new IPEndPoint(dstAdd, BROADCASE_PORT);

                // データを送信
                client.Send(senddMsgByte, senddMsgByte.Length, ep);

                // レスポンス待ち(サーバーは100ms毎に受信を確認するため、その間隔より長く待つ)
                Thread.Sleep(500);

                // Reads at most 128 replies and stops at the first moment nothing is queued, so a
                // reply that arrives after the 500 ms wait and the loop is not counted.
                IPEndPoint remoteEP = null;
                // 最大ループ回数：128回
                for(int count = 0; count < 128; count++)
                {
                    // 取得データチェック
                    if(client.Available <= 0)
                    {
                        // 取得データがなければ、処理ループ終了
                        break;
                    }

                    // データを受信する
                    byte[] getData = client.Receive(ref remoteEP);

                    // 受信データをstringに変換
                    String receiveMsg = System.Text.Encoding.UTF8.GetString(getData);

                    // 要求されているサーバー機能かチェック
                    if (receiveMsg.IndexOf(SEARCH_SERVER_RETURN_MSG) == 0)
                    {
                        // 返信分列を作成
                        ServerInfo info = new ServerInfo();
                        // Everything after the reply prefix is taken as the PC name, for example
                        // "iamcuttinglinkserver:PC01" gives "PC01"; the IP comes from the
                        // datagram's sender.
                        info.PCName = receiveMsg.Substring(SEARCH_SERVER_RETURN_MSG.Length);
                        info.IP = remoteEP.Address.ToString();
                        retList.Add(info);
                    }
                }

                client.Close();
            }
            catch (Exception)
            {
                if (client != null)
                {
                    client.Close();
                }
            }

            // The list is empty when no server answered or the search failed.
            return retList;
        }

        /// <summary>
        /// サーバー情報クラス
        /// </summary>
        public class ServerInfo
    {
            public string PCName;
            public string IP;
        }
    }
}
