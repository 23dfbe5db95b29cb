/*
 * xUnit tests that drive the real forms through the Ui helper. They open or connect a Form1
 * against a stub Terminal or a misbehaving terminal from ui.Broken, click controls by name, run
 * modal dialogs with a callback and poll conditions with Ui.Wait. Message box texts are checked
 * through ui.Messages. Results are judged end to end through control states, lamp images, chart
 * points, saved CSV lines, thread states and files on disk.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ElectricWatch.Stubs;
using Xunit;

namespace ElectricWatch.Tests
{
    public class ElectricWatchTests
    {
        /// <summary>瞬停ステータスのランプ (マイナーSAG、メジャーSAGの順にA相・B相・C相)</summary>
        private static readonly string[] Names = { "MN_SAG_00", "MN_SAG_01", "MN_SAG_02", "MJ_SAG_00", "MJ_SAG_01", "MJ_SAG_02" };

        /// <summary>
        /// Reads each lamp's ImageIndex in Names order; the assertions treat 1 as lit and 0 as off.
        /// </summary>
        private static int[] Lamps(Form_SagData sag)
        {
            return Names.Select(n => Ui.Find<Label>(sag, "LB_STEI_" + n).ImageIndex).ToArray();
        }

        /// <summary>読み出し用の瞬停データの最初の1点 (最新 A相の0点目)</summary>
        private static SteiData FirstSample(Form1 f)
        {
            // Same indexing as ConnectSendRead's cmdt 13 case, with ni, nj and nk all 0.
            return ((SteiBox)((ArrayList)((ArrayList)f.read_prame_stei.d[0])[0])[0]).bp[0];
        }

        [Fact]
        public void SettingsDialogShowsEachPageAndClosesWithOk()
        {
            using (Ui ui = new Ui())
            {
                Form1 f = ui.Open();
                Ui.Modal<Form_StateSetting>(f, "BT_Setting", dlg =>
                {
                    Assert.Same(f.Form_StateSettingIns, dlg);
                    TreeView tree = Ui.Find<TreeView>(dlg, "SS_TB");
                    Form[] pages = { dlg.FBase, dlg.FConnect, dlg.FSChange, dlg.FSag, dlg.FLogging, dlg.FServIniFile };
                    // Walking the nodes from last to first checks that exactly one page is visible
                    // and that node i shows pages[i].
                    for (int i = 5; i >= 0; i--)
                    {
                        tree.SelectedNode = tree.Nodes[i];
                        Assert.Equal(new[] { pages[i] }, pages.Where(p => p.Visible));
                    }
                    //基本設定: パスと参照はログデータ出力可に従う
                    Button reference = Ui.Find<Button>(dlg.FBase, "BT_Ref");
                    Assert.False(dlg.FBase.TB_FilePath.Enabled || reference.Enabled);
                    dlg.FBase.CB_LOGFLG.CheckState = CheckState.Checked;
                    Assert.True(dlg.FBase.TB_FilePath.Enabled && reference.Enabled);
                    //設定値変更: どのグループも開く
                    tree.SelectedNode = tree.Nodes[2];
                    TreeView tv = Ui.Find<TreeView>(dlg.FSChange, "TV_ParamChange");
                    foreach (TreeNode group in tv.Nodes)
                    {
                        group.Expand();
                        // A 100 ms pause whose condition never holds, so the expansion is
                        // processed before IsExpanded is read.
                        Ui.Wait(() => false, 100);
                        Assert.True(group.IsExpanded);
                    }
                    // The child counts equal the group sizes Form1's constructor uses to build
                    // cmdlist_sc.
                    Assert.Equal(new[] { 7, 46, 74, 19 }, tv.Nodes.Cast<TreeNode>().Select(n => n.Nodes.Count));
                    dlg.Ok.PerformClick();
                    // Ok only hides the dialog, which stays reachable through
                    // Form_StateSettingIns.
                    Assert.False(dlg.Visible);
                });
            }
        }

        [Fact]
        public void SagReadShowsLampsCountsAndChartAndSavesCsv()
        {
            using (Ui ui = new Ui())
            {
                Form1 f = ui.Connect(ui.Terminal().Port);
                Form_SSSag fSag = f.Form_StateSettingIns.FSag;
                fSag.CB_SagHistNum.SelectedIndex = 1;
                fSag.TB_FilePath.Text = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "SAG");
                //読み出しスレッドから画面を直接触ると例外になるようにする
                Control.CheckForIllegalCrossThreadCalls = true;
                Ui.Modal<Form_SagData>(f, "BT_SagData", sag =>
                {
                    Assert.Equal("単相3線", Ui.Find<Label>(sag, "LB_soudentype").Text);
                    Assert.Equal("最新＋1回前", Ui.Find<Label>(sag, "LB_SagHistNum").Text);
                    //ランプの相の名前: 単相3線はA相・B相
                    Assert.Equal(new[] { "A相", "B相", "--", "A相", "B相", "--" }, Names.Select(n => Ui.Find<Label>(sag, "LB_STEI_" + n + "_TXT").Text));
                    Ui.Click(sag, "BT_EwSagReadStart");
                    // Save becomes enabled once the read has finished. The lamp pattern expected
                    // next is 0x1B = binary 011011, taken from bit 0 upward against Names.
                    Assert.True(Ui.Wait(() => Ui.Find<Button>(sag, "BT_EwSagSave").Enabled));
                    //瞬停ステータス 0x1B: A相・B相のマイナーとメジャーがオン
                    Assert.Equal(new[] { 1, 1, 0, 1, 1, 0 }, Lamps(sag));
                    ListView lv = Ui.Find<ListView>(sag, "LV_WL");
                    Assert.Equal(new[] { "監視レベルA", "2", "1", "0" }, lv.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                    Assert.Equal("1", lv.Items[1].SubItems[1].Text);
                    Chart chart = Ui.Find<Chart>(sag, "sagchart");
                    Assert.Equal(new[] { "最新 A相", "最新 B相", "1回前 A相", "1回前 B相" }, chart.Series.Select(s => s.Name));
                    // Each series has 101 points, and point 30 falls in the 20 to 59 dip where the
                    // latest A-phase value is 55.
                    Assert.Equal(101, chart.Series[0].Points.Count);
                    Assert.Equal(55, chart.Series[0].Points[30].YValues[0]);
                    //Ｖ表記: 定格電圧200Vに対する値
                    fSag.RB_DISPTYPE_V.Checked = true;
                    sag.FuncMakeChart();
                    // With a 200 V rating the values scale by 200/100: 55 becomes 110, and 70, 80
                    // and 85 become 140, 160 and 170. The 85 matches the earlier B-phase CSV line
                    // below.
                    Assert.Equal(new[] { 110.0, 140, 160, 170 }, chart.Series.Select(s => s.Points[30].YValues[0]));

                    Ui.Click(sag, "BT_EwSagSave");
                    string path = Ui.Find<TextBox>(sag, "TB_CsvSavePathDisp").Text;
                    // The CSV goes into the configured folder, compared as full paths.
                    Assert.Equal(Path.GetFullPath(fSag.TB_FilePath.Text), Path.GetDirectoryName(path));
                    string[] csv = File.ReadAllLines(path);
                    Assert.Contains("最新 A相," + string.Join(",", Enumerable.Range(0, 101).Select(k => k >= 20 && k < 60 ? 55 : 100)), csv);
                    Assert.Contains("1回前 B相," + string.Join(",", Enumerable.Range(0, 101).Select(k => k >= 20 && k < 60 ? 85 : 100)), csv);
                    Assert.Contains("監視レベルA,2,1,0", csv);
                    Ui.Click(sag, "button1");
                    Assert.False(sag.Visible);
                });
                // Restores the default. It was switched on above so that a read thread touching
                // controls would throw and fail the test.
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public unsafe void SagReadWithStatusZeroSaysNoDataAndStopEndsARead()
        {
            using (Ui ui = new Ui())
            {
                // Entries 12546 and 12547 are CMD_SOUDENTYPE and CMD_SAGTEIKAKU, giving
                // three-phase four-wire and a 100 V rating. The test expects the 0 on 12545 to
                // mean there is no sag data.
                Form1 f = ui.Connect(ui.Terminal("12545 0", "12546 4", "12547 100").Port);
                Ui.Modal<Form_SagData>(f, "BT_SagData", sag =>
                {
                    Assert.Equal("三相4線", Ui.Find<Label>(sag, "LB_soudentype").Text);
                    Ui.Click(sag, "BT_EwSagReadStart");
                    // The no-data case shows a message, then re-enables start without enabling
                    // save.
                    Assert.True(Ui.Wait(() => ui.Messages.Count > 0));
                    Assert.StartsWith("SAGデータがありません", ui.Messages[0]);
                    Assert.True(Ui.Wait(() => Ui.Find<Button>(sag, "BT_EwSagReadStart").Enabled));
                    Assert.False(Ui.Find<Button>(sag, "BT_EwSagSave").Enabled);
                });

                //読み出し中の停止
                f = ui.Connect(ui.Terminal().Port);
                Ui.Modal<Form_SagData>(f, "BT_SagData", sag =>
                {
                    Ui.Click(sag, "BT_EwSagReadStart");
                    // Half a second into the read, the read thread must still be running.
                    Ui.Wait(() => false, 500);
                    Assert.True(f.th_sagdata.IsAlive);
                    SteiData s = FirstSample(f);
                    //応答が届いてから読まれるまでの間に停止する (停止した読み出しの応答が残る)
                    Socket sock = (Socket)GCHandle.FromIntPtr(f.ew.comm->sock).Target;
                    // Waits up to 5 s for reply bytes to be queued on the socket, so the stop
                    // below leaves an unread reply behind.
                    SpinWait.SpinUntil(() => sock.Available > 0, 5000);
                    Ui.Click(sag, "BT_EwSagReadStop");
                    Assert.False(f.th_sagdata.IsAlive);
                    // Stop joins the read thread and drops read_prame_stei. A null fpath in the
                    // sample taken before the stop shows that its data area was released.
                    Assert.Null(f.read_prame_stei);
                    //停止で瞬停データの領域も解放される
                    Assert.True(s.fpath == null);
                    Assert.True(Ui.Find<Button>(sag, "BT_EwSagReadStart").Enabled);

                    //同じ画面でもう一度読み出す: ランプは消えた状態から始まり、残った応答は読み捨てられる
                    Ui.Click(sag, "BT_EwSagReadStart");
                    // A new read starts with all lamps off, and the leftover reply must not reach
                    // the new data for the final values to match.
                    Assert.All(Lamps(sag), i => Assert.Equal(0, i));
                    Assert.True(Ui.Wait(() => Ui.Find<Button>(sag, "BT_EwSagSave").Enabled));
                    Assert.Equal(new[] { 1, 1, 0, 1, 1, 0 }, Lamps(sag));
                    Assert.Equal(new[] { "監視レベルA", "2", "1", "0" }, Ui.Find<ListView>(sag, "LV_WL").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));

                    //次の読み出し開始で前の瞬停データの領域が解放される
                    s = FirstSample(f);
                    Ui.Click(sag, "BT_EwSagReadStart");
                    // Starting again releases the previous data area before the new read fills it.
                    Assert.True(s.fpath == null);
                    Ui.Click(sag, "BT_EwSagReadStop");
                });
            }
        }

        [Fact]
        public unsafe void CrcMismatchIsReportedOnlyWithCrcOn()
        {
            using (Ui ui = new Ui())
            {
                // The test expects this terminal to answer the connect reads (SoudenType 1 is
                // asserted) with CRCs that do not match. ConnectSendRead counts those mismatches
                // without rejecting the value.
                Form1 bad = ui.Connect(ui.Broken(1));
                Form1 good = ui.Connect(ui.Terminal().Port);
                foreach (Form1 f in new[] { bad, good })
                {
                    Assert.Equal(1, f.SoudenType);
                    foreach (bool on in new[] { false, true })
                    {
                        f.Form_StateSettingIns.FBase.CB_CRCFLG.Checked = on;
                        // A stack int works because FuncCmdCommection runs synchronously on this
                        // thread; the value 1 keeps its loop going until a reply arrives.
                        int flg = 1;
                        Assert.Equal(0, f.CRC_SendCmd_Start(&flg));
                        Assert.Equal(0, f.FuncCmdCommection(Form1.CMD_SOUDENTYPE, 254, &flg));
                        // Only the bad terminal with checking on reports an error; with checking
                        // off, mismatches are counted but not reported.
                        int err = (on && f == bad) ? 1 : 0;
                        Assert.Equal(err, f.CRC_SendCmd_End(&flg));
                        Assert.Equal(1 - err, f.CRC_GetResult());
                    }
                }
            }
        }

        [Fact]
        public unsafe void ConnectReportsStoppedAndSilentTerminal()
        {
            using (Ui ui = new Ui())
            {
                Terminal t = ui.Terminal();
                int port = t.Port;
                // The stopped listener refuses the connection, so BT_Connect_Click catches a
                // SocketException.
                t.Stop();
                Form1 f = ui.Connect(port);
                Assert.Equal(new[] { "ターミナルに接続できません" }, ui.Messages);
                Assert.True(Ui.Find<Button>(f, "BT_Connect").Enabled);
                //ポート番号が空
                f.Form_StateSettingIns.FConnect.TB_PORT.Text = "";
                // The empty port makes int.Parse throw FormatException, which gives the same
                // message.
                Ui.Click(f, "BT_Connect");
                Assert.Equal(new[] { "ターミナルに接続できません", "ターミナルに接続できません" }, ui.Messages);

                // Accepts the connection but is expected not to answer. FuncGetSettei times out,
                // and FuncDisconnect resets the buttons and sets comm->sock back to IntPtr.Zero.
                f = ui.Connect(ui.Broken(-1));
                Assert.Equal("ターミナルから応答がありません", ui.Messages[2]);
                Assert.True(Ui.Find<Button>(f, "BT_Connect").Enabled);
                Assert.False(Ui.Find<Button>(f, "BT_Disconnect").Enabled);
                Assert.Equal(IntPtr.Zero, f.ew.comm->sock);

                //読み出しの応答の途中で切断するターミナル: 途中までの応答は値にせず、切断後の読み出しもタイムアウトで終わる
                f = ui.Connect(ui.Broken(1, true));
                Ui.Modal<Form_SagData>(f, "BT_SagData", sag =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        Ui.Click(sag, "BT_EwSagReadStart");
                        // Each read must finish, with start re-enabled, within 10 s.
                        Assert.True(Ui.Wait(() => Ui.Find<Button>(sag, "BT_EwSagReadStart").Enabled, 10000));
                    }
                });
                // Still three messages, so neither failed read showed one.
                Assert.Equal(3, ui.Messages.Count);
            }
        }
    
        [Fact]
        public void SettingChangeSendsPickedSettingAndRereadsPhaseWireType()
        {
            using (Ui ui = new Ui())
            {
                Form1 f = ui.Connect(ui.Terminal().Port);
                Ui.Modal<Form_StateSetting>(f, "BT_Setting", dlg =>
                {
                    Ui.Find<TreeView>(dlg, "SS_TB").SelectedNode = Ui.Find<TreeView>(dlg, "SS_TB").Nodes[2];
                    TreeView tv = Ui.Find<TreeView>(dlg.FSChange, "TV_ParamChange");
                    // Group 2, item 2 is command 0x2202 in cmdlist_sc. The terminal is expected to
                    // respond by changing the phase-wire type to 2, which ThFunc_OneTrans reads
                    // back.
                    tv.SelectedNode = tv.Nodes[2].Nodes[2];
                    Assert.Equal("その他の設定変更 相線設定を単相2線に変更", Ui.Find<TextBox>(dlg.FSChange, "TB_ParamChange").Text);
                    Ui.Click(dlg.FSChange, "BT_SC");
                    Button ch = Ui.Find<Button>(dlg.FSChange, "ch");
                    Assert.Equal("設定変更中", f.Label_SCUI.Text);
                    // While sending, ch is enabled and Ok and Cancel are disabled.
                    Assert.True(ch.Enabled && !dlg.Ok.Enabled && !dlg.Cancle.Enabled);
                    //変更中に別の項目を選んでも設定値変更ボタンは無効のまま
                    tv.SelectedNode = tv.Nodes[0].Nodes[1];
                    Assert.False(Ui.Find<Button>(dlg.FSChange, "BT_SC").Enabled);
                    // Waits for Inv_OneTransEnd to disable ch once the set and the re-read have
                    // finished.
                    Assert.True(Ui.Wait(() => !ch.Enabled));
                    Assert.Equal("", f.Label_SCUI.Text);
                    Assert.True(dlg.Ok.Enabled && dlg.Cancle.Enabled && Ui.Find<Button>(dlg.FSChange, "BT_SC").Enabled);
                });
                // The value re-read by FuncGetSettei inside ThFunc_OneTrans.
                Assert.Equal(2, f.SoudenType);
                Ui.Modal<Form_SagData>(f, "BT_SagData", sag => Assert.Equal("単相2線", Ui.Find<Label>(sag, "LB_soudentype").Text));
            }
        }

        [Fact]
        public void SettingChangeEndsOnCancelAndWhenNotConnected()
        {
            using (Ui ui = new Ui())
            {
                //設定に答えないターミナルへの送信はキャンセルで、未接続での送信はタイムアウトで終わる
                Form1 silent = ui.Connect(ui.Broken(1));
                foreach (Form1 f in new[] { silent, ui.Open() })
                {
                    Ui.Modal<Form_StateSetting>(f, "BT_Setting", dlg =>
                    {
                        Ui.Find<TreeView>(dlg, "SS_TB").SelectedNode = Ui.Find<TreeView>(dlg, "SS_TB").Nodes[2];
                        TreeView tv = Ui.Find<TreeView>(dlg.FSChange, "TV_ParamChange");
                        tv.SelectedNode = tv.Nodes[0].Nodes[0];
                        Stopwatch sw = Stopwatch.StartNew();
                        Ui.Click(dlg.FSChange, "BT_SC");
                        Button ch = Ui.Find<Button>(dlg.FSChange, "ch");
                        if (f == silent)
                        {
                            Ui.Wait(() => false, 300);
                            // Clicking ch stops the exchange after 300 ms, well before TIMEOUT.
                            ch.PerformClick();
                        }
                        Assert.True(Ui.Wait(() => !ch.Enabled));
                        // Only the unconnected form runs past TIMEOUT. With no socket,
                        // ConnectSendWrite sends nothing and FuncCmdCommection returns 2 after
                        // 3000 ms of silence.
                        Assert.Equal(f != silent, sw.ElapsedMilliseconds > Form1.TIMEOUT);
                        Assert.True(dlg.Ok.Enabled);
                        Assert.Equal("", f.Label_SCUI.Text);
                    });
                }

                //送信中に設定画面とメイン画面を閉じる: 送信スレッドは閉じる前に止まる
                Ui.Modal<Form_StateSetting>(silent, "BT_Setting", dlg =>
                {
                    //開き直した画面は基本設定を表示している
                    TreeView ss = Ui.Find<TreeView>(dlg, "SS_TB");
                    // Selecting page 0 and then page 2 brings the setting-change page back.
                    ss.SelectedNode = ss.Nodes[0];
                    ss.SelectedNode = ss.Nodes[2];
                    Ui.Click(dlg.FSChange, "BT_SC");
                    // The send is still running when the callback returns.
                    Assert.True(silent.th_onetrans.IsAlive);
                });
                silent.Close();
                // Close raises FormClosing, whose FuncDisconnect clears the flag and joins the
                // thread before returning.
                Assert.False(silent.th_onetrans.IsAlive);
            }
        }

        [Fact]
        public void ConnectRenamesMonitorFileAndDisconnectOrCloseRenamesItBack()
        {
            using (Ui ui = new Ui())
            {
                string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                string htdocs = Path.Combine(root, "www", "htdocs");
                Directory.CreateDirectory(htdocs);
                File.WriteAllText(Path.Combine(htdocs, "S000_mon.cfg"), "mon");
                // Starts an FTP server process over root, which is killed below to test the
                // failure path.
                Process ftpd = ui.Ftp(root);
                int port = ui.Terminal().Port;
                Form1 f = ui.Open();
                f.Form_StateSettingIns.FBase.CB_RENAMEFLG.Checked = true;
                f.Form_StateSettingIns.FConnect.TB_PORT.Text = port.ToString();
                TextBox status = Ui.Find<TextBox>(f, "TB_Status");
                foreach (string end in new[] { "BT_Disconnect", "Close" })
                {
                    Ui.Click(f, "BT_Connect");
                    // With renaming on, connecting leaves only _S000_mon.cfg in htdocs.
                    Assert.Equal(new[] { "_S000_mon.cfg" }, Directory.GetFiles(htdocs).Select(Path.GetFileName));
                    Assert.Equal("正常終了 リネーム中", status.Text);
                    if (end == "Close")
                    {
                        f.Close();
                    }
                    else
                    {
                        Ui.Click(f, end);
                        Assert.Equal("正常終了 リネーム前に変換済み", status.Text);
                    }
                    Assert.Equal(new[] { "S000_mon.cfg" }, Directory.GetFiles(htdocs).Select(Path.GetFileName));
                }

                //FTPサーバーがない
                ftpd.Kill();
                ftpd.WaitForExit();
                f = ui.Open();
                f.Form_StateSettingIns.FBase.CB_RENAMEFLG.Checked = true;
                f.Form_StateSettingIns.FConnect.TB_PORT.Text = port.ToString();
                Ui.Click(f, "BT_Connect");
                status = Ui.Find<TextBox>(f, "TB_Status");
                // Without a server, the status shows the failure text on red, tbcolor index 1.
                Assert.Equal("FTP失敗", status.Text);
                Assert.Equal(Color.Red, status.BackColor);
            }
        }
    }
}
