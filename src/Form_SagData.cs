/*
 * Reads voltage-sag data from the connected device on a background thread, then shows and saves it
 * in this dialog. The start button builds a fresh ParamStei on the owner Form1 and starts
 * ThFunc_SagData. The worker runs three command batches: the status, then the waveform points for
 * each history and phase, then the level detection counts. Each batch is wrapped in
 * CRC_SendCmd_Start/End, and each command goes through ThFunc_GetSagDataCmdCommection. The worker
 * code here changes no control directly; each UI change goes through an Inv_ThFunc_* method that
 * posts itself with BeginInvoke. Results stay in the owner's read_prame_stei, which the chart,
 * list view and CSV export all read and FuncDestructor releases.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace ElectricWatch
{
    public unsafe partial class Form_SagData : Form
    {
        /// <summary>
        /// Set to 0 by ThFunc_SagData when a read starts and to 1 on the UI thread once
        /// FuncMakeChart_Main has drawn the chart.
        /// </summary>
        public int chartmakeflg;
        /// <summary>
        /// Handshake between the worker and the UI thread. It is set to 1 before mode 97 is posted
        /// and cleared by modes 96, 97 and 99, and the worker's final loop waits on it for up to
        /// 10000 ms.
        /// </summary>
        public int Wait_Inv_ThFunc_flg;
        /// <summary>
        /// Current point index (0–100) inside one phase, read by the progress labels of modes
        /// 11–15.
        /// </summary>
        public int nowdatacnt;

        /// <summary>
        /// These delegate types let the Inv_ThFunc_* methods post themselves back to the UI thread
        /// with their arguments.
        /// </summary>
        public delegate void FocusDelegate_InvThGetSagData(int p0);

        public delegate void FocusDelegate_InvThDataSagReadNum(int p0, int p1);

        public delegate void FocusDelegate_InvThFuncMakeChart(ParmeChart p);

        public delegate void FocusDelegate_InvThSetWLList(ParamWlList p);

        public delegate void FocusDelegate_InvThSetLamp(Label p);

        private Button button1;

        private Button BT_EwSagReadStart;

        private Chart sagchart;
        /// <summary>
        /// Progress dialog created by mode 1 and closed by modes 0, 96, 97 and 99; modes 2 and
        /// 10–17 expect it to exist.
        /// </summary>
        public Form_GetSettei fSettei;

        private Button BT_EwSagSave;

        private Button BT_EwSagReadStop;

        private IContainer components;

        private ToolTip toolTip1;

        private Label label1;

        private Label LB_soudentype;

        private GroupBox groupBox1;

        /// <summary>
        /// Lamp images: index 0 is the off image and index 1 the on image, which Inv_ThFunc_SetLamp
        /// selects.
        /// </summary>
        private ImageList IL_STEI_STATE;

        private Label LB_STEI_MJ_SAG_01;

        private Label LB_STEI_MJ_SAG_02;

        private Label LB_STEI_MJ_SAG_02_TXT;

        private Label LB_STEI_MJ_SAG_00;

        private Label LB_STEI_MJ_SAG_00_TXT;

        private Label LB_STEI_MJ_SAG_01_TXT;

        private GroupBox groupBox2;

        private Label LB_STEI_MN_SAG_00_TXT;

        private Label LB_STEI_MN_SAG_01_TXT;

        private Label LB_STEI_MN_SAG_00;

        private Label LB_STEI_MN_SAG_02_TXT;

        private Label LB_STEI_MN_SAG_01;

        private Label LB_STEI_MN_SAG_02;
        /// <summary>
        /// Five fixed rows (levels A–E) with a name column followed by one column per phase; rows
        /// are addressed by index 0–4.
        /// </summary>
        public ListView LV_WL;

        private ColumnHeader columnHeader1;

        private ColumnHeader columnHeader4;

        private ColumnHeader columnHeader5;

        private ColumnHeader columnHeader6;

        private Label label8;

        private Label label9;

        private Label LB_SagHistNum;

        private Label label3;

        /// <summary>
        /// Shows a rotating symbol as each data point is read, as a sign that reading is
        /// progressing.
        /// </summary>
        private Label LB_SagReadNum;

        private Label label2;

        private TextBox TB_CsvSavePathDisp;
        /// <summary>
        /// If InitializeComponent throws, the finally block disposes the half-built form before the
        /// exception leaves the constructor.
        /// </summary>
        public Form_SagData()
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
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

        private void Destruct()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
            this.FuncDestructor();
        }

        /// <summary>
        /// Managed disposal also releases the owner's sag data through Destruct; finalizer-style
        /// disposal only calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Destruct();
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

        /// <summary>
        /// Runs on the worker thread; every exit clears th_sagdata_flg, and the failure paths also
        /// post a closing mode. Batch 1 reads the status word into state.p. Batch 2 reads 101
        /// points for each history up to histnum and each enabled phase. Batch 3 reads one count
        /// for each of the 5 levels and each enabled phase. It then fills the list view, draws the
        /// chart and enables saving. With histnum 2 on 三相4線, batch 2 sends 2 × 3 × 101 = 606
        /// commands.
        /// </summary>
        public void ThFunc_GetSagData()
        {
            Form1 form = (Form1)base.Owner;
            Stopwatch stopwatch = new Stopwatch();
            int flgA = 0;
            int flgB = 0;
            int flgC = 0;
            // Mode 1 creates the progress dialog, which the later modes update and close.
            this.Inv_ThFunc_GetSagData(1);
            form.read_prame_stei.steibitflg = 0;
            // A nonzero result from the CRC start aborts before anything is sent; mode 99
            // re-enables the start button and closes the progress dialog.
            int flg = form.CRC_SendCmd_Start(form.th_sagdata_flg);
            if (flg != 0)
            {
                form.SetThreadFlg(form.th_sagdata_flg, 0);
                this.Inv_ThFunc_GetSagData(99);
                return;
            }
            this.Inv_ThFunc_GetSagData(10);
            // Command type 12 fetches the status. On failure the exchange method has already
            // posted mode 99, so this path only returns.
            if (this.ThFunc_GetSagDataCmdCommection(0, form.read_prame_stei.state.cmd, 12) != 0)
            {
                form.SetThreadFlg(form.th_sagdata_flg, 0);
                return;
            }
            if (flg == 0)
            {
                flg = form.CRC_SendCmd_End(form.th_sagdata_flg);
                if (flg != 0)
                {
                    form.SetThreadFlg(form.th_sagdata_flg, 0);
                    this.Inv_ThFunc_GetSagData(97);
                    return;
                }
            }
            // Data is read only when some status bit is set and the CRC result is nonzero;
            // otherwise the else branch reports that there is no data.
            if (form.read_prame_stei.state.p != 0.0 && form.CRC_GetResult() != 0)
            {
                flgA = 1;
                form.read_prame_stei.chartmakenum++;
                // Status bits: 1/2/4 are minor sag on phases A/B/C and 8/16/32 are major sag on
                // A/B/C. A bit only lights its lamp; whether a phase is read depends on SoudenType
                // alone.
                if (((int)form.read_prame_stei.state.p & 1) != 0)
                {
                    this.Inv_ThFunc_SetLamp(this.LB_STEI_MN_SAG_00);
                }
                flgA = 1;
                form.read_prame_stei.chartmakenum++;
                if (((int)form.read_prame_stei.state.p & 8) != 0)
                {
                    this.Inv_ThFunc_SetLamp(this.LB_STEI_MJ_SAG_00);
                }
                // Phase B is read for every type except 2 (単相2線) and 3 (三相3線). For example, type 3
                // reads A and C, so chartmakenum rises by 4.
                if (form.SoudenType != 2 && form.SoudenType != 3)
                {
                    flgB = 1;
                    form.read_prame_stei.chartmakenum++;
                    if (((int)form.read_prame_stei.state.p & 2) != 0)
                    {
                        this.Inv_ThFunc_SetLamp(this.LB_STEI_MN_SAG_01);
                    }
                }
                if (form.SoudenType != 2 && form.SoudenType != 3)
                {
                    flgB = 1;
                    form.read_prame_stei.chartmakenum++;
                    if (((int)form.read_prame_stei.state.p & 16) != 0)
                    {
                        this.Inv_ThFunc_SetLamp(this.LB_STEI_MJ_SAG_01);
                    }
                }
                // Phase C is read only for types 3 and 4 (三相 systems); type 4 reads all three
                // phases.
                if (form.SoudenType == 3 || form.SoudenType == 4)
                {
                    flgC = 1;
                    form.read_prame_stei.chartmakenum++;
                    if (((int)form.read_prame_stei.state.p & 4) != 0)
                    {
                        this.Inv_ThFunc_SetLamp(this.LB_STEI_MN_SAG_02);
                    }
                }
                if (form.SoudenType == 3 || form.SoudenType == 4)
                {
                    flgC = 1;
                    form.read_prame_stei.chartmakenum++;
                    if (((int)form.read_prame_stei.state.p & 32) != 0)
                    {
                        this.Inv_ThFunc_SetLamp(this.LB_STEI_MJ_SAG_02);
                    }
                }
                // The phase flags are copied into all 5 history slots and all 5 level slots,
                // whatever histnum is. Later loops and the chart, list view and CSV decide what to
                // use by checking these flags.
                for (int i = 0; i < 5; i++)
                {
                    ((SteiBox)((ArrayList)((ArrayList)form.read_prame_stei.d[i])[0])[0]).flg = flgA;
                    ((SteiBox)((ArrayList)((ArrayList)form.read_prame_stei.d[i])[1])[0]).flg = flgB;
                    ((SteiBox)((ArrayList)((ArrayList)form.read_prame_stei.d[i])[2])[0]).flg = flgC;
                    ((SteiBox)((ArrayList)form.read_prame_stei.wl[i])[0]).flg = flgA;
                    ((SteiBox)((ArrayList)form.read_prame_stei.wl[i])[1]).flg = flgB;
                    ((SteiBox)((ArrayList)form.read_prame_stei.wl[i])[2]).flg = flgC;
                }
                this.Inv_ThFunc_GetSagData(11);

                // A CRC start is issued for each history, but only one CRC end follows, after the
                // loop.
                for (int j = 0; j < form.read_prame_stei.histnum; j++)
                {
                    flg = form.CRC_SendCmd_Start(form.th_sagdata_flg);

                    if (flg != 0)
                    {
                        form.SetThreadFlg(form.th_sagdata_flg, 0);
                        this.Inv_ThFunc_GetSagData(99);
                        return;
                    }
                    for (int k = 0; k < 3; k++)
                    {
                        if (((SteiBox)((ArrayList)((ArrayList)form.read_prame_stei.d[j])[k])[0]).flg != 0)
                        {
                            // Each enabled phase has 101 points (indices 0–100), and each point
                            // has its own command number stored in bp[l].cmd.
                            for (int l = 0; l < 101; l++)
                            {
                                this.nowdatacnt = l;
                                // Posts mode 11 for the latest history, 12 for the one before, and
                                // so on up to 15, matching the label texts.
                                this.Inv_ThFunc_GetSagData(j + 11);
                                int cmd = ((SteiBox)((ArrayList)((ArrayList)form.read_prame_stei.d[j])[k])[0]).bp[l].cmd;
                                // The history, phase and point indices are stored on the shared
                                // ParamStei before each exchange.
                                form.read_prame_stei.ni = j;
                                form.read_prame_stei.nj = k;
                                form.read_prame_stei.nk = l;
                                // Cleared before each exchange, because
                                // ThFunc_GetSagDataCmdCommection waits until this flag becomes
                                // nonzero.
                                form.read_prame_stei.steibitflg = 0;
                                int result = this.ThFunc_GetSagDataCmdCommection(0, cmd, 13);
                                // Only cnt drives the symbol, so the mark cycles through four
                                // shapes as l advances.
                                this.Inv_ThFunc_DataSagReadNum(j, l);
                                if (result != 0)
                                {
                                    form.SetThreadFlg(form.th_sagdata_flg, 0);
                                    return;
                                }
                            }
                        }
                    }
                }

                // flg is 0 whenever this point is reached, since every nonzero result above
                // returns. A failing CRC end shows the CRC error message (mode 96).
                if (flg == 0)
                {
                    flg = form.CRC_SendCmd_End(form.th_sagdata_flg);

                    if (flg != 0)
                    {
                        form.SetThreadFlg(form.th_sagdata_flg, 0);
                        this.Inv_ThFunc_GetSagData(96);
                        return;
                    }
                }
                // Third batch: the detection counts for each level, in its own CRC start/end pair,
                // sent with command type 16.
                flg = form.CRC_SendCmd_Start(form.th_sagdata_flg);
                if (flg != 0)
                {
                    form.SetThreadFlg(form.th_sagdata_flg, 0);
                    this.Inv_ThFunc_GetSagData(99);
                    return;
                }
                this.Inv_ThFunc_GetSagData(16);

                // i indexes the 5 levels (rows of LV_WL) and j the phase; only bp[0] is used,
                // because each level holds a single value.
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        if (((SteiBox)((ArrayList)form.read_prame_stei.wl[i])[j]).flg != 0)
                        {
                            int cmd = ((SteiBox)((ArrayList)form.read_prame_stei.wl[i])[j]).bp[0].cmd;
                            form.read_prame_stei.ni = i;
                            form.read_prame_stei.nj = j;
                            form.read_prame_stei.nk = 0;
                            form.read_prame_stei.steibitflg = 0;
                            if (this.ThFunc_GetSagDataCmdCommection(0, cmd, 16) != 0)
                            {
                                form.SetThreadFlg(form.th_sagdata_flg, 0);
                                return;
                            }
                        }
                    }
                }
                if (flg == 0)
                {
                    flg = form.CRC_SendCmd_End(form.th_sagdata_flg);
                    if (flg != 0)
                    {
                        form.SetThreadFlg(form.th_sagdata_flg, 0);
                        this.Inv_ThFunc_GetSagData(96);
                        return;
                    }
                }
                // The CRC result from batch 3 decides whether to display the results or report
                // through mode 97.
                if (form.CRC_GetResult() != 0)
                {
                    ParamWlList p = new ParamWlList();
                    p.wld = new ArrayList();
                    for (int i = 0; i < 5; i++)
                    {
                        ArrayList arrayList = new ArrayList();
                        for (int j = 0; j < 3; j++)
                        {
                            SteiBox steiBox = new SteiBox();
                            steiBox.flg = 0;
                            steiBox.bp = new SteiData[1];
                            steiBox.bp[0] = new SteiData();
                            steiBox.bp[0].p = 0.0;
                            steiBox.bp[0].cmd = 0;
                            arrayList.Add(steiBox);
                        }
                        p.wld.Add(arrayList);
                    }

                    // p.wld is replaced by the shared wl list itself, so the list view reads
                    // read_prame_stei.wl directly.
                    p.wld = form.read_prame_stei.wl;
                    this.Inv_ThFunc_SetWLList(p);
                    this.Inv_ThFunc_GetSagData(17);
                    // Resets the read symbol to □ (0 % 4 == 0).
                    this.Inv_ThFunc_DataSagReadNum(0, 0);
                    this.FuncMakeChart();
                    this.Inv_ThFunc_GetSagData(20);
                    // Mode 20 enables Save, then mode 99 closes the progress dialog and re-enables
                    // Start, in that posted order.
                    this.Inv_ThFunc_GetSagData(99);
                }
                else
                {
                    form.SetThreadFlg(form.th_sagdata_flg, 0);
                    this.Inv_ThFunc_GetSagData(97);
                    return;
                }
            }
            else
            {
                // Set before posting mode 97, so the wait loop below holds until the user
                // dismisses the message box that mode 97 shows.
                this.SetWait_Inv_ThFunc_flg(1);
                this.Inv_ThFunc_GetSagData(97);
            }
            // Waits at most about 10000 ms, polling every 10 ms. If the UI thread is blocked (for
            // example inside Join in SetSagThreadStop), the clearing callback cannot run, so the
            // loop ends by timeout.
            stopwatch.Start();
            while (this.GetWait_Inv_ThFunc_flg() == 1)
            {
                Module1.Sleep(10u);
                if (stopwatch.ElapsedMilliseconds > 10000L)
                {
                    break;
                }
            }
            // Marks the sag thread as finished on the success and no-data paths.
            form.SetThreadFlg(form.th_sagdata_flg, 0);
        }

        /// <summary>
        /// Runs on the UI thread. It clears the run flag and then joins the worker, so this call
        /// blocks until the worker exits. It then restores the buttons and releases the read data.
        /// </summary>
        public void SetSagThreadStop()
        {
            Form1 form = (Form1)base.Owner;
            form.SetThreadFlg(form.th_sagdata_flg, 0);
            // Join is called only when ChkThreadState returns 0 for the Unstarted check.
            if (form.ChkThreadState(form.th_sagdata, System.Threading.ThreadState.Unstarted) == 0)
            {
                form.th_sagdata.Join();
            }
            this.BT_EwSagReadStart.Enabled = true;
            this.BT_EwSagSave.Enabled = false;
            if (form.read_prame_stei != null)
            {
                form.read_prame_stei.SetParamDelete();
            }
            this.FuncDestructor();
        }

        /// <summary>
        /// Single entry point for the worker's UI changes, keyed by mode. Off the UI thread it
        /// re-posts itself with BeginInvoke and returns at once, without waiting.
        /// </summary>
        public void Inv_ThFunc_GetSagData(int mode)
        {
            if (base.InvokeRequired)
            {
                // The call is asynchronous: fields such as nowdatacnt are read when the post runs,
                // so a label may show a later point than the one being read when it was posted.
                base.BeginInvoke(new FocusDelegate_InvThGetSagData(this.Inv_ThFunc_GetSagData), new object[] { mode });
            }
            else
            {
                switch (mode)
                {
                    case 0:
                        this.fSettei.Close();
                        break;
                    case 1:
                        // Mode 1 creates the progress dialog and shows it owned by this form.
                        this.fSettei = new Form_GetSettei(2);
                        this.fSettei.Show(this);
                        break;
                    case 2:
                        this.fSettei.SetProgressBarAdd(1);
                        break;
                    case 10:
                        this.fSettei.label1.Text = "瞬停ステータスの取得";
                        break;

                    case 11:
                        // D3 pads the point index to three digits; for example, nowdatacnt 7 shows
                        // as "007 / 100".
                        this.fSettei.label1.Text = "瞬停データの取得 - 最新のデータ -  " + this.nowdatacnt.ToString("D3") + " / 100";
                        break;
                    case 12:
                        this.fSettei.label1.Text = "瞬停データの取得 - 1回前のデータ -  " + this.nowdatacnt.ToString("D3") + " / 100";
                        break;
                    case 13:
                        this.fSettei.label1.Text = "瞬停データの取得 - 2回前のデータ -  " + this.nowdatacnt.ToString("D3") + " / 100";
                        break;
                    case 14:
                        this.fSettei.label1.Text = "瞬停データの取得 - 3回前のデータ -  " + this.nowdatacnt.ToString("D3") + " / 100";
                        break;
                    case 15:
                        this.fSettei.label1.Text = "瞬停データの取得 - 4回前のデータ -  " + this.nowdatacnt.ToString("D3") + " / 100";
                        break;
                    case 16:
                        this.fSettei.label1.Text = "瞬停レベル検出回数の取得";
                        break;
                    case 17:
                        this.fSettei.label1.Text = "グラフ作成";
                        break;
                    case 20:
                        this.BT_EwSagSave.Enabled = true;
                        break;
                    case 30:
                        MessageBox.Show("グラフ作成開始");
                        break;
                    case 31:
                        MessageBox.Show("グラフ作成終了");
                        break;
                    // Modes 96, 97 and 99 all end a read. Each re-enables Start, closes the
                    // progress dialog and clears Wait_Inv_ThFunc_flg; 96 and 97 clear the flag
                    // only after their message box is dismissed.
                    case 96:
                        this.BT_EwSagReadStart.Enabled = true;
                        this.fSettei.Close();
                        MessageBox.Show("CRCエラーです。" + Environment.NewLine + "頻繁に続く場合はCRCチェックをOFFにして下さい");
                        this.SetWait_Inv_ThFunc_flg(0);
                        break;

                    case 97:
                        this.BT_EwSagReadStart.Enabled = true;
                        this.fSettei.Close();
                        MessageBox.Show("SAGデータがありません" + Environment.NewLine + "瞬停ステータスは全てオフです");
                        this.SetWait_Inv_ThFunc_flg(0);
                        break;

                    case 98:
                        MessageBox.Show("瞬停ステータスが瞬停状態を示していません。");
                        break;

                    case 99:
                        this.BT_EwSagReadStart.Enabled = true;
                        this.fSettei.Close();
                        this.SetWait_Inv_ThFunc_flg(0);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Updates the read symbol on the UI thread, marshaling through BeginInvoke like the other
        /// Inv_ThFunc_* methods.
        /// </summary>
        public void Inv_ThFunc_DataSagReadNum(int hist, int cnt)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new FocusDelegate_InvThDataSagReadNum(this.Inv_ThFunc_DataSagReadNum), new object[] { hist, cnt });
            }
            else
            {
                // For example, cnt 5 gives 5 % 4 == 1 and shows ■; 100 gives 0 and shows □.
                switch (cnt % 4)
                {
                    case 0:
                        this.LB_SagReadNum.Text = "□";
                        break;
                    case 1:
                        this.LB_SagReadNum.Text = "■";
                        break;
                    case 2:
                        this.LB_SagReadNum.Text = "◇";
                        break;
                    case 3:
                        this.LB_SagReadNum.Text = "◆";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Sends one command and waits for its reply. Returns 0 once steibitflg becomes nonzero, or
        /// the nonzero result of ThFunc_ChkThDelete. cmdt tells ConnectSendRead what kind of reply
        /// to handle: 12 for status, 13 for data points, 16 for level counts.
        /// </summary>
        public int ThFunc_GetSagDataCmdCommection(int type, int cmd, int cmdt)
        {
            Form1 form = (Form1)base.Owner;
            int result = 0;
            Stopwatch stopwatch = new Stopwatch();
            // The send request is raised first; the loop below performs the write once TakeSendReq
            // reports it.
            Module1.SetSendReq(form.ew.comm);
            stopwatch.Start();
            // Polls every 10 ms. ThFunc_ChkThDelete gets the elapsed time and the thread flag, and
            // a nonzero result ends the wait.
            while (form.read_prame_stei.steibitflg == 0)
            {
                Module1.Sleep(10u);
                result = form.ThFunc_ChkThDelete(stopwatch.ElapsedMilliseconds, form.th_sagdata_flg);
                if (result != 0)
                {
                    break;
                }
                // Each send restarts the stopwatch, so the elapsed time is measured from the
                // latest activity. Each send also advances the progress bar by one (mode 2).
                if (Module1.TakeSendReq(form.ew.comm) == 1)
                {
                    form.SetSwReStart(stopwatch);
                    this.Inv_ThFunc_GetSagData(2);
                    form.ConnectSendWrite((ushort)cmd, 254);
                }
                // Received data also restarts the stopwatch, so a steady reply stream keeps the
                // wait alive.
                if (Module1.ChkRecvData(form.ew.comm) == 1)
                {
                    form.SetSwReStart(stopwatch);
                    form.ConnectSendRead(cmdt);
                }
            }
            // On failure, this method itself clears the flag and posts mode 99, so callers only
            // need to return.
            if (result != 0)
            {
                form.SetThreadFlg(form.th_sagdata_flg, 0);
                this.Inv_ThFunc_GetSagData(99);
            }
            return result;
        }

        /// <summary>
        /// Runs on the worker thread. It packages the read data into a ParmeChart and posts the
        /// drawing to the UI thread, then pauses 999 ms.
        /// </summary>
        public void FuncMakeChart()
        {
            Form1 form = (Form1)base.Owner;
            ParmeChart parmeChart = new ParmeChart();
            parmeChart.cd = new ArrayList();
            // This builds the same layout that FuncMakeChart_Main reads: cd[history][phase][0] is
            // a SteiBox with 101 points.
            for (int i = 0; i < 5; i++)
            {
                ArrayList phases = new ArrayList();
                ArrayList hist = new ArrayList();
                for (int j = 0; j < 3; j++)
                {
                    ArrayList boxes = new ArrayList();
                    SteiBox steiBox = new SteiBox();
                    steiBox.flg = 0;
                    for (int k = 0; k < 101; k++)
                    {
                        if (k == 0)
                        {
                            steiBox.bp = new SteiData[101];
                        }
                        steiBox.bp[k] = new SteiData();
                        steiBox.bp[k].p = 0.0;
                        steiBox.bp[k].cmd = 0;
                    }
                    boxes.Add(steiBox);
                    phases.Add(boxes);
                }
                hist.AddRange(phases);
                parmeChart.cd.Add(hist);
            }
            // The freshly built lists are replaced by the shared data, so the chart draws from
            // read_prame_stei.d itself.
            parmeChart.cd = form.read_prame_stei.d;
            parmeChart.clearflg = 0;
            parmeChart.histnum = form.read_prame_stei.histnum;
            parmeChart.souden = form.SoudenType;
            this.Inv_ThFunc_FuncMakeChart(parmeChart);
            Module1.Sleep(999u);
        }

        public void Inv_ThFunc_FuncMakeChart(ParmeChart p)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new FocusDelegate_InvThFuncMakeChart(this.Inv_ThFunc_FuncMakeChart), new object[] { p });
            }
            else
            {
                this.FuncMakeChart_Main(p);
                // chartmakeflg is set to 1 only after drawing completes on the UI thread.
                this.chartmakeflg = 1;
            }
        }

        /// <summary>
        /// Writes the level counts into LV_WL on the UI thread, for the 5 rows and the phases whose
        /// flg is set.
        /// </summary>
        public void Inv_ThFunc_SetWLList(ParamWlList p)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new FocusDelegate_InvThSetWLList(this.Inv_ThFunc_SetWLList), new object[] { p });
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    ListViewItem listViewItem = this.LV_WL.Items[i];
                    for (int j = 0; j < 3; j++)
                    {
                        if (((SteiBox)((ArrayList)p.wld[i])[j]).flg != 0)
                        {
                            // Column 0 holds the level name, so phase j goes to sub-item j + 1.
                            // The count is cast to int, which truncates (3.7 shows as "3").
                            // Disabled phases keep their earlier text.
                            listViewItem.SubItems[j + 1].Text = ((int)((SteiBox)((ArrayList)p.wld[i])[j]).bp[0].p).ToString("D");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 瞬停ステータスのランプを点ける (読み出しスレッドからは画面のスレッドで行う)
        /// </summary>
        public void Inv_ThFunc_SetLamp(Label lb)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new FocusDelegate_InvThSetLamp(this.Inv_ThFunc_SetLamp), new object[] { lb });
            }
            else
            {
                // Index 1 of IL_STEI_STATE is the on image; lamps are reset to 0 only by
                // BT_EwSagReadStart_Click.
                lb.ImageIndex = 1;
            }
        }

        /// <summary>
        /// Releases the shared read data and clears the owner's reference, so that later calls skip
        /// it while it is null.
        /// </summary>
        public void FuncDestructor()
        {
            Form1 form = (Form1)base.Owner;
            if (form.read_prame_stei != null)
            {
                //中の瞬停データの領域も解放する
                form.read_prame_stei.SetParamDelete();
                form.read_prame_stei.Dispose();
                form.read_prame_stei = null;
            }
        }

        /// <summary>
        /// Plain field accessors used from both the worker and the UI thread for the end-of-read
        /// handshake.
        /// </summary>
        public void SetWait_Inv_ThFunc_flg(int flg)
        {
            this.Wait_Inv_ThFunc_flg = flg;
        }

        public int GetWait_Inv_ThFunc_flg()
        {
            return this.Wait_Inv_ThFunc_flg;
        }

        /// <summary>
        /// Thread entry point set by BT_EwSagReadStart_Click; it resets chartmakeflg and then runs
        /// the whole read.
        /// </summary>
        public void ThFunc_SagData(object i)
        {
            this.chartmakeflg = 0;
            this.ThFunc_GetSagData();
        }

        /// <summary>
        /// Builds the dialog's controls. The Save button starts disabled, and the lamps start on
        /// image 0. On each lamp row, phase 00 sits at the right (x 83) and phase 02 at the left (x
        /// 16).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form_SagData));
            ChartArea chartArea = new ChartArea();
            Legend legend = new Legend();
            ListViewItem listViewItem = new ListViewItem(new string[] { "監視レベルA", "0", "0", "0" }, -1);
            ListViewItem listViewItem2 = new ListViewItem(new string[] { "監視レベルB", "0", "0", "0" }, -1);
            ListViewItem listViewItem3 = new ListViewItem(new string[] { "監視レベルC", "0", "0", "0" }, -1);
            ListViewItem listViewItem4 = new ListViewItem(new string[] { "監視レベルD", "0", "0", "0" }, -1);
            ListViewItem listViewItem5 = new ListViewItem(new string[] { "監視レベルE", "0", "0", "0" }, -1);
            this.button1 = new Button();
            this.BT_EwSagReadStart = new Button();
            this.sagchart = new Chart();
            this.BT_EwSagSave = new Button();
            this.BT_EwSagReadStop = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.label1 = new Label();
            this.LB_soudentype = new Label();
            this.groupBox1 = new GroupBox();
            this.LB_STEI_MJ_SAG_00_TXT = new Label();
            this.LB_STEI_MJ_SAG_01_TXT = new Label();
            this.LB_STEI_MJ_SAG_00 = new Label();
            this.IL_STEI_STATE = new ImageList(this.components);
            this.LB_STEI_MJ_SAG_02_TXT = new Label();
            this.LB_STEI_MJ_SAG_01 = new Label();
            this.LB_STEI_MJ_SAG_02 = new Label();
            this.groupBox2 = new GroupBox();
            this.LB_STEI_MN_SAG_00_TXT = new Label();
            this.LB_STEI_MN_SAG_01_TXT = new Label();
            this.LB_STEI_MN_SAG_00 = new Label();
            this.LB_STEI_MN_SAG_02_TXT = new Label();
            this.LB_STEI_MN_SAG_01 = new Label();
            this.LB_STEI_MN_SAG_02 = new Label();
            this.LV_WL = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.label8 = new Label();
            this.label9 = new Label();
            this.LB_SagHistNum = new Label();
            this.label3 = new Label();
            this.LB_SagReadNum = new Label();
            this.label2 = new Label();
            this.TB_CsvSavePathDisp = new TextBox();
            ((ISupportInitialize)this.sagchart).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.button1.Location = new Point(195, 382);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "キャンセル";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += this.button1_Click;
            this.BT_EwSagReadStart.Image = (Image)componentResourceManager.GetObject("BT_EwSagReadStart.Image");
            this.BT_EwSagReadStart.Location = new Point(12, 9);
            this.BT_EwSagReadStart.Name = "BT_EwSagReadStart";
            this.BT_EwSagReadStart.Size = new Size(64, 64);
            this.BT_EwSagReadStart.TabIndex = 0;
            this.toolTip1.SetToolTip(this.BT_EwSagReadStart, "読み出し開始");
            this.BT_EwSagReadStart.UseVisualStyleBackColor = true;
            this.BT_EwSagReadStart.Click += this.BT_EwSagReadStart_Click;
            this.sagchart.BackHatchStyle = ChartHatchStyle.WideDownwardDiagonal;
            this.sagchart.BackSecondaryColor = Color.White;
            this.sagchart.BorderlineColor = Color.Black;
            this.sagchart.BorderlineDashStyle = ChartDashStyle.Solid;
            chartArea.Name = "ChartArea1";
            this.sagchart.ChartAreas.Add(chartArea);
            legend.Name = "Legend1";
            this.sagchart.Legends.Add(legend);
            this.sagchart.Location = new Point(280, 85);
            this.sagchart.Name = "sagchart";
            this.sagchart.Palette = ChartColorPalette.Pastel;
            this.sagchart.Size = new Size(752, 320);
            this.sagchart.TabIndex = 15;
            this.sagchart.Text = "chart1";
            this.BT_EwSagSave.Enabled = false;
            this.BT_EwSagSave.Image = (Image)componentResourceManager.GetObject("BT_EwSagSave.Image");
            this.BT_EwSagSave.Location = new Point(209, 9);
            this.BT_EwSagSave.Name = "BT_EwSagSave";
            this.BT_EwSagSave.Size = new Size(64, 64);
            this.BT_EwSagSave.TabIndex = 2;
            this.toolTip1.SetToolTip(this.BT_EwSagSave, "瞬停データCSV保存");
            this.BT_EwSagSave.UseVisualStyleBackColor = true;
            this.BT_EwSagSave.Click += this.BT_EwSagSave_Click;
            this.BT_EwSagReadStop.Image = (Image)componentResourceManager.GetObject("BT_EwSagReadStop.Image");
            this.BT_EwSagReadStop.Location = new Point(82, 9);
            this.BT_EwSagReadStop.Name = "BT_EwSagReadStop";
            this.BT_EwSagReadStop.Size = new Size(64, 64);
            this.BT_EwSagReadStop.TabIndex = 1;
            this.toolTip1.SetToolTip(this.BT_EwSagReadStop, "読み出し停止");
            this.BT_EwSagReadStop.UseVisualStyleBackColor = true;
            this.BT_EwSagReadStop.Click += this.BT_EwSagReadStop_Click;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipTitle = "SAGデータ読み出し";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 85);
            this.label1.Name = "label1";
            this.label1.Size = new Size(55, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "送電タイプ";
            this.LB_soudentype.AutoSize = true;
            this.LB_soudentype.Location = new Point(100, 85);
            this.LB_soudentype.Name = "LB_soudentype";
            this.LB_soudentype.Size = new Size(35, 12);
            this.LB_soudentype.TabIndex = 5;
            this.LB_soudentype.Text = "-----";
            this.groupBox1.Controls.Add(this.LB_STEI_MJ_SAG_00_TXT);
            this.groupBox1.Controls.Add(this.LB_STEI_MJ_SAG_01_TXT);
            this.groupBox1.Controls.Add(this.LB_STEI_MJ_SAG_00);
            this.groupBox1.Controls.Add(this.LB_STEI_MJ_SAG_02_TXT);
            this.groupBox1.Controls.Add(this.LB_STEI_MJ_SAG_01);
            this.groupBox1.Controls.Add(this.LB_STEI_MJ_SAG_02);
            this.groupBox1.Location = new Point(149, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(121, 53);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "メジャーSAG";
            this.LB_STEI_MJ_SAG_00_TXT.AutoSize = true;
            this.LB_STEI_MJ_SAG_00_TXT.Location = new Point(86, 35);
            this.LB_STEI_MJ_SAG_00_TXT.Name = "LB_STEI_MJ_SAG_00_TXT";
            this.LB_STEI_MJ_SAG_00_TXT.Size = new Size(17, 12);
            this.LB_STEI_MJ_SAG_00_TXT.TabIndex = 23;
            this.LB_STEI_MJ_SAG_00_TXT.Text = "--";
            this.LB_STEI_MJ_SAG_00_TXT.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_STEI_MJ_SAG_01_TXT.AutoSize = true;
            this.LB_STEI_MJ_SAG_01_TXT.Location = new Point(53, 35);
            this.LB_STEI_MJ_SAG_01_TXT.Name = "LB_STEI_MJ_SAG_01_TXT";
            this.LB_STEI_MJ_SAG_01_TXT.Size = new Size(17, 12);
            this.LB_STEI_MJ_SAG_01_TXT.TabIndex = 22;
            this.LB_STEI_MJ_SAG_01_TXT.Text = "--";
            this.LB_STEI_MJ_SAG_01_TXT.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_STEI_MJ_SAG_00.FlatStyle = FlatStyle.Flat;
            this.LB_STEI_MJ_SAG_00.ImageIndex = 0;
            this.LB_STEI_MJ_SAG_00.ImageList = this.IL_STEI_STATE;
            this.LB_STEI_MJ_SAG_00.Location = new Point(83, 15);
            this.LB_STEI_MJ_SAG_00.Name = "LB_STEI_MJ_SAG_00";
            this.LB_STEI_MJ_SAG_00.RightToLeft = RightToLeft.Yes;
            this.LB_STEI_MJ_SAG_00.Size = new Size(20, 20);
            this.LB_STEI_MJ_SAG_00.TabIndex = 21;
            this.LB_STEI_MJ_SAG_00.Text = " ";
            this.IL_STEI_STATE.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("IL_STEI_STATE.ImageStream");
            this.IL_STEI_STATE.TransparentColor = Color.Transparent;
            this.IL_STEI_STATE.Images.SetKeyName(0, "瞬停ステータスオフ状態.png");
            this.IL_STEI_STATE.Images.SetKeyName(1, "瞬停ステータスオン状態.png");
            this.LB_STEI_MJ_SAG_02_TXT.AutoSize = true;
            this.LB_STEI_MJ_SAG_02_TXT.Location = new Point(19, 35);
            this.LB_STEI_MJ_SAG_02_TXT.Name = "LB_STEI_MJ_SAG_02_TXT";
            this.LB_STEI_MJ_SAG_02_TXT.Size = new Size(17, 12);
            this.LB_STEI_MJ_SAG_02_TXT.TabIndex = 19;
            this.LB_STEI_MJ_SAG_02_TXT.Text = "--";
            this.LB_STEI_MJ_SAG_02_TXT.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_STEI_MJ_SAG_01.FlatStyle = FlatStyle.Flat;
            this.LB_STEI_MJ_SAG_01.ImageIndex = 0;
            this.LB_STEI_MJ_SAG_01.ImageList = this.IL_STEI_STATE;
            this.LB_STEI_MJ_SAG_01.Location = new Point(50, 15);
            this.LB_STEI_MJ_SAG_01.Name = "LB_STEI_MJ_SAG_01";
            this.LB_STEI_MJ_SAG_01.RightToLeft = RightToLeft.Yes;
            this.LB_STEI_MJ_SAG_01.Size = new Size(20, 20);
            this.LB_STEI_MJ_SAG_01.TabIndex = 20;
            this.LB_STEI_MJ_SAG_01.Text = " ";
            this.LB_STEI_MJ_SAG_02.FlatStyle = FlatStyle.Flat;
            this.LB_STEI_MJ_SAG_02.ImageIndex = 0;
            this.LB_STEI_MJ_SAG_02.ImageList = this.IL_STEI_STATE;
            this.LB_STEI_MJ_SAG_02.Location = new Point(16, 15);
            this.LB_STEI_MJ_SAG_02.Name = "LB_STEI_MJ_SAG_02";
            this.LB_STEI_MJ_SAG_02.RightToLeft = RightToLeft.Yes;
            this.LB_STEI_MJ_SAG_02.Size = new Size(20, 20);
            this.LB_STEI_MJ_SAG_02.TabIndex = 19;
            this.LB_STEI_MJ_SAG_02.Text = " ";
            this.groupBox2.Controls.Add(this.LB_STEI_MN_SAG_00_TXT);
            this.groupBox2.Controls.Add(this.LB_STEI_MN_SAG_01_TXT);
            this.groupBox2.Controls.Add(this.LB_STEI_MN_SAG_00);
            this.groupBox2.Controls.Add(this.LB_STEI_MN_SAG_02_TXT);
            this.groupBox2.Controls.Add(this.LB_STEI_MN_SAG_01);
            this.groupBox2.Controls.Add(this.LB_STEI_MN_SAG_02);
            this.groupBox2.Location = new Point(12, 163);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(121, 53);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "マイナーSAG";
            this.LB_STEI_MN_SAG_00_TXT.AutoSize = true;
            this.LB_STEI_MN_SAG_00_TXT.Location = new Point(85, 35);
            this.LB_STEI_MN_SAG_00_TXT.Name = "LB_STEI_MN_SAG_00_TXT";
            this.LB_STEI_MN_SAG_00_TXT.Size = new Size(17, 12);
            this.LB_STEI_MN_SAG_00_TXT.TabIndex = 23;
            this.LB_STEI_MN_SAG_00_TXT.Text = "--";
            this.LB_STEI_MN_SAG_00_TXT.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_STEI_MN_SAG_01_TXT.AutoSize = true;
            this.LB_STEI_MN_SAG_01_TXT.Location = new Point(52, 35);
            this.LB_STEI_MN_SAG_01_TXT.Name = "LB_STEI_MN_SAG_01_TXT";
            this.LB_STEI_MN_SAG_01_TXT.Size = new Size(17, 12);
            this.LB_STEI_MN_SAG_01_TXT.TabIndex = 22;
            this.LB_STEI_MN_SAG_01_TXT.Text = "--";
            this.LB_STEI_MN_SAG_01_TXT.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_STEI_MN_SAG_00.FlatStyle = FlatStyle.Flat;
            this.LB_STEI_MN_SAG_00.ImageIndex = 0;
            this.LB_STEI_MN_SAG_00.ImageList = this.IL_STEI_STATE;
            this.LB_STEI_MN_SAG_00.Location = new Point(83, 15);
            this.LB_STEI_MN_SAG_00.Name = "LB_STEI_MN_SAG_00";
            this.LB_STEI_MN_SAG_00.RightToLeft = RightToLeft.Yes;
            this.LB_STEI_MN_SAG_00.Size = new Size(20, 20);
            this.LB_STEI_MN_SAG_00.TabIndex = 21;
            this.LB_STEI_MN_SAG_00.Text = " ";
            this.LB_STEI_MN_SAG_02_TXT.AutoSize = true;
            this.LB_STEI_MN_SAG_02_TXT.Location = new Point(18, 35);
            this.LB_STEI_MN_SAG_02_TXT.Name = "LB_STEI_MN_SAG_02_TXT";
            this.LB_STEI_MN_SAG_02_TXT.Size = new Size(17, 12);
            this.LB_STEI_MN_SAG_02_TXT.TabIndex = 19;
            this.LB_STEI_MN_SAG_02_TXT.Text = "--";
            this.LB_STEI_MN_SAG_02_TXT.TextAlign = ContentAlignment.MiddleCenter;
            this.LB_STEI_MN_SAG_01.FlatStyle = FlatStyle.Flat;
            this.LB_STEI_MN_SAG_01.ImageIndex = 0;
            this.LB_STEI_MN_SAG_01.ImageList = this.IL_STEI_STATE;
            this.LB_STEI_MN_SAG_01.Location = new Point(50, 15);
            this.LB_STEI_MN_SAG_01.Name = "LB_STEI_MN_SAG_01";
            this.LB_STEI_MN_SAG_01.RightToLeft = RightToLeft.Yes;
            this.LB_STEI_MN_SAG_01.Size = new Size(20, 20);
            this.LB_STEI_MN_SAG_01.TabIndex = 20;
            this.LB_STEI_MN_SAG_01.Text = " ";
            this.LB_STEI_MN_SAG_02.FlatStyle = FlatStyle.Flat;
            this.LB_STEI_MN_SAG_02.ImageIndex = 0;
            this.LB_STEI_MN_SAG_02.ImageList = this.IL_STEI_STATE;
            this.LB_STEI_MN_SAG_02.Location = new Point(16, 15);
            this.LB_STEI_MN_SAG_02.Name = "LB_STEI_MN_SAG_02";
            this.LB_STEI_MN_SAG_02.RightToLeft = RightToLeft.Yes;
            this.LB_STEI_MN_SAG_02.Size = new Size(20, 20);
            this.LB_STEI_MN_SAG_02.TabIndex = 19;
            this.LB_STEI_MN_SAG_02.Text = " ";
            this.LV_WL.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader1,
				this.columnHeader4,
				this.columnHeader5,
				this.columnHeader6
			});
            this.LV_WL.GridLines = true;
            this.LV_WL.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.LV_WL.ImeMode = ImeMode.NoControl;
            this.LV_WL.Items.AddRange(new ListViewItem[]
			{
				listViewItem,
				listViewItem2,
				listViewItem3,
				listViewItem4,
				listViewItem5
			});
            this.LV_WL.Location = new Point(11, 245);
            this.LV_WL.MultiSelect = false;
            this.LV_WL.Name = "LV_WL";
            this.LV_WL.Scrollable = false;
            this.LV_WL.Size = new Size(259, 106);
            this.LV_WL.TabIndex = 12;
            this.LV_WL.UseCompatibleStateImageBehavior = false;
            this.LV_WL.View = View.Details;
            this.LV_WL.ColumnWidthChanging += this.LV_WL_ColumnWidthChanging;
            this.columnHeader1.Text = "瞬停レベル";
            this.columnHeader1.Width = 80;
            this.columnHeader4.Text = "相線タイプA";
            this.columnHeader4.TextAlign = HorizontalAlignment.Center;
            this.columnHeader5.Text = "相線タイプB";
            this.columnHeader5.TextAlign = HorizontalAlignment.Center;
            this.columnHeader6.Text = "相線タイプC";
            this.columnHeader6.TextAlign = HorizontalAlignment.Center;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(10, 145);
            this.label8.Name = "label8";
            this.label8.Size = new Size(74, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "瞬停ステータス";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(10, 230);
            this.label9.Name = "label9";
            this.label9.Size = new Size(77, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "瞬停検知回数";
            this.LB_SagHistNum.AutoSize = true;
            this.LB_SagHistNum.Location = new Point(100, 115);
            this.LB_SagHistNum.Name = "LB_SagHistNum";
            this.LB_SagHistNum.Size = new Size(35, 12);
            this.LB_SagHistNum.TabIndex = 7;
            this.LB_SagHistNum.Text = "-----";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 115);
            this.label3.Name = "label3";
            this.label3.Size = new Size(81, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "表示瞬停データ";
            this.LB_SagReadNum.AutoSize = true;
            this.LB_SagReadNum.Location = new Point(9, 393);
            this.LB_SagReadNum.Name = "LB_SagReadNum";
            this.LB_SagReadNum.Size = new Size(17, 12);
            this.LB_SagReadNum.TabIndex = 16;
            this.LB_SagReadNum.Text = "□";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(280, 35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(69, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "データ保存先";
            this.TB_CsvSavePathDisp.Location = new Point(280, 50);
            this.TB_CsvSavePathDisp.Name = "TB_CsvSavePathDisp";
            this.TB_CsvSavePathDisp.ReadOnly = true;
            this.TB_CsvSavePathDisp.Size = new Size(752, 19);
            this.TB_CsvSavePathDisp.TabIndex = 14;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1042, 416);
            base.Controls.Add(this.TB_CsvSavePathDisp);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.LB_SagReadNum);
            base.Controls.Add(this.LB_SagHistNum);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.LV_WL);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.LB_soudentype);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.BT_EwSagReadStop);
            base.Controls.Add(this.BT_EwSagSave);
            base.Controls.Add(this.BT_EwSagReadStart);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.sagchart);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form_SagData";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SAGデータ読み出し";
            base.FormClosed += this.Form_SagData_FormClosed;
            base.Load += this.Form_SagData_Load;
            base.Shown += this.Form_SagData_Shown;
            ((ISupportInitialize)this.sagchart).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Stops and joins the worker and releases the data when the window closes.
        /// </summary>
        private void Form_SagData_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.SetSagThreadStop();
            base.Close();
        }

        private void Form_SagData_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the header labels from Form1 and the owner's FSag settings form.
        /// </summary>
        private void Form_SagData_Load(object sender, EventArgs e)
        {
            Form1 form = (Form1)base.Owner;
            Form_SSSag fSag = form.Form_StateSettingIns.FSag;
            string[] souden = new string[] { "-----", "単相3線", "単相2線", "三相3線", "三相4線" };
            // SoudenType indexes this five-entry array, so any value outside 0–4 throws here.
            this.LB_soudentype.Text = souden[form.SoudenType];
            this.LB_SagHistNum.Text = fSag.CB_SagHistNum.Text;
            this.TB_CsvSavePathDisp.Text = fSag.TB_FilePath.Text;
            // Pressing Esc clicks button1.
            this.CancelButton = this.button1;
            //ランプの相の名前 (ThFunc_GetSagDataが読み出す相: A相は常に、B相は単相2線・三相3線以外、C相は三相3線・三相4線)
            this.LB_STEI_MN_SAG_00_TXT.Text = this.LB_STEI_MJ_SAG_00_TXT.Text = "A相";
            if (form.SoudenType != 2 && form.SoudenType != 3)
            {
                this.LB_STEI_MN_SAG_01_TXT.Text = this.LB_STEI_MJ_SAG_01_TXT.Text = "B相";
            }
            if (form.SoudenType == 3 || form.SoudenType == 4)
            {
                this.LB_STEI_MN_SAG_02_TXT.Text = this.LB_STEI_MJ_SAG_02_TXT.Text = "C相";
            }
        }

        private void BT_EwSagReadStart_Click(object sender, EventArgs e)
        {
            Form1 form = (Form1)base.Owner;
            // The previous read's data is released before a new ParamStei replaces it on the
            // owner.
            this.FuncDestructor();
            form.read_prame_stei = new ParamStei();
            form.read_prame_stei.SetParamInit();
            //瞬停取得履歴数 (最新のみ:1 ～ 最新+1-4回前:5)
            form.read_prame_stei.histnum = form.Form_StateSettingIns.FSag.CB_SagHistNum.SelectedIndex + 1;
            this.BT_EwSagReadStart.Enabled = false;
            this.BT_EwSagSave.Enabled = false;
            //瞬停ステータスのランプを消す
            this.LB_STEI_MN_SAG_00.ImageIndex = 0;
            this.LB_STEI_MN_SAG_01.ImageIndex = 0;
            this.LB_STEI_MN_SAG_02.ImageIndex = 0;
            this.LB_STEI_MJ_SAG_00.ImageIndex = 0;
            this.LB_STEI_MJ_SAG_01.ImageIndex = 0;
            this.LB_STEI_MJ_SAG_02.ImageIndex = 0;
            // The run flag is raised before Start, so it is already set when the worker first
            // checks it. As a background thread, the worker does not keep the process alive.
            form.SetThreadFlg(form.th_sagdata_flg, 1);
            form.th_sagdata = new Thread(this.ThFunc_SagData);
            form.th_sagdata.IsBackground = true;
            form.th_sagdata.Start();
        }

        /// <summary>
        /// 読み出した履歴・相ごとに瞬停データの折れ線を描く (瞬停設定の表示方法により％またはＶ)
        /// </summary>
        public void FuncMakeChart_Main(ParmeChart p)
        {
            Form1 form = (Form1)base.Owner;
            // In V mode each stored value is treated as a percentage of SagTeikaku; otherwise it
            // is plotted as stored.
            bool volt = form.Form_StateSettingIns.FSag.RB_DISPTYPE_V.Checked;
            // Clearing first means a new read replaces the old lines instead of adding to them.
            this.sagchart.Series.Clear();
            for (int i = 0; i < p.histnum; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    SteiBox steiBox = (SteiBox)((ArrayList)((ArrayList)p.cd[i])[j])[0];
                    if (steiBox.flg != 0)
                    {
                        Series series = new Series(this.FuncSagName(i, j));
                        series.ChartType = SeriesChartType.Line;
                        for (int k = 0; k < 101; k++)
                        {
                            double v = steiBox.bp[k].p;
                            // The x value is the point index 0–100. For example, v = 80 with
                            // SagTeikaku 200 plots 80 × 200 / 100 = 160.
                            series.Points.AddXY(k, volt ? v * form.SagTeikaku / 100.0 : v);
                        }
                        this.sagchart.Series.Add(series);
                    }
                }
            }
        }

        /// <summary>
        /// 履歴と相の名前 (例: 1回前 B相)
        /// </summary>
        private string FuncSagName(int hist, int phase)
        {
            string[] histname = new string[] { "最新", "1回前", "2回前", "3回前", "4回前" };
            // hist must be 0–4 and phase 0–2; for example, (0, 2) gives "最新 C相". Series names must
            // be unique in the chart, and each pair gives a distinct name.
            return histname[hist] + " " + "ABC"[phase] + "相";
        }

        /// <summary>
        /// 読み出した瞬停データと瞬停レベル検出回数を瞬停設定の保存先へCSVで保存する
        /// </summary>
        public void FuncSAGToCSV()
        {
            // Reads the shared ParamStei directly, so it needs a completed read. Save is enabled
            // only by mode 20 and disabled again when a new read starts or stops.
            Form1 form = (Form1)base.Owner;
            ParamStei ps = form.read_prame_stei;
            string dir = form.Form_StateSettingIns.FSag.TB_FilePath.Text;
            StringBuilder sb = new StringBuilder();
            // The first row records the transmission type and the rated voltage; the data rows
            // hold the raw values, not volts.
            sb.AppendLine("送電タイプ," + this.LB_soudentype.Text + ",瞬停検知定格電圧," + form.SagTeikaku);
            sb.Append("瞬停データ");
            // The second row is a header of point indices 0 to 100, which lines up with the 101
            // values on each data row.
            for (int k = 0; k < 101; k++)
            {
                sb.Append("," + k);
            }
            sb.AppendLine();
            for (int i = 0; i < ps.histnum; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    SteiBox steiBox = (SteiBox)((ArrayList)((ArrayList)ps.d[i])[j])[0];
                    // Only phases with flg set get a data row, so 単相2線 with histnum 1 writes only
                    // two rows here.
                    if (steiBox.flg != 0)
                    {
                        sb.Append(this.FuncSagName(i, j));
                        for (int k = 0; k < 101; k++)
                        {
                            sb.Append("," + steiBox.bp[k].p);
                        }
                        sb.AppendLine();
                    }
                }
            }
            sb.AppendLine("瞬停レベル,相線タイプA,相線タイプB,相線タイプC");
            // All three phases are written for each level, including phases that were not read.
            // Unlike the list view, the values are written untruncated.
            for (int i = 0; i < 5; i++)
            {
                sb.Append(this.LV_WL.Items[i].Text);
                for (int j = 0; j < 3; j++)
                {
                    sb.Append("," + ((SteiBox)((ArrayList)ps.wl[i])[j]).bp[0].p);
                }
                sb.AppendLine();
            }
            //保存先にフォルダがない場合は作成する
            if (dir != "")
            {
                // An empty path skips folder creation; Path.Combine then gives a bare file name,
                // which GetFullPath resolves against the current directory.
                Directory.CreateDirectory(dir);
            }
            // The name carries the time to the second, and WriteAllText overwrites, so two saves
            // in the same second share one file.
            string path = Path.GetFullPath(Path.Combine(dir, "SAG_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv"));
            // Any IO exception here is not caught inside this method.
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
            this.TB_CsvSavePathDisp.Text = path;
        }

        public void button1_Click(object sender, EventArgs e)
        {
        }

        private void BT_EwSagSave_Click(object sender, EventArgs e)
        {
            this.FuncSAGToCSV();
        }

        private void BT_EwSagReadStop_Click(object sender, EventArgs e)
        {
            this.SetSagThreadStop();
        }

        private void LV_WL_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Each resize is cancelled and the current width kept, so the columns stay fixed.
            e.NewWidth = ((ListView)sender).Columns[e.ColumnIndex].Width;
            e.Cancel = true;
        }
    }
}
