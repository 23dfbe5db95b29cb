/*
 * Lets the user pick one setting change from a fixed two-level tree and send it as a single
 * command through the owning main form. Selecting a leaf fills the read-only text box and, when no
 * change is running, enables the change button. Clicking that button looks up a command by the
 * leaf's parent and child indices, starts a one-shot transfer and locks the buttons. The cancel
 * button starts disabled and is handed to that transfer; when it turns disabled again, the lock is
 * released.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;

namespace ElectricWatch
{
	/// <summary>
	/// Hosted two levels below a Form_StateSetting whose Owner must be Form1; the click handlers
	/// cast along that chain and throw if it differs.
	/// </summary>
	public class Form_SSSChange : Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode(), System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			// The finally still disposes the base form if releasing the components throws.
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
		}

		//Required by the Windows Form Designer
		public int l_SettingChangeflg = 0;
		/// <summary>
		/// Leaf order matters: BT_SC_Click indexes cmdlist_sc by parent and child index, not by
		/// node name, so inserting or reordering nodes changes which command is sent.
		/// </summary>
		private System.Windows.Forms.TreeView TV_ParamChange;

		private System.Windows.Forms.ImageList IL_TBP;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button BT_SC;
		private System.Windows.Forms.ImageList IL_SC;

		private System.Windows.Forms.Button ch;
		private System.Windows.Forms.TextBox TB_ParamChange;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components;

		public Form_SSSChange()
		{
			InitializeComponent();
            // 0 means no change is in progress; BT_SC_Click sets it to 1 and ch_EnabledChanged
            // resets it to 0.
            l_SettingChangeflg = 0;
			//Add any initialization after the InitializeComponent() call
		}

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("110V");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("220V");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("440V");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("1100V");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("3300V");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("6600V");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("11000V");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("電圧レンジ", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("5A");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("6A");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("7.5A");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("8A");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("10A");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("12A");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("15A");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("20A");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("25A");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("30A");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("40A");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("50A");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("60A");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("75A");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("80A");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("100A");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("120A");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("150A");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("200A");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("250A");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("300A");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("400A");
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("500A");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("600A");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("750A");
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("800A");
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("900A");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("1000A");
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("1200A");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("1500A");
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("1600A");
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("1800A");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("2000A");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("2500A");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("3000A");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("4000A");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("5000A");
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("6000A");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("7500A");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("8000A");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("9000A");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("10000A");
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("12000A");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("15000A");
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("20000A");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("30000A");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("電流レンジ", new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25,
            treeNode26,
            treeNode27,
            treeNode28,
            treeNode29,
            treeNode30,
            treeNode31,
            treeNode32,
            treeNode33,
            treeNode34,
            treeNode35,
            treeNode36,
            treeNode37,
            treeNode38,
            treeNode39,
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode44,
            treeNode45,
            treeNode46,
            treeNode47,
            treeNode48,
            treeNode49,
            treeNode50,
            treeNode51,
            treeNode52,
            treeNode53,
            treeNode54});
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("相線設定を三相3線2CTに変更");
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("相線設定を単相3線に変更");
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("相線設定を単相2線に変更");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("相線設定を三相4線3VT3CTに変更");
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("相線設定を三相3線3CTに変更");
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("相線設定を三相4線2VT3CTに変更");
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("電圧定格を110V(150V)に設定");
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("電圧定格を220V(300V)に設定");
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode("測定周波数設定を50Hzに変更");
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("測定周波数設定を60Hzに変更");
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode("電流センサを5A ACTF-5Aに変更");
            System.Windows.Forms.TreeNode treeNode67 = new System.Windows.Forms.TreeNode("電流センサを50A ACTF-50Aに変更");
            System.Windows.Forms.TreeNode treeNode68 = new System.Windows.Forms.TreeNode("電流センサを100A ACTF-100Aに変更");
            System.Windows.Forms.TreeNode treeNode69 = new System.Windows.Forms.TreeNode("電流センサを200A ACTF-200Aに変更");
            System.Windows.Forms.TreeNode treeNode70 = new System.Windows.Forms.TreeNode("電流センサを400A ACTF-400Aに変更");
            System.Windows.Forms.TreeNode treeNode71 = new System.Windows.Forms.TreeNode("電流センサを600A ACTF-600Aに変更");
            System.Windows.Forms.TreeNode treeNode72 = new System.Windows.Forms.TreeNode("需要電流時限を0秒に変更");
            System.Windows.Forms.TreeNode treeNode73 = new System.Windows.Forms.TreeNode("需要電流時限を5秒に変更");
            System.Windows.Forms.TreeNode treeNode74 = new System.Windows.Forms.TreeNode("需要電流時限を10秒に変更");
            System.Windows.Forms.TreeNode treeNode75 = new System.Windows.Forms.TreeNode("需要電流時限を20秒に変更");
            System.Windows.Forms.TreeNode treeNode76 = new System.Windows.Forms.TreeNode("需要電流時限を30秒に変更");
            System.Windows.Forms.TreeNode treeNode77 = new System.Windows.Forms.TreeNode("需要電流時限を40秒に変更");
            System.Windows.Forms.TreeNode treeNode78 = new System.Windows.Forms.TreeNode("需要電流時限を50秒に変更");
            System.Windows.Forms.TreeNode treeNode79 = new System.Windows.Forms.TreeNode("需要電流時限を1分に変更");
            System.Windows.Forms.TreeNode treeNode80 = new System.Windows.Forms.TreeNode("需要電流時限を2分に変更");
            System.Windows.Forms.TreeNode treeNode81 = new System.Windows.Forms.TreeNode("需要電流時限を3分に変更");
            System.Windows.Forms.TreeNode treeNode82 = new System.Windows.Forms.TreeNode("需要電流時限を4分に変更");
            System.Windows.Forms.TreeNode treeNode83 = new System.Windows.Forms.TreeNode("需要電流時限を5分に変更");
            System.Windows.Forms.TreeNode treeNode84 = new System.Windows.Forms.TreeNode("需要電流時限を6分に変更");
            System.Windows.Forms.TreeNode treeNode85 = new System.Windows.Forms.TreeNode("需要電流時限を7分に変更");
            System.Windows.Forms.TreeNode treeNode86 = new System.Windows.Forms.TreeNode("需要電流時限を8分に変更");
            System.Windows.Forms.TreeNode treeNode87 = new System.Windows.Forms.TreeNode("需要電流時限を9分に変更");
            System.Windows.Forms.TreeNode treeNode88 = new System.Windows.Forms.TreeNode("需要電流時限を10分に変更");
            System.Windows.Forms.TreeNode treeNode89 = new System.Windows.Forms.TreeNode("需要電流時限を15分に変更");
            System.Windows.Forms.TreeNode treeNode90 = new System.Windows.Forms.TreeNode("需要電流時限を20分に変更");
            System.Windows.Forms.TreeNode treeNode91 = new System.Windows.Forms.TreeNode("需要電流時限を25分に変更");
            System.Windows.Forms.TreeNode treeNode92 = new System.Windows.Forms.TreeNode("需要電流時限を30分に変更");
            System.Windows.Forms.TreeNode treeNode93 = new System.Windows.Forms.TreeNode("需要電力時限を0秒に変更");
            System.Windows.Forms.TreeNode treeNode94 = new System.Windows.Forms.TreeNode("需要電力時限を5秒に変更");
            System.Windows.Forms.TreeNode treeNode95 = new System.Windows.Forms.TreeNode("需要電力時限を10秒に変更");
            System.Windows.Forms.TreeNode treeNode96 = new System.Windows.Forms.TreeNode("需要電力時限を20秒に変更");
            System.Windows.Forms.TreeNode treeNode97 = new System.Windows.Forms.TreeNode("需要電力時限を30秒に変更");
            System.Windows.Forms.TreeNode treeNode98 = new System.Windows.Forms.TreeNode("需要電力時限を40秒に変更");
            System.Windows.Forms.TreeNode treeNode99 = new System.Windows.Forms.TreeNode("需要電力時限を50秒に変更");
            System.Windows.Forms.TreeNode treeNode100 = new System.Windows.Forms.TreeNode("需要電力時限を1分に変更");
            System.Windows.Forms.TreeNode treeNode101 = new System.Windows.Forms.TreeNode("需要電力時限を2分に変更");
            System.Windows.Forms.TreeNode treeNode102 = new System.Windows.Forms.TreeNode("需要電力時限を3分に変更");
            System.Windows.Forms.TreeNode treeNode103 = new System.Windows.Forms.TreeNode("需要電力時限を4分に変更");
            System.Windows.Forms.TreeNode treeNode104 = new System.Windows.Forms.TreeNode("需要電力時限を5分に変更");
            System.Windows.Forms.TreeNode treeNode105 = new System.Windows.Forms.TreeNode("需要電力時限を6分に変更");
            System.Windows.Forms.TreeNode treeNode106 = new System.Windows.Forms.TreeNode("需要電力時限を7分に変更");
            System.Windows.Forms.TreeNode treeNode107 = new System.Windows.Forms.TreeNode("需要電力時限を8分に変更");
            System.Windows.Forms.TreeNode treeNode108 = new System.Windows.Forms.TreeNode("需要電力時限を9分に変更");
            System.Windows.Forms.TreeNode treeNode109 = new System.Windows.Forms.TreeNode("需要電力時限を10分に変更");
            System.Windows.Forms.TreeNode treeNode110 = new System.Windows.Forms.TreeNode("需要電力時限を15分に変更");
            System.Windows.Forms.TreeNode treeNode111 = new System.Windows.Forms.TreeNode("需要電力時限を20分に変更");
            System.Windows.Forms.TreeNode treeNode112 = new System.Windows.Forms.TreeNode("需要電力時限を25分に変更");
            System.Windows.Forms.TreeNode treeNode113 = new System.Windows.Forms.TreeNode("需要電力時限を30分に変更");
            System.Windows.Forms.TreeNode treeNode114 = new System.Windows.Forms.TreeNode("パルス出力要素を電力量（受電）に設定する");
            System.Windows.Forms.TreeNode treeNode115 = new System.Windows.Forms.TreeNode("パルス出力要素を電力量（送電）に設定する");
            System.Windows.Forms.TreeNode treeNode116 = new System.Windows.Forms.TreeNode("パルス出力要素を無効電力量（受電LAG）に設定する");
            System.Windows.Forms.TreeNode treeNode117 = new System.Windows.Forms.TreeNode("パルス出力要素を無効電力量（受電LEAG）に設定する");
            System.Windows.Forms.TreeNode treeNode118 = new System.Windows.Forms.TreeNode("パルス出力要素を無効電力量（送電LAG）に設定する");
            System.Windows.Forms.TreeNode treeNode119 = new System.Windows.Forms.TreeNode("パルス出力要素を無効電力量（送電LEAG）に設定する");
            System.Windows.Forms.TreeNode treeNode120 = new System.Windows.Forms.TreeNode("出力パルス単位を0.0001kWh/pulseに設定する");
            System.Windows.Forms.TreeNode treeNode121 = new System.Windows.Forms.TreeNode("出力パルス単位を0.001kWh/pulseに設定する");
            System.Windows.Forms.TreeNode treeNode122 = new System.Windows.Forms.TreeNode("出力パルス単位を0.01kWh/pulseに設定する");
            System.Windows.Forms.TreeNode treeNode123 = new System.Windows.Forms.TreeNode("出力パルス単位を0.1kWh/pulseに設定する");
            System.Windows.Forms.TreeNode treeNode124 = new System.Windows.Forms.TreeNode("出力パルス単位を1kWh/pulseに設定する");
            System.Windows.Forms.TreeNode treeNode125 = new System.Windows.Forms.TreeNode("出力パルス単位を10kWh/pulseに設定する");
            System.Windows.Forms.TreeNode treeNode126 = new System.Windows.Forms.TreeNode("出力パルス単位を100kWh/pulseに設定する");
            System.Windows.Forms.TreeNode treeNode127 = new System.Windows.Forms.TreeNode("出力パルス単位を1000kWh/pulseに設定する");
            System.Windows.Forms.TreeNode treeNode128 = new System.Windows.Forms.TreeNode("出力パルス単位を10000kWh/pulseに設定する");
            System.Windows.Forms.TreeNode treeNode129 = new System.Windows.Forms.TreeNode("出力パルス単位を100000kWh/pulseに設定する");
            System.Windows.Forms.TreeNode treeNode130 = new System.Windows.Forms.TreeNode("その他の設定変更", new System.Windows.Forms.TreeNode[] {
            treeNode56,
            treeNode57,
            treeNode58,
            treeNode59,
            treeNode60,
            treeNode61,
            treeNode62,
            treeNode63,
            treeNode64,
            treeNode65,
            treeNode66,
            treeNode67,
            treeNode68,
            treeNode69,
            treeNode70,
            treeNode71,
            treeNode72,
            treeNode73,
            treeNode74,
            treeNode75,
            treeNode76,
            treeNode77,
            treeNode78,
            treeNode79,
            treeNode80,
            treeNode81,
            treeNode82,
            treeNode83,
            treeNode84,
            treeNode85,
            treeNode86,
            treeNode87,
            treeNode88,
            treeNode89,
            treeNode90,
            treeNode91,
            treeNode92,
            treeNode93,
            treeNode94,
            treeNode95,
            treeNode96,
            treeNode97,
            treeNode98,
            treeNode99,
            treeNode100,
            treeNode101,
            treeNode102,
            treeNode103,
            treeNode104,
            treeNode105,
            treeNode106,
            treeNode107,
            treeNode108,
            treeNode109,
            treeNode110,
            treeNode111,
            treeNode112,
            treeNode113,
            treeNode114,
            treeNode115,
            treeNode116,
            treeNode117,
            treeNode118,
            treeNode119,
            treeNode120,
            treeNode121,
            treeNode122,
            treeNode123,
            treeNode124,
            treeNode125,
            treeNode126,
            treeNode127,
            treeNode128,
            treeNode129});
            System.Windows.Forms.TreeNode treeNode131 = new System.Windows.Forms.TreeNode("瞬停検知定格電圧を100Vに設定");
            System.Windows.Forms.TreeNode treeNode132 = new System.Windows.Forms.TreeNode("瞬停検知定格電圧を105Vに設定");
            System.Windows.Forms.TreeNode treeNode133 = new System.Windows.Forms.TreeNode("瞬停検知定格電圧を110Vに設定");
            System.Windows.Forms.TreeNode treeNode134 = new System.Windows.Forms.TreeNode("瞬停検知定格電圧を115Vに設定");
            System.Windows.Forms.TreeNode treeNode135 = new System.Windows.Forms.TreeNode("瞬停検知定格電圧を120Vに設定");
            System.Windows.Forms.TreeNode treeNode136 = new System.Windows.Forms.TreeNode("瞬停検知定格電圧を200Vに設定");
            System.Windows.Forms.TreeNode treeNode137 = new System.Windows.Forms.TreeNode("瞬停検知定格電圧を210Vに設定");
            System.Windows.Forms.TreeNode treeNode138 = new System.Windows.Forms.TreeNode("瞬停検知定格電圧を220Vに設定");
            System.Windows.Forms.TreeNode treeNode139 = new System.Windows.Forms.TreeNode("瞬停検知定格電圧を230Vに設定");
            System.Windows.Forms.TreeNode treeNode140 = new System.Windows.Forms.TreeNode("瞬停検知定格電圧を240Vに設定");
            System.Windows.Forms.TreeNode treeNode141 = new System.Windows.Forms.TreeNode("瞬停検知条件を標準仕様に設定");
            System.Windows.Forms.TreeNode treeNode142 = new System.Windows.Forms.TreeNode("瞬停検知条件をIEC6100-2-4 Class1仕様に設定");
            System.Windows.Forms.TreeNode treeNode143 = new System.Windows.Forms.TreeNode("瞬停検知条件をIEC6100-2-4 Class2仕様に設定");
            System.Windows.Forms.TreeNode treeNode144 = new System.Windows.Forms.TreeNode("瞬停検知条件をIEC6100-2-4 Class3仕様に設定");
            System.Windows.Forms.TreeNode treeNode145 = new System.Windows.Forms.TreeNode("瞬停検知条件をIEC-61000-4-11仕様に設定");
            System.Windows.Forms.TreeNode treeNode146 = new System.Windows.Forms.TreeNode("瞬停検知条件をSEMI F47仕様に設定");
            System.Windows.Forms.TreeNode treeNode147 = new System.Windows.Forms.TreeNode("瞬停検知条件をJIS B9960-1仕様に設定");
            System.Windows.Forms.TreeNode treeNode148 = new System.Windows.Forms.TreeNode("瞬停検知条件をMIL-STD-704E仕様に設定");
            System.Windows.Forms.TreeNode treeNode149 = new System.Windows.Forms.TreeNode("瞬停検知条件をMIL-STD-1399仕様に設定");
            System.Windows.Forms.TreeNode treeNode150 = new System.Windows.Forms.TreeNode("瞬停検出定格", new System.Windows.Forms.TreeNode[] {
            treeNode131,
            treeNode132,
            treeNode133,
            treeNode134,
            treeNode135,
            treeNode136,
            treeNode137,
            treeNode138,
            treeNode139,
            treeNode140,
            treeNode141,
            treeNode142,
            treeNode143,
            treeNode144,
            treeNode145,
            treeNode146,
            treeNode147,
            treeNode148,
            treeNode149});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SSSChange));
            this.TV_ParamChange = new System.Windows.Forms.TreeView();
            this.IL_SC = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.BT_SC = new System.Windows.Forms.Button();
            this.ch = new System.Windows.Forms.Button();
            this.TB_ParamChange = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TV_ParamChange
            // 
            this.TV_ParamChange.Location = new System.Drawing.Point(24, 33);
            this.TV_ParamChange.Name = "TV_ParamChange";
            treeNode1.ImageKey = "app.ico";
            treeNode1.Name = "n0_0";
            treeNode1.Text = "110V";
            treeNode2.Name = "n0_1";
            treeNode2.Text = "220V";
            treeNode3.Name = "n0_2";
            treeNode3.Text = "440V";
            treeNode4.Name = "n0_3";
            treeNode4.Text = "1100V";
            treeNode5.Name = "n0_4";
            treeNode5.Text = "3300V";
            treeNode6.Name = "n0_5";
            treeNode6.Text = "6600V";
            treeNode7.Name = "n0_6";
            treeNode7.Text = "11000V";
            treeNode8.ImageKey = "app.ico";
            treeNode8.Name = "n0";
            treeNode8.Text = "電圧レンジ";
            treeNode9.Name = "n1_0";
            treeNode9.Text = "5A";
            treeNode10.Name = "n1_1";
            treeNode10.Text = "6A";
            treeNode11.Name = "n1_2";
            treeNode11.Text = "7.5A";
            treeNode12.Name = "n1_3";
            treeNode12.Text = "8A";
            treeNode13.Name = "n1_4";
            treeNode13.Text = "10A";
            treeNode14.Name = "n1_5";
            treeNode14.Text = "12A";
            treeNode15.Name = "n1_6";
            treeNode15.Text = "15A";
            treeNode16.Name = "n1_7";
            treeNode16.Text = "20A";
            treeNode17.Name = "n1_8";
            treeNode17.Text = "25A";
            treeNode18.Name = "n1_9";
            treeNode18.Text = "30A";
            treeNode19.Name = "n1_10";
            treeNode19.Text = "40A";
            treeNode20.Name = "n1_11";
            treeNode20.Text = "50A";
            treeNode21.Name = "n1_12";
            treeNode21.Text = "60A";
            treeNode22.Name = "n1_13";
            treeNode22.Text = "75A";
            treeNode23.Name = "n1_14";
            treeNode23.Text = "80A";
            treeNode24.Name = "n1_15";
            treeNode24.Text = "100A";
            treeNode25.Name = "n1_16";
            treeNode25.Text = "120A";
            treeNode26.Name = "n1_17";
            treeNode26.Text = "150A";
            treeNode27.Name = "n1_18";
            treeNode27.Text = "200A";
            treeNode28.Name = "n1_19";
            treeNode28.Text = "250A";
            treeNode29.Name = "n1_20";
            treeNode29.Text = "300A";
            treeNode30.Name = "n1_21";
            treeNode30.Text = "400A";
            treeNode31.Name = "n1_22";
            treeNode31.Text = "500A";
            treeNode32.Name = "n1_23";
            treeNode32.Text = "600A";
            treeNode33.Name = "n1_24";
            treeNode33.Text = "750A";
            treeNode34.Name = "n1_25";
            treeNode34.Text = "800A";
            treeNode35.Name = "n1_26";
            treeNode35.Text = "900A";
            treeNode36.Name = "n1_27";
            treeNode36.Text = "1000A";
            treeNode37.Name = "n1_28";
            treeNode37.Text = "1200A";
            treeNode38.Name = "n1_29";
            treeNode38.Text = "1500A";
            treeNode39.Name = "n1_30";
            treeNode39.Text = "1600A";
            treeNode40.Name = "n1_31";
            treeNode40.Text = "1800A";
            treeNode41.Name = "n1_32";
            treeNode41.Text = "2000A";
            treeNode42.Name = "n1_33";
            treeNode42.Text = "2500A";
            treeNode43.Name = "n1_34";
            treeNode43.Text = "3000A";
            treeNode44.Name = "n1_35";
            treeNode44.Text = "4000A";
            treeNode45.Name = "n1_36";
            treeNode45.Text = "5000A";
            treeNode46.Name = "n1_37";
            treeNode46.Text = "6000A";
            treeNode47.Name = "n1_38";
            treeNode47.Text = "7500A";
            treeNode48.Name = "n1_39";
            treeNode48.Text = "8000A";
            treeNode49.Name = "n1_40";
            treeNode49.Text = "9000A";
            treeNode50.Name = "n1_41";
            treeNode50.Text = "10000A";
            treeNode51.Name = "n1_42";
            treeNode51.Text = "12000A";
            treeNode52.Name = "n1_43";
            treeNode52.Text = "15000A";
            treeNode53.Name = "n1_44";
            treeNode53.Text = "20000A";
            treeNode54.Name = "n1_45";
            treeNode54.Text = "30000A";
            treeNode55.Name = "n1";
            treeNode55.Text = "電流レンジ";
            treeNode56.Name = "0";
            treeNode56.Text = "相線設定を三相3線2CTに変更";
            treeNode57.Name = "1";
            treeNode57.Text = "相線設定を単相3線に変更";
            treeNode58.Name = "2";
            treeNode58.Text = "相線設定を単相2線に変更";
            treeNode59.Name = "3";
            treeNode59.Text = "相線設定を三相4線3VT3CTに変更";
            treeNode60.Name = "4";
            treeNode60.Text = "相線設定を三相3線3CTに変更";
            treeNode61.Name = "5";
            treeNode61.Text = "相線設定を三相4線2VT3CTに変更";
            treeNode62.Name = "6";
            treeNode62.Text = "電圧定格を110V(150V)に設定";
            treeNode63.Name = "7";
            treeNode63.Text = "電圧定格を220V(300V)に設定";
            treeNode64.Name = "8";
            treeNode64.Text = "測定周波数設定を50Hzに変更";
            treeNode65.Name = "9";
            treeNode65.Text = "測定周波数設定を60Hzに変更";
            treeNode66.Name = "10";
            treeNode66.Text = "電流センサを5A ACTF-5Aに変更";
            treeNode67.Name = "11";
            treeNode67.Text = "電流センサを50A ACTF-50Aに変更";
            treeNode68.Name = "12";
            treeNode68.Text = "電流センサを100A ACTF-100Aに変更";
            treeNode69.Name = "13";
            treeNode69.Text = "電流センサを200A ACTF-200Aに変更";
            treeNode70.Name = "14";
            treeNode70.Text = "電流センサを400A ACTF-400Aに変更";
            treeNode71.Name = "15";
            treeNode71.Text = "電流センサを600A ACTF-600Aに変更";
            treeNode72.Name = "16";
            treeNode72.Text = "需要電流時限を0秒に変更";
            treeNode73.Name = "17";
            treeNode73.Text = "需要電流時限を5秒に変更";
            treeNode74.Name = "18";
            treeNode74.Text = "需要電流時限を10秒に変更";
            treeNode75.Name = "19";
            treeNode75.Text = "需要電流時限を20秒に変更";
            treeNode76.Name = "20";
            treeNode76.Text = "需要電流時限を30秒に変更";
            treeNode77.Name = "21";
            treeNode77.Text = "需要電流時限を40秒に変更";
            treeNode78.Name = "22";
            treeNode78.Text = "需要電流時限を50秒に変更";
            treeNode79.Name = "23";
            treeNode79.Text = "需要電流時限を1分に変更";
            treeNode80.Name = "24";
            treeNode80.Text = "需要電流時限を2分に変更";
            treeNode81.Name = "25";
            treeNode81.Text = "需要電流時限を3分に変更";
            treeNode82.Name = "26";
            treeNode82.Text = "需要電流時限を4分に変更";
            treeNode83.Name = "27";
            treeNode83.Text = "需要電流時限を5分に変更";
            treeNode84.Name = "28";
            treeNode84.Text = "需要電流時限を6分に変更";
            treeNode85.Name = "29";
            treeNode85.Text = "需要電流時限を7分に変更";
            treeNode86.Name = "30";
            treeNode86.Text = "需要電流時限を8分に変更";
            treeNode87.Name = "31";
            treeNode87.Text = "需要電流時限を9分に変更";
            treeNode88.Name = "32";
            treeNode88.Text = "需要電流時限を10分に変更";
            treeNode89.Name = "33";
            treeNode89.Text = "需要電流時限を15分に変更";
            treeNode90.Name = "34";
            treeNode90.Text = "需要電流時限を20分に変更";
            treeNode91.Name = "35";
            treeNode91.Text = "需要電流時限を25分に変更";
            treeNode92.Name = "36";
            treeNode92.Text = "需要電流時限を30分に変更";
            treeNode93.Name = "37";
            treeNode93.Text = "需要電力時限を0秒に変更";
            treeNode94.Name = "38";
            treeNode94.Text = "需要電力時限を5秒に変更";
            treeNode95.Name = "39";
            treeNode95.Text = "需要電力時限を10秒に変更";
            treeNode96.Name = "40";
            treeNode96.Text = "需要電力時限を20秒に変更";
            treeNode97.Name = "41";
            treeNode97.Text = "需要電力時限を30秒に変更";
            treeNode98.Name = "42";
            treeNode98.Text = "需要電力時限を40秒に変更";
            treeNode99.Name = "43";
            treeNode99.Text = "需要電力時限を50秒に変更";
            treeNode100.Name = "44";
            treeNode100.Text = "需要電力時限を1分に変更";
            treeNode101.Name = "45";
            treeNode101.Text = "需要電力時限を2分に変更";
            treeNode102.Name = "46";
            treeNode102.Text = "需要電力時限を3分に変更";
            treeNode103.Name = "47";
            treeNode103.Text = "需要電力時限を4分に変更";
            treeNode104.Name = "48";
            treeNode104.Text = "需要電力時限を5分に変更";
            treeNode105.Name = "49";
            treeNode105.Text = "需要電力時限を6分に変更";
            treeNode106.Name = "50";
            treeNode106.Text = "需要電力時限を7分に変更";
            treeNode107.Name = "51";
            treeNode107.Text = "需要電力時限を8分に変更";
            treeNode108.Name = "52";
            treeNode108.Text = "需要電力時限を9分に変更";
            treeNode109.Name = "53";
            treeNode109.Text = "需要電力時限を10分に変更";
            treeNode110.Name = "54";
            treeNode110.Text = "需要電力時限を15分に変更";
            treeNode111.Name = "55";
            treeNode111.Text = "需要電力時限を20分に変更";
            treeNode112.Name = "56";
            treeNode112.Text = "需要電力時限を25分に変更";
            treeNode113.Name = "57";
            treeNode113.Text = "需要電力時限を30分に変更";
            treeNode114.Name = "58";
            treeNode114.Text = "パルス出力要素を電力量（受電）に設定する";
            treeNode115.Name = "59";
            treeNode115.Text = "パルス出力要素を電力量（送電）に設定する";
            treeNode116.Name = "60";
            treeNode116.Text = "パルス出力要素を無効電力量（受電LAG）に設定する";
            treeNode117.Name = "61";
            treeNode117.Text = "パルス出力要素を無効電力量（受電LEAG）に設定する";
            treeNode118.Name = "62";
            treeNode118.Text = "パルス出力要素を無効電力量（送電LAG）に設定する";
            treeNode119.Name = "63";
            treeNode119.Text = "パルス出力要素を無効電力量（送電LEAG）に設定する";
            treeNode120.Name = "64";
            treeNode120.Text = "出力パルス単位を0.0001kWh/pulseに設定する";
            treeNode121.Name = "65";
            treeNode121.Text = "出力パルス単位を0.001kWh/pulseに設定する";
            treeNode122.Name = "66";
            treeNode122.Text = "出力パルス単位を0.01kWh/pulseに設定する";
            treeNode123.Name = "67";
            treeNode123.Text = "出力パルス単位を0.1kWh/pulseに設定する";
            treeNode124.Name = "68";
            treeNode124.Text = "出力パルス単位を1kWh/pulseに設定する";
            treeNode125.Name = "69";
            treeNode125.Text = "出力パルス単位を10kWh/pulseに設定する";
            treeNode126.Name = "70";
            treeNode126.Text = "出力パルス単位を100kWh/pulseに設定する";
            treeNode127.Name = "71";
            treeNode127.Text = "出力パルス単位を1000kWh/pulseに設定する";
            treeNode128.Name = "72";
            treeNode128.Text = "出力パルス単位を10000kWh/pulseに設定する";
            treeNode129.Name = "73";
            treeNode129.Text = "出力パルス単位を100000kWh/pulseに設定する";
            treeNode130.Name = "n2";
            treeNode130.Text = "その他の設定変更";
            treeNode131.Name = "0";
            treeNode131.Text = "瞬停検知定格電圧を100Vに設定";
            treeNode132.Name = "1";
            treeNode132.Text = "瞬停検知定格電圧を105Vに設定";
            treeNode133.Name = "2";
            treeNode133.Text = "瞬停検知定格電圧を110Vに設定";
            treeNode134.Name = "3";
            treeNode134.Text = "瞬停検知定格電圧を115Vに設定";
            treeNode135.Name = "4";
            treeNode135.Text = "瞬停検知定格電圧を120Vに設定";
            treeNode136.Name = "5";
            treeNode136.Text = "瞬停検知定格電圧を200Vに設定";
            treeNode137.Name = "6";
            treeNode137.Text = "瞬停検知定格電圧を210Vに設定";
            treeNode138.Name = "7";
            treeNode138.Text = "瞬停検知定格電圧を220Vに設定";
            treeNode139.Name = "8";
            treeNode139.Text = "瞬停検知定格電圧を230Vに設定";
            treeNode140.Name = "9";
            treeNode140.Text = "瞬停検知定格電圧を240Vに設定";
            treeNode141.Name = "10";
            treeNode141.Text = "瞬停検知条件を標準仕様に設定";
            treeNode142.Name = "11";
            treeNode142.Text = "瞬停検知条件をIEC6100-2-4 Class1仕様に設定";
            treeNode143.Name = "12";
            treeNode143.Text = "瞬停検知条件をIEC6100-2-4 Class2仕様に設定";
            treeNode144.Name = "13";
            treeNode144.Text = "瞬停検知条件をIEC6100-2-4 Class3仕様に設定";
            treeNode145.Name = "14";
            treeNode145.Text = "瞬停検知条件をIEC-61000-4-11仕様に設定";
            treeNode146.Name = "15";
            treeNode146.Text = "瞬停検知条件をSEMI F47仕様に設定";
            treeNode147.Name = "16";
            treeNode147.Text = "瞬停検知条件をJIS B9960-1仕様に設定";
            treeNode148.Name = "17";
            treeNode148.Text = "瞬停検知条件をMIL-STD-704E仕様に設定";
            treeNode149.Name = "18";
            treeNode149.Text = "瞬停検知条件をMIL-STD-1399仕様に設定";
            treeNode150.Name = "n3";
            treeNode150.Text = "瞬停検出定格";
            this.TV_ParamChange.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode55,
            treeNode130,
            treeNode150});
            this.TV_ParamChange.Size = new System.Drawing.Size(341, 137);
            this.TV_ParamChange.TabIndex = 18;
            this.TV_ParamChange.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_ParamChange_AfterSelect);
            // 
            // IL_SC
            // 
            this.IL_SC.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IL_SC.ImageStream")));
            this.IL_SC.TransparentColor = System.Drawing.Color.Transparent;
            this.IL_SC.Images.SetKeyName(0, "anylogo.png");
            this.IL_SC.Images.SetKeyName(1, "app.ico");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "設定値変更";
            // 
            // BT_SC
            // 
            this.BT_SC.Enabled = false;
            this.BT_SC.Location = new System.Drawing.Point(179, 217);
            this.BT_SC.Name = "BT_SC";
            this.BT_SC.Size = new System.Drawing.Size(90, 27);
            this.BT_SC.TabIndex = 19;
            this.BT_SC.Text = "設定値変更";
            this.BT_SC.UseVisualStyleBackColor = true;
            this.BT_SC.Click += new System.EventHandler(this.BT_SC_Click);
            // 
            // ch
            // 
            this.ch.Enabled = false;
            this.ch.Location = new System.Drawing.Point(275, 217);
            this.ch.Name = "ch";
            this.ch.Size = new System.Drawing.Size(90, 27);
            this.ch.TabIndex = 20;
            this.ch.Text = "キャンセル";
            this.ch.UseVisualStyleBackColor = true;
            this.ch.EnabledChanged += new System.EventHandler(this.ch_EnabledChanged);
            this.ch.Click += new System.EventHandler(this.button1_Click);
            // 
            // TB_ParamChange
            // 
            this.TB_ParamChange.Location = new System.Drawing.Point(24, 198);
            this.TB_ParamChange.Name = "TB_ParamChange";
            this.TB_ParamChange.ReadOnly = true;
            this.TB_ParamChange.Size = new System.Drawing.Size(341, 19);
            this.TB_ParamChange.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 180);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "変更する設定項目";
            // 
            // Form_SSSChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 250);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TB_ParamChange);
            this.Controls.Add(this.ch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TV_ParamChange);
            this.Controls.Add(this.BT_SC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_SSSChange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_SSSChange";
            this.Load += new System.EventHandler(this.Form_SSSChange_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Form_SSSChange_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only two-part paths are selectable items: with the default backslash separator,
        /// 電流レンジ\10A splits into two parts and is shown as "電流レンジ 10A", while the root 電流レンジ alone
        /// gives one part and clears the box.
        /// </summary>
        private void TV_ParamChange_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string[] l_sparm = null;
            string[] del = { "\\" };
            string pathName = null;

            //パス名取得
            if (TV_ParamChange.SelectedNode != null)
            {
                //パス名取得
                pathName = TV_ParamChange.SelectedNode.FullPath;
                //取得したパス名を"\"で区切る
                l_sparm = pathName.Split(del, StringSplitOptions.RemoveEmptyEntries);
                //リストの項目が2つであれば"設定値変更"ボタンを有効化する
                if (l_sparm.Length == 2)
                {
                    //作業内容表示用のテキストボックスに項目を表示する
                    TB_ParamChange.Text = l_sparm[0] + " " + l_sparm[1];
                    //設定変更中でなければ"設定値変更"ボタンを有効化する
                    BT_SC.Enabled = (l_SettingChangeflg == 0);
                }
                else
                {
                    //作業内容表示用のテキストボックスを空にする
                    TB_ParamChange.Text = "";
                    //"設定値変更"ボタンを無効化する
                    BT_SC.Enabled = false;
                }
            }
            else
            {
                //作業内容表示テキストボックスの予定項目を削除する
                TB_ParamChange.Text = "";
                //作業内容を設定するボタンを無効化する
                BT_SC.Enabled = false;

            }
        }

        /// <summary>
        /// Selecting 電流レンジ\10A gives parent index 1 and child index 4, so the command sent is
        /// cmdlist_sc[1][4].
        /// </summary>
        private unsafe void BT_SC_Click(object sender, EventArgs e)
        {
            //Form1のハンドラ
            Form1 frm1 = null;
            Form_StateSetting frm_SS = null;
            //CMDテーブルから取得したコマンド
            int l_cmd;
            int l_ind, l_pind;

            l_ind = 0;
            l_cmd = 0;

            //Form1のハンドラを取得
            frm1 = (Form1)((Form_StateSetting)this.Parent.Parent).Owner;
            // Its Ok and Cancle buttons are locked below so the user cannot leave while the
            // transfer runs.
            frm_SS = (Form_StateSetting)this.Parent.Parent;

            //DCP機能が無効かつ、スレッド2が情報取得中の場合
            if ((frm1.ew.comm->dcp_state != 0) && (*frm1.th_datatrans_flg == 0))
            {
                //ノードが選択されている場合
                if (TV_ParamChange.SelectedNode != null)
                {
                    // Level 0 is a category root with no Parent and no command, so a click on it
                    // is ignored.
                    if (TV_ParamChange.SelectedNode.Level > 0)
                    {
                        //親ノードのインデックスを取得
                        l_pind = TV_ParamChange.SelectedNode.Parent.Index;
                        //子ノードのインデックスを取得
                        l_ind = TV_ParamChange.SelectedNode.Index;
                        //選択した設定項目に割り当てられた"cmdlist_sc"の内容を読み込む
                        l_cmd = (int)((ArrayList)frm1.cmdlist_sc[l_pind])[l_ind];

                        //-------------スレッド1へ------------------
                        //スレッド3を強制終了する
                        frm1.ConnectSendRead(1);
                        // 100ms待機する
                        Module1.Sleep(100);
                        //"frm1.cmdlist_sc"で取得した項目の設定ワンショットのスレッド
                        frm1.FuncOneTransCtrl(frm1, l_cmd, ch);
                        //メインフォーム上の """Form1.Label_SCUI""" を"設定変更中"にする
                        frm1.SetSettingChangeflg(1);
                        // Set after the transfer starts so a later AfterSelect keeps BT_SC
                        // disabled until ch_EnabledChanged clears it.
                        l_SettingChangeflg = 1;
                        //"設定値変更"ボタンを無効化する
                        BT_SC.Enabled = false;
                        //戻るボタンを無効化する
                        frm_SS.Ok.Enabled = false;
                        frm_SS.Cancle.Enabled = false;
                        //フォーカスをセット
                        this.Focus();
                    }
                }
            }
            else
            {
                //DCPが起動中です。DCPを停止してください。
                frm1.MsgNotSetting();
            }
        }

        /// <summary>
        /// Only clears the one-shot thread flag; button states are restored in ch_EnabledChanged,
        /// not here.
        /// </summary>
        private unsafe void button1_Click(object sender, EventArgs e)
        {
            //Form1のハンドラ
            Form1 frm1 = null;

            //Form1のハンドラを取得
            frm1 = (Form1)((Form_StateSetting)this.Parent.Parent).Owner;

            //ワンショットスレッドの終了 
            frm1.SetThreadFlg(frm1.th_onetarns_flg, 0);
        }

        /// <summary>
        /// Acts only on the change to disabled; enabling ch does nothing. BT_SC is re-enabled
        /// whatever node is currently selected.
        /// </summary>
        private void ch_EnabledChanged(object sender, EventArgs e)
        {
            Form_StateSetting frm_SS = null;

            //キャンセルボタンが無効の時
            if (!ch.Enabled){
                //Form_StateSettingのハンドラを取得
                frm_SS = (Form_StateSetting)this.Parent.Parent;
                //設定変更中フラグ
                l_SettingChangeflg = 0;
                //"設定値変更"ボタンを有効化する
                BT_SC.Enabled = true;
                //戻るボタンを有効化する
                frm_SS.Ok.Enabled = true;
                frm_SS.Cancle.Enabled = true;
            }
        }
	}
}
