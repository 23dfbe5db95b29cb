/*
 * Test helpers that drive the ElectricWatch WinForms screens and the servers they talk to. A Ui
 * instance checks every 50 ms for open message-box forms, records their text in Messages and
 * closes them, so a box never blocks a test. It opens Form1 windows and starts Terminal stubs, a
 * fake TCP terminal and a Python FTP server, adding each to an owned list that Dispose releases in
 * reverse order. Static helpers find controls, click buttons, pump messages while waiting, and run
 * code inside a modal dialog. Tests run one at a time because the helpers use
 * Application.OpenForms and fixed port 21.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ElectricWatch;
using ElectricWatch.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElectricWatch.Tests
{
    /// <summary>テストの下準備: 画面操作、メッセージボックスの記録と閉じ、ターミナルの用意</summary>
    public class Ui : IDisposable
    {
        /// <summary>
        /// Texts of the auto-closed message boxes, in the order they were closed.
        /// </summary>
        public readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Everything Dispose must release; the most recently added item is released first.
        /// </summary>
        private readonly List<IDisposable> owned = new List<IDisposable>();

        /// <summary>
        /// Its Tick runs on the UI thread only while messages are pumped, for example inside Wait
        /// or a modal dialog's loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();

        public Ui()
        {
            closer.Interval = 50;
            closer.Tick += delegate
            {
                // ToArray takes a copy because closing a form removes it from OpenForms while the
                // loop runs.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToArray())
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.Close();
                }
            };
            closer.Start();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and takes the first match; throws IndexOutOfRangeException
            // when nothing matches.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>画面を動かしながら条件を待つ</summary>
        public static bool Wait(Func<bool> done, int ms = 30000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // With the default of 30000 ms this checks roughly every 10 ms plus pump time. The
            // final done() call means a condition met on the last pass still counts.
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                // Lets timers, including the message-box closer, and other UI events run.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>ボタンで開くモーダルな画面の中でbodyを行い、まだ開いていれば閉じる</summary>
        public static void Modal<T>(Control owner, string button, Action<T> body) where T : Form
        {
            Exception error = null;
            // Armed before the click because Click blocks in the dialog's message loop until it
            // closes; the tick then fires inside that loop.
            System.Windows.Forms.Timer later = new System.Windows.Forms.Timer();
            later.Interval = 200;
            later.Tick += delegate
            {
                // Stopped first so body runs only once, even if body pumps messages.
                later.Stop();
                // Takes the most recently opened form of type T; throws if none is open.
                T dlg = Application.OpenForms.OfType<T>().Last();
                try
                {
                    body(dlg);
                }
                catch (Exception e)
                {
                    // Kept rather than thrown, so the failure reaches the test and not the UI
                    // loop.
                    error = e;
                }
                if (dlg.Visible)
                {
                    // Closing ends the dialog's loop, letting Click return.
                    dlg.Close();
                }
            };
            later.Start();
            Click(owner, button);
            if (error != null)
            {
                // Rethrown after Click returns, keeping the original stack trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public Form1 Open()
        {
            Form1 f = new Form1();
            owned.Add(f);
            f.Show();
            return f;
        }

        /// <summary>ターミナル(スタブ)を表ファイルで起動する</summary>
        public Terminal Terminal(params string[] lines)
        {
            // With no lines, the relative terminal.txt is used; otherwise the lines go into a new
            // temp file.
            string file = "terminal.txt";
            if (lines.Length > 0)
            {
                file = Path.GetTempFileName();
                File.WriteAllLines(file, lines);
            }
            Terminal t = new Terminal(0, file);
            t.Start();
            owned.Add(new Stopper(t.Stop));
            return t;
        }

        /// <summary>接続を受けて、読み出し(254)には壊れたCRCで値を返し(負なら答えない、cutなら接続時の2つに続く3つ目の応答を途中で切って切断する)、設定(255)には答えないターミナル</summary>
        public int Broken(int value, bool cut = false)
        {
            // Port 0 lets the OS choose a free port, which is returned.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Stopping the listener makes a waiting AcceptTcpClient throw, ending the thread
            // through the catch.
            owned.Add(new Stopper(listener.Stop));
            new Thread(() =>
            {
                try
                {
                    TcpClient client = listener.AcceptTcpClient();
                    NetworkStream ns = client.GetStream();
                    byte[] req = new byte[4];
                    // n numbers requests from 1; the loop ends when a read returns fewer than 4
                    // bytes.
                    for (int n = 1; ns.Read(req, 0, 4) == 4; n++)
                    {
                        // Only function code 254 is answered, and only for a non-negative value.
                        if (req[1] == 254 && value >= 0)
                        {
                            // Echoes the 4 request bytes, puts value at index 7 and leaves every
                            // other byte zero.
                            byte[] ans = new byte[10];
                            Array.Copy(req, ans, 4);
                            ans[7] = (byte)value;
                            // With cut, the third request gets just 6 of its 10 bytes.
                            ns.Write(ans, 0, (cut && n == 3) ? 6 : 10);
                            if (cut && n == 3)
                            {
                                // Zero linger makes Close reset the connection instead of closing
                                // it gracefully.
                                client.Client.LingerState = new LingerOption(true, 0);
                                client.Close();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // 待ち受けの終了
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>ターミナルのFTPサーバー(pyftpdlib、ポート21)をrootで起動する</summary>
        public Process Ftp(string root)
        {
            // Serves root on port 21 with user and password root; -w allows writes.
            Process ftpd = Process.Start("/usr/bin/python3", "-m pyftpdlib -p 21 -d " + root + " -u root -P root -w");
            owned.Add(new Stopper(() =>
            {
                if (!ftpd.HasExited)
                {
                    ftpd.Kill();
                }
                // Waits so the process has ended before teardown moves on.
                ftpd.WaitForExit();
            }));
            // Fails the test unless port 21 accepts a connection within 30 s.
            Assert.True(Wait(() =>
            {
                try
                {
                    new TcpClient("127.0.0.1", 21).Close();
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }));
            return ftpd;
        }

        public Form1 Connect(int port)
        {
            Form1 f = Open();
            // Only the port is set on the connect settings screen before BT_Connect is clicked.
            f.Form_StateSettingIns.FConnect.TB_PORT.Text = port.ToString();
            Click(f, "BT_Connect");
            return f;
        }

        public void Dispose()
        {
            closer.Dispose();
            // Reverses the list in place; an exception from one Dispose call skips the rest.
            owned.Reverse();
            owned.ForEach(x => x.Dispose());
        }

        /// <summary>
        /// Wraps a stop action as IDisposable so it can go in the owned list.
        /// </summary>
        private class Stopper : IDisposable
        {
            private readonly Action stop;

            public Stopper(Action stop)
            {
                this.stop = stop;
            }

            public void Dispose()
            {
                stop();
            }
        }
    }
}
