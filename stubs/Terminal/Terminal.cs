// スタブ: 電力監視ターミナル(実機)の代わり。
// 指定のTCPポート(127.0.0.1)で待ち受け、テーブルファイルから読んだ「コマンド番号と値」の表で要求に答える。
// 使い方: mono Terminal.exe <ポート> <テーブルファイル>
//
// フレーム形式
//   要求 (4バイト):  0x02, モード(254:読み出し 255:設定), コマンド番号(上位, 下位)
//   応答 (10バイト): 0x02, モード, コマンド番号(上位, 下位), 値(int32 上位から4バイト),
//                    CRC-16(上位, 下位) ※先頭8バイトのCRC-16/MODBUS
// 読み出しには表の値を返す (表にない番号は0)。設定には1を返す。
//
// テーブルファイル (1行1項目、#以降はコメント、番号は「開始-終了」で範囲も書ける)
//   コマンド番号 値               読み出しの値
//   コマンド番号 値 変更先番号     設定: このコマンドを受けると変更先番号の値を変える
//   表に変更先のない設定コマンドは、そのコマンド番号の値を1として覚えておく
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ElectricWatch.Stubs
{
    public class Terminal
    {
        private readonly Dictionary<int, int> values = new Dictionary<int, int>();

        private readonly Dictionary<int, int[]> settings = new Dictionary<int, int[]>();

        private readonly TcpListener listener;

        public Terminal(int port, string file)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                string[] w = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length < 2)
                {
                    continue;
                }
                string[] range = w[0].Split('-');
                for (int cmd = int.Parse(range[0]); cmd <= int.Parse(range[range.Length - 1]); cmd++)
                {
                    if (w.Length == 2)
                    {
                        values[cmd] = int.Parse(w[1]);
                    }
                    else
                    {
                        settings[cmd] = new int[] { int.Parse(w[2]), int.Parse(w[1]) };
                    }
                }
            }
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>待ち受けているポート</summary>
        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public static void Main(string[] args)
        {
            Terminal terminal = new Terminal(int.Parse(args[0]), args[1]);
            terminal.Start();
            Console.WriteLine("ターミナル(スタブ) ポート " + terminal.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Thread th = new Thread(Accept);
            th.IsBackground = true;
            th.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    Thread th = new Thread(Serve);
                    th.IsBackground = true;
                    th.Start(listener.AcceptTcpClient());
                }
            }
            catch (Exception)
            {
                // Stop で待ち受けを終えた
            }
        }

        private void Serve(object client)
        {
            using (TcpClient c = (TcpClient)client)
            {
                NetworkStream ns = c.GetStream();
                byte[] req = new byte[4];
                while (ReadFull(ns, req))
                {
                    int cmd = (req[2] << 8) | req[3];
                    int value = 1;
                    lock (values)
                    {
                        int[] set;
                        if (req[1] != 255)
                        {
                            values.TryGetValue(cmd, out value);
                        }
                        else if (settings.TryGetValue(cmd, out set))
                        {
                            values[set[0]] = set[1];
                        }
                        else
                        {
                            values[cmd] = 1;
                        }
                    }
                    byte[] ans = new byte[10];
                    Array.Copy(req, ans, 4);
                    Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value)), 0, ans, 4, 4);
                    int crc = Crc16(ans, 8);
                    ans[8] = (byte)(crc >> 8);
                    ans[9] = (byte)crc;
                    ns.Write(ans, 0, ans.Length);
                }
            }
        }

        private static bool ReadFull(NetworkStream ns, byte[] buf)
        {
            int n = 0;
            try
            {
                while (n < buf.Length)
                {
                    int k = ns.Read(buf, n, buf.Length - n);
                    if (k == 0)
                    {
                        return false;
                    }
                    n += k;
                }
            }
            catch (IOException)
            {
                return false;
            }
            return true;
        }

        private static int Crc16(byte[] buf, int len)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= buf[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
