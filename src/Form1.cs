/*
 * Main window that connects to a terminal over TCP, reads its phase-wire type and sag rated
 * voltage, optionally renames a monitor file over FTP while connected, and sends setting changes
 * on a background thread. The Socket is kept in the unmanaged socketsys block as a GCHandle
 * pointer, which GetSocket resolves and FuncDisconnect frees. FuncCmdCommection runs one request
 * and reply by polling every 10 ms. It sends through ConnectSendWrite and receives through
 * ConnectSendRead, which stores a setting value in rcvvalue or a sag value in read_prame_stei. UI
 * and worker threads share unmanaged int flags, and clearing one makes the loop waiting on it
 * return.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ElectricWatch
{
    /// <summary>
    /// 機能：メインフォーム
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>相線タイプ読み出しのコマンド番号</summary>
        public const int CMD_SOUDENTYPE = 12546;

        /// <summary>瞬停検知定格電圧読み出しのコマンド番号</summary>
        public const int CMD_SAGTEIKAKU = 12547;

        /// <summary>応答待ちのタイムアウト(ms)</summary>
        public const long TIMEOUT = 3000;

        /// <summary>ステータス表示の色 (FtpControl.tbcolorindex)</summary>
        private static readonly Color[] tbcolor = new Color[] { SystemColors.Window, Color.Red, Color.LightGreen };

        /// <summary>
        /// Signature Inv_OneTransEnd uses to queue itself back onto the UI thread with BeginInvoke.
        /// </summary>
        public delegate void FocusDelegate_InvOneTransEnd(Button ch);

        /// <summary>
        /// Owns comm, the unmanaged socketsys block that the constructor allocates and zeroes and
        /// Dispose frees. comm-&gt;sock holds the socket's GCHandle, or IntPtr.Zero while not
        /// connected.
        /// </summary>
        public EleWatch ew;

        /// <summary>設定変更ダイアログ (起動中は同じものを使う)</summary>
        public Form_StateSetting Form_StateSettingIns;

        /// <summary>
        /// Progress dialog shown while a blocking exchange runs. It is created with 0 during
        /// connect and with 1 during a setting change, and Inv_OneTransEnd closes whichever
        /// instance the field holds at that moment.
        /// </summary>
        public Form_GetSettei fSettei;

        /// <summary>
        /// Stays null until a connect with renaming checked, so FuncDisconnect tests for null
        /// before undoing a rename.
        /// </summary>
        public FtpControl ftp;

        /// <summary>
        /// Destination for sag replies. ConnectSendRead dereferences it for cmdt 12, 13 and 16, so
        /// it must be set before such reads.
        /// </summary>
        public ParamStei read_prame_stei;

        public Thread th_sagdata;

        public Thread th_onetrans;

        /// <summary>
        /// Flag for th_sagdata's exchanges: 1 while running, and setting it to 0 makes
        /// FuncCmdCommection return 1 at its next 10 ms poll.
        /// </summary>
        public unsafe int* th_sagdata_flg;

        /// <summary>
        /// Flag for th_onetrans. FuncOneTransCtrl sets it to 1 before starting the thread, and
        /// either the thread itself or FuncDisconnect clears it.
        /// </summary>
        public unsafe int* th_onetarns_flg;

        /// <summary>データ転送スレッドのフラグ (このプログラムにはデータ転送スレッドがないため常に0)</summary>
        public unsafe int* th_datatrans_flg;

        /// <summary>相線タイプ (1:単相3線 2:単相2線 3:三相3線 4:三相4線)</summary>
        public int SoudenType;

        /// <summary>瞬停検知定格電圧(V)</summary>
        public int SagTeikaku;

        /// <summary>設定値変更のコマンド番号 (TV_ParamChangeのグループごとのリスト)</summary>
        public ArrayList cmdlist_sc;

        /// <summary>
        /// Value of the last accepted non-sag reply, written just before rcvbitflg is set.
        /// FuncGetSettei casts it to int, which drops any fraction.
        /// </summary>
        private double rcvvalue;

        /// <summary>
        /// Completion signal for FuncCmdCommection. It is cleared when a request starts and set to
        /// 1 only by ConnectSendRead's default branch, so neither sag replies (cmdt 12, 13, 16) nor
        /// dropped replies end that loop.
        /// </summary>
        private int rcvbitflg;

        /// <summary>
        /// 1 when the CRC checkbox was ticked at the last CRC_SendCmd_Start; later changes to the
        /// box count only from the next start.
        /// </summary>
        private int crcchk;

        /// <summary>
        /// Replies with a mismatching CRC since the last CRC_SendCmd_Start. They are counted
        /// whether or not crcchk is set, but reported only when it is.
        /// </summary>
        private int crcerr;

        /// <summary>最後に送った要求のコマンド番号</summary>
        private int sendcmd;

        private Button BT_Connect;

        private Button BT_Disconnect;

        private Button BT_Setting;

        private Button BT_SagData;

        private Label label1;

        private TextBox TB_Status;

        /// <summary>設定変更中の表示</summary>
        public Label Label_SCUI;

        private Container components;

        /// <summary>
        /// Sets up the shared unmanaged state before any connection: a zeroed socketsys block, so
        /// comm-&gt;sock starts as IntPtr.Zero and GetSocket returns null, plus three int flags set
        /// to 0. If anything throws before flag becomes true, the finally block disposes the
        /// half-built form.
        /// </summary>
        public unsafe Form1()
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.ew = new EleWatch();
                this.ew.comm = (socketsys*)Module1.malloc((uint)sizeof(socketsys));
                Module1.memset(this.ew.comm, 0, (uint)sizeof(socketsys));
                //このプログラムはDCPを起動しない
                this.ew.comm->dcp_state = 1;
                // Each flag is a 4-byte block, the size of an int, so worker threads and the UI
                // thread read and write the same memory through these pointers.
                this.th_sagdata_flg = (int*)Module1.malloc(4u);
                this.th_onetarns_flg = (int*)Module1.malloc(4u);
                this.th_datatrans_flg = (int*)Module1.malloc(4u);
                *this.th_sagdata_flg = 0;
                *this.th_onetarns_flg = 0;
                *this.th_datatrans_flg = 0;
                // Created once and reused for every Setting click, so values typed into its pages
                // persist. BT_Connect_Click reads the address and port from it even if it was
                // never shown.
                this.Form_StateSettingIns = new Form_StateSetting();
                //設定値変更のコマンド番号 (電圧レンジ、電流レンジ、その他の設定変更、瞬停検出定格)
                int[] scnum = new int[] { 7, 46, 74, 19 };
                this.cmdlist_sc = new ArrayList();
                for (int i = 0; i < scnum.Length; i++)
                {
                    ArrayList list = new ArrayList();
                    for (int j = 0; j < scnum[i]; j++)
                    {
                        // The number is 0x2000, plus 0x100 per group, plus the item index. For
                        // example, group 2 item 2 gives 0x2000 + 0x200 + 2 = 0x2202 (8706), and
                        // group 3's 19 items run from 0x2300 to 0x2312.
                        list.Add(0x2000 + i * 0x100 + j);
                    }
                    this.cmdlist_sc.Add(list);
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Disconnect starts disabled, and FormClosing is wired here so that closing the window
        /// goes through FuncDisconnect.
        /// </summary>
        private void InitializeComponent()
        {
            this.BT_Connect = new Button();
            this.BT_Disconnect = new Button();
            this.BT_Setting = new Button();
            this.BT_SagData = new Button();
            this.label1 = new Label();
            this.TB_Status = new TextBox();
            this.Label_SCUI = new Label();
            this.SuspendLayout();
            this.BT_Connect.Location = new Point(12, 12);
            this.BT_Connect.Name = "BT_Connect";
            this.BT_Connect.Size = new Size(90, 27);
            this.BT_Connect.TabIndex = 0;
            this.BT_Connect.Text = "接続";
            this.BT_Connect.UseVisualStyleBackColor = true;
            this.BT_Connect.Click += this.BT_Connect_Click;
            this.BT_Disconnect.Enabled = false;
            this.BT_Disconnect.Location = new Point(108, 12);
            this.BT_Disconnect.Name = "BT_Disconnect";
            this.BT_Disconnect.Size = new Size(90, 27);
            this.BT_Disconnect.TabIndex = 1;
            this.BT_Disconnect.Text = "切断";
            this.BT_Disconnect.UseVisualStyleBackColor = true;
            this.BT_Disconnect.Click += this.BT_Disconnect_Click;
            this.BT_Setting.Location = new Point(204, 12);
            this.BT_Setting.Name = "BT_Setting";
            this.BT_Setting.Size = new Size(90, 27);
            this.BT_Setting.TabIndex = 2;
            this.BT_Setting.Text = "設定";
            this.BT_Setting.UseVisualStyleBackColor = true;
            this.BT_Setting.Click += this.BT_Setting_Click;
            this.BT_SagData.Location = new Point(300, 12);
            this.BT_SagData.Name = "BT_SagData";
            this.BT_SagData.Size = new Size(90, 27);
            this.BT_SagData.TabIndex = 3;
            this.BT_SagData.Text = "SAGデータ";
            this.BT_SagData.UseVisualStyleBackColor = true;
            this.BT_SagData.Click += this.BT_SagData_Click;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 54);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "ステータス";
            this.TB_Status.Location = new Point(80, 51);
            this.TB_Status.Name = "TB_Status";
            this.TB_Status.ReadOnly = true;
            this.TB_Status.Size = new Size(310, 19);
            this.TB_Status.TabIndex = 4;
            this.Label_SCUI.AutoSize = true;
            this.Label_SCUI.ForeColor = Color.Red;
            this.Label_SCUI.Location = new Point(12, 80);
            this.Label_SCUI.Name = "Label_SCUI";
            this.Label_SCUI.Size = new Size(0, 12);
            this.Label_SCUI.TabIndex = 6;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(404, 102);
            this.Controls.Add(this.Label_SCUI);
            this.Controls.Add(this.TB_Status);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BT_SagData);
            this.Controls.Add(this.BT_Setting);
            this.Controls.Add(this.BT_Disconnect);
            this.Controls.Add(this.BT_Connect);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ElectricWatch";
            this.FormClosing += this.Form1_FormClosing;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 接続ボタン：通信設定のターミナルへ接続し、相線タイプと定格電圧を読み出す
        /// </summary>
        private unsafe void BT_Connect_Click(object sender, EventArgs e)
        {
            Form_SSConnect fc = this.Form_StateSettingIns.FConnect;
            Form_SSBase fb = this.Form_StateSettingIns.FBase;
            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // An empty or non-numeric port makes int.Parse throw FormatException, and a
                // refused connection throws SocketException. Both show the same message and leave
                // the buttons unchanged.
                sock.Connect(fc.TB_IPADDRESS.Text, int.Parse(fc.TB_PORT.Text));
            }
            catch (Exception ex) when (ex is SocketException || ex is FormatException)
            {
                sock.Close();
                MessageBox.Show("ターミナルに接続できません");
                return;
            }
            // GCHandle.Alloc keeps the Socket reachable while only an IntPtr to it sits in the
            // unmanaged block; FuncDisconnect frees the handle.
            this.ew.comm->sock = GCHandle.ToIntPtr(GCHandle.Alloc(sock));
            this.fSettei = new Form_GetSettei(0);
            this.fSettei.Show(this);
            // Update paints the dialog now, because FuncGetSettei blocks this UI thread and no
            // messages are pumped until it returns.
            this.fSettei.Update();
            // This local flag is never cleared, so each read ends only on a matching reply or
            // after 3000 ms of silence.
            int flg = 1;
            int ret = this.FuncGetSettei(&flg);
            this.fSettei.Close();
            if (ret != 0)
            {
                // FuncDisconnect frees the handle, closes the socket and restores the buttons; the
                // FTP rename below is not attempted.
                this.FuncDisconnect();
                MessageBox.Show("ターミナルから応答がありません");
                return;
            }
            //XXX_mon.cfgのリネーム
            if (fb.CB_RENAMEFLG.Checked)
            {
                this.ftp = new FtpControl();
                this.ftp.FtpPrj_SetAccessData(fc.TB_IPADDRESS.Text, fc.TB_ADRNO.Text, fc.TB_FTPUSER.Text, fc.TB_FTPPASS.Text);
                this.ftp.FtpPrj_SetRenameData(fb.CB_USE_TRAMINAL.SelectedIndex);
                // The rename flag is set only when the rename succeeded, so FuncDisconnect renames
                // back only a file this connect actually renamed. SetStatus shows the outcome
                // either way.
                if (this.ftp.FtpPrj_SetFileRename(this.ftp.fnamebe, this.ftp.fnameaf, 0))
                {
                    this.ftp.FtpPrj_SetFlg(this.ftp.renameflg, 1);
                }
                this.SetStatus();
            }
            this.BT_Connect.Enabled = false;
            this.BT_Disconnect.Enabled = true;
        }

        private void BT_Disconnect_Click(object sender, EventArgs e)
        {
            this.FuncDisconnect();
        }

        private void BT_Setting_Click(object sender, EventArgs e)
        {
            this.Form_StateSettingIns.ShowDialog(this);
        }

        private void BT_SagData_Click(object sender, EventArgs e)
        {
            Form_SagData form = new Form_SagData();
            form.ShowDialog(this);
            form.Dispose();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing while a setting change is being sent first stops and joins that thread, then
            // undoes any rename.
            this.FuncDisconnect();
        }

        /// <summary>
        /// 切断：設定値変更の送信を止め、リネームしたファイルを元に戻し、ソケットを閉じる
        /// </summary>
        private unsafe void FuncDisconnect()
        {
            //送信スレッドが止まってからソケットを閉じる (閉じる時はスレッドの使う領域の解放より前)
            this.SetThreadFlg(this.th_onetarns_flg, 0);
            // ChkThreadState gives 0 only for a thread that exists and has left the Unstarted
            // state. Join then waits until ThFunc_OneTrans sees the cleared flag at its next 10 ms
            // poll, or returns at once if the thread already ended. Inv_OneTransEnd posts with
            // BeginInvoke, so the worker does not wait on this blocked UI thread.
            if (this.ChkThreadState(this.th_onetrans, System.Threading.ThreadState.Unstarted) == 0)
            {
                this.th_onetrans.Join();
            }
            // The names are swapped to restore the file. The flag is then cleared so that a second
            // disconnect (the button, then FormClosing) does not rename again.
            if (this.ftp != null && this.ftp.FtpPrj_GetFlg(*this.ftp.renameflg) == 1)
            {
                this.ftp.FtpPrj_SetFileRename(this.ftp.fnameaf, this.ftp.fnamebe, 1);
                this.ftp.FtpPrj_SetFlg(this.ftp.renameflg, 0);
                this.SetStatus();
            }
            // Once the handle is freed and comm->sock is zeroed, GetSocket returns null. A
            // repeated call therefore skips this block, and ConnectSendWrite sends nothing.
            Socket sock = this.GetSocket();
            if (sock != null)
            {
                GCHandle.FromIntPtr(this.ew.comm->sock).Free();
                this.ew.comm->sock = IntPtr.Zero;
                sock.Close();
            }
            this.BT_Connect.Enabled = true;
            this.BT_Disconnect.Enabled = false;
        }

        private unsafe Socket GetSocket()
        {
            if (this.ew.comm->sock == IntPtr.Zero)
            {
                return null;
            }
            return (Socket)GCHandle.FromIntPtr(this.ew.comm->sock).Target;
        }

        /// <summary>
        /// FTPの結果をステータスに表示する
        /// </summary>
        private void SetStatus()
        {
            // ftp.tbcolorindex picks from tbcolor: 0 for the window colour, 1 for red, 2 for light
            // green.
            this.TB_Status.Text = this.ftp.errmsg;
            this.TB_Status.BackColor = tbcolor[this.ftp.tbcolorindex];
        }

        /// <summary>
        /// 相線タイプと瞬停検知定格電圧を読み出す (0:正常 1:中断・応答なし)
        /// </summary>
        public unsafe int FuncGetSettei(int* thflg)
        {
            // 254 is the read mode. A failed first read returns before the second is sent. A
            // failed second read leaves SagTeikaku at its previous value, although SoudenType has
            // already been updated.
            if (this.FuncCmdCommection(CMD_SOUDENTYPE, 254, thflg) != 0)
            {
                return 1;
            }
            this.SoudenType = (int)this.rcvvalue;
            if (this.FuncCmdCommection(CMD_SAGTEIKAKU, 254, thflg) != 0)
            {
                return 1;
            }
            this.SagTeikaku = (int)this.rcvvalue;
            return 0;
        }

        /// <summary>
        /// 1コマンドの送受信 (0:正常 0以外:中断・タイムアウト)
        /// </summary>
        public unsafe int FuncCmdCommection(int cmd, int mode, int* thflg)
        {
            // Each 10 ms pass runs the stop check first, then sends when Module1.TakeSendReq
            // reports 1, then reads when Module1.ChkRecvData reports 1. The stopwatch restarts
            // after each send and read, so the timeout measures 3000 ms of silence rather than
            // total time. The result is 0 once a matching reply sets rcvbitflg, 1 if the flag was
            // cleared, and 2 on timeout. A flag already at 0 returns 1 after one sleep without
            // sending.
            int result = 0;
            Stopwatch stopwatch = new Stopwatch();
            // Cleared before the request is armed, so a value left over from an earlier exchange
            // cannot end this wait.
            this.rcvbitflg = 0;
            Module1.SetSendReq(this.ew.comm);
            stopwatch.Start();
            while (this.rcvbitflg == 0)
            {
                Module1.Sleep(10u);
                result = this.ThFunc_ChkThDelete(stopwatch.ElapsedMilliseconds, thflg);
                if (result != 0)
                {
                    break;
                }
                if (Module1.TakeSendReq(this.ew.comm) == 1)
                {
                    this.SetSwReStart(stopwatch);
                    this.ConnectSendWrite((ushort)cmd, mode);
                }
                if (Module1.ChkRecvData(this.ew.comm) == 1)
                {
                    this.SetSwReStart(stopwatch);
                    this.ConnectSendRead(0);
                }
            }
            return result;
        }

        /// <summary>
        /// ターミナルへ要求を送る
        /// 要求フレーム (4バイト): 0x02, モード(254:読み出し 255:設定), コマンド番号(上位, 下位)
        /// 応答フレーム (10バイト): 0x02, モード, コマンド番号(上位, 下位), 値(int32 上位から4バイト),
        ///                          CRC-16(上位, 下位) ※先頭8バイトのCRC-16/MODBUS
        /// </summary>
        public void ConnectSendWrite(ushort cmd, int mode)
        {
            Socket sock = this.GetSocket();
            // Recorded before sending, so ConnectSendRead can compare the command number echoed in
            // bytes 2 and 3.
            this.sendcmd = cmd;
            try
            {
                // Reading CMD_SOUDENTYPE, 12546 = 0x3102, in mode 254 sends 02 FE 31 02. With no
                // socket nothing is sent, and the caller ends on the timeout.
                sock?.Send(new byte[] { 0x02, (byte)mode, (byte)(cmd >> 8), (byte)cmd });
            }
            catch (SocketException)
            {
                //ターミナルが切断した: 応答は来ず、タイムアウトになる
            }
        }

        /// <summary>
        /// ターミナルの応答を受け取り、送った要求への応答ならcmdtの示す先へ値を格納する
        /// (1:送受信中のやり取りを破棄 12:瞬停ステータス 13:瞬停データ 16:瞬停レベル検出回数 その他:設定値)
        /// </summary>
        public unsafe void ConnectSendRead(int cmdt)
        {
            byte[] buf = new byte[10];
            Socket sock = this.GetSocket();
            // cmdt 1 clears the pending send request and reads whatever bytes are waiting into buf
            // until none remain, discarding them.
            if (cmdt == 1)
            {
                this.ew.comm->sendreq = 0;
                while (sock != null && sock.Available > 0)
                {
                    sock.Receive(buf);
                }
                return;
            }
            int n = 0;
            int k = 1;
            try
            {
                // Receive returns 0 once the peer closes, which ends the loop short of 10 bytes.
                while (n < buf.Length && k > 0)
                {
                    k = sock.Receive(buf, n, buf.Length - n, SocketFlags.None);
                    n += k;
                }
            }
            catch (SocketException)
            {
                //ターミナルが切断した
            }
            //途中で切れた応答、送った要求への応答でないものは読み捨てる (停止した読み出しの応答が残っていた)
            if (n < buf.Length || ((buf[2] << 8) | buf[3]) != this.sendcmd)
            {
                // Dropping here leaves rcvbitflg at 0, so the caller keeps waiting for its own
                // reply or times out.
                return;
            }
            // A mismatch is only counted and the value is still stored. The CRC arrives high byte
            // first in buf[8] and buf[9].
            if (this.FuncCRC16(buf, 8) != ((buf[8] << 8) | buf[9]))
            {
                this.crcerr++;
            }
            // The value is big-endian. On a little-endian host, BitConverter reads 00 00 00 C8 as
            // 0xC8000000, and NetworkToHostOrder swaps it back to 200.
            double p = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(buf, 4));
            ParamStei ps = this.read_prame_stei;
            // ps.ni, nj and nk must already point at the slot this reply fills.
            switch (cmdt)
            {
                case 12:
                    ps.state.p = p;
                    break;
                case 13:
                    ((SteiBox)((ArrayList)((ArrayList)ps.d[ps.ni])[ps.nj])[0]).bp[ps.nk].p = p;
                    break;
                case 16:
                    ((SteiBox)((ArrayList)ps.wl[ps.ni])[ps.nj]).bp[0].p = p;
                    break;
                // Any other cmdt, including the 0 that FuncCmdCommection passes, is a setting
                // value; returning here skips steibitflg.
                default:
                    this.rcvvalue = p;
                    this.rcvbitflg = 1;
                    return;
            }
            // Marks the addressed sag slot as filled.
            ps.steibitflg = 1;
        }

        /// <summary>
        /// CRC-16/MODBUS
        /// </summary>
        public int FuncCRC16(byte[] buf, int len)
        {
            // Starts at 0xFFFF, uses the reflected polynomial 0xA001 and applies no final XOR, so
            // the result stays within 16 bits. The Terminal stub computes it the same way.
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

        /// <summary>
        /// CRCチェックの開始 (CRC機能ありの時、これ以降の応答のCRC不一致を数える)
        /// </summary>
        public unsafe int CRC_SendCmd_Start(int* thflg)
        {
            // Takes a snapshot of the checkbox and restarts the error count at 0.
            this.crcchk = this.Form_StateSettingIns.FBase.CB_CRCFLG.Checked ? 1 : 0;
            this.crcerr = 0;
            return 0;
        }

        /// <summary>
        /// CRCチェックの終了 (CRC機能ありで不一致があれば1)
        /// </summary>
        public unsafe int CRC_SendCmd_End(int* thflg)
        {
            // 1 only when checking was on at the start and at least one mismatch has been counted
            // since.
            return (this.crcchk != 0 && this.crcerr != 0) ? 1 : 0;
        }

        /// <summary>
        /// CRCチェックの結果 (1:正常 0:CRCエラー)
        /// </summary>
        public unsafe int CRC_GetResult()
        {
            // Inverts CRC_SendCmd_End: 1 means no error was reported, 0 means one was.
            return this.CRC_SendCmd_End(null) == 0 ? 1 : 0;
        }

        /// <summary>
        /// スレッドの終了判定 (フラグが下ろされたか応答がタイムアウトすれば0以外)
        /// </summary>
        public unsafe int ThFunc_ChkThDelete(long ms, int* flg)
        {
            // A stop request wins over the timeout, and the timeout needs strictly more than 3000
            // ms.
            if (*flg == 0)
            {
                return 1;
            }
            if (ms > TIMEOUT)
            {
                return 2;
            }
            return 0;
        }

        public unsafe void SetThreadFlg(int* flg, int f)
        {
            *flg = f;
        }

        public void SetSwReStart(Stopwatch sw)
        {
            sw.Restart();
        }

        /// <summary>
        /// スレッドの状態がstを含まなければ0 (スレッドがなければ1)
        /// </summary>
        public int ChkThreadState(Thread th, System.Threading.ThreadState st)
        {
            // ThreadState is a bit set, so this tests the st bit; a null thread also gives 1.
            if (th == null || (th.ThreadState & st) != 0)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 設定値変更のワンショット送信 (送信中はchを有効にし、終わると無効にする)
        /// </summary>
        public unsafe void FuncOneTransCtrl(Form1 frm1, int cmd, Button ch)
        {
            // ch stays enabled while sending and Inv_OneTransEnd disables it; the tests cancel a
            // send by clicking it.
            ch.Enabled = true;
            frm1.fSettei = new Form_GetSettei(1);
            frm1.fSettei.Show(frm1);
            // The flag goes to 1 before the thread starts; otherwise the thread's first poll would
            // see 0 and stop at once.
            frm1.SetThreadFlg(frm1.th_onetarns_flg, 1);
            frm1.th_onetrans = new Thread(frm1.ThFunc_OneTrans);
            frm1.th_onetrans.IsBackground = true;
            // Command and button travel in one object[] because a ParameterizedThreadStart takes a
            // single argument.
            frm1.th_onetrans.Start(new object[] { cmd, ch });
        }

        public unsafe void ThFunc_OneTrans(object prm)
        {
            object[] p = (object[])prm;
            // 255 is the set mode. After a successful set, type and voltage are read again with
            // the same flag, so a cancel also stops the re-read.
            if (this.FuncCmdCommection((int)p[0], 255, this.th_onetarns_flg) == 0)
            {
                //設定後の相線タイプと定格電圧を読み直す
                this.FuncGetSettei(this.th_onetarns_flg);
            }
            // Clearing the flag marks the exchange finished before the UI is told.
            this.SetThreadFlg(this.th_onetarns_flg, 0);
            this.Inv_OneTransEnd((Button)p[1]);
        }

        public void Inv_OneTransEnd(Button ch)
        {
            if (base.InvokeRequired)
            {
                // Posts itself to the UI thread without waiting for it to run.
                base.BeginInvoke(new FocusDelegate_InvOneTransEnd(this.Inv_OneTransEnd), new object[] { ch });
            }
            else
            {
                // Runs on the UI thread: closes the current progress dialog, disables ch and
                // clears the setting-change label.
                this.fSettei.Close();
                ch.Enabled = false;
                this.SetSettingChangeflg(0);
            }
        }

        /// <summary>
        /// 設定変更中の表示 (1:設定変更中 0:消す)
        /// </summary>
        public void SetSettingChangeflg(int f)
        {
            this.Label_SCUI.Text = (f == 1) ? "設定変更中" : "";
        }

        public void MsgNotSetting()
        {
            MessageBox.Show("DCPが起動中です。DCPを停止してください。");
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                    // The four unmanaged blocks are freed only while ew is set, and ew is then
                    // nulled, so a second Dispose skips them.
                    if (this.ew != null)
                    {
                        Module1.free(this.ew.comm);
                        Module1.free(this.th_sagdata_flg);
                        Module1.free(this.th_onetarns_flg);
                        Module1.free(this.th_datatrans_flg);
                        this.ew.Dispose();
                        this.ew = null;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
