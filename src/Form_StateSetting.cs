/*
 * Hosts six settings pages as child forms inside one panel and switches between them from a tree.
 * The tree's root nodes map by index to the pages. The constructor creates the pages, Load embeds
 * them in FormPanel and initialises them, and AfterSelect hides every page before showing the one
 * picked. OK and Cancel both close the dialog, and the caller tells them apart by DialogResult.
 * The page fields are public.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElectricWatch
{
	public class Form_StateSetting : Form
	{
		public Form_SSConnect Form_StateSettingIns;

		public Form_SSBase FBase;
		public Form_SSConnect FConnect;
		public Form_SSSChange FSChange;
		public Form_SSSag FSag;
		public Form_SSLogging FLogging;
		public Form_SSServIniFile FServIniFile;
		private TreeView SS_TB;
		public Panel FormPanel;
		private BindingSource bindingSource1;
		private System.ComponentModel.IContainer components;

		public Button Ok;

		public Button Cancle;

		public Form_StateSetting()
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				this.FBase = new Form_SSBase();
				this.FConnect = new Form_SSConnect();
				this.FSChange = new Form_SSSChange();
				this.FSag = new Form_SSSag();
				this.FLogging = new Form_SSLogging();
				this.FServIniFile = new Form_SSServIniFile();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			// The container holding bindingSource1 is disposed only when
			// FSChange.l_SettingChangeflg is 0; for any other value it is left undisposed here.
			if (this.components != null && this.FSChange.l_SettingChangeflg == 0)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("基本設定");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("通信設定");
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("設定値変更");
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("瞬停設定");
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("ロギング設定");
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("サーバー設定");
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Form_StateSetting));
			this.SS_TB = new TreeView();
			this.FormPanel = new Panel();
			this.bindingSource1 = new BindingSource(this.components);
			this.Ok = new Button();
			this.Cancle = new Button();
			((System.ComponentModel.ISupportInitialize)this.bindingSource1).BeginInit();
			this.SuspendLayout();
			this.SS_TB.Location = new System.Drawing.Point(13, 13);
			this.SS_TB.Name = "SS_TB";
			treeNode1.Name = "ノード0";
			treeNode1.Text = "基本設定";
			treeNode2.Name = "ノード1";
			treeNode2.Text = "通信設定";
			treeNode3.Name = "ノード2";
			treeNode3.Text = "設定値変更";
			treeNode4.Name = "ノード0";
			treeNode4.Text = "瞬停設定";
			treeNode5.Name = "ノード0";
			treeNode5.Text = "ロギング設定";
			treeNode6.Name = "ノード0";
			treeNode6.Text = "サーバー設定";
			this.SS_TB.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
			treeNode1,
			treeNode2,
			treeNode3,
			treeNode4,
			treeNode5,
			treeNode6});
			this.SS_TB.Size = new System.Drawing.Size(121, 250);
			this.SS_TB.TabIndex = 0;
			this.SS_TB.AfterSelect += this.SS_TB_AfterSelect;
			this.FormPanel.Location = new System.Drawing.Point(141, 13);
			this.FormPanel.Name = "FormPanel";
			this.FormPanel.Size = new System.Drawing.Size(375, 250);
			this.FormPanel.TabIndex = 1;
			this.Ok.DialogResult = DialogResult.OK;
			this.Ok.Location = new System.Drawing.Point(349, 269);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(75, 23);
			this.Ok.TabIndex = 2;
			this.Ok.Text = "OK";
			this.Ok.UseVisualStyleBackColor = true;
			this.Ok.Click += this.Ok_Click;
			this.Cancle.Location = new System.Drawing.Point(430, 269);
			this.Cancle.Name = "Cancle";
			this.Cancle.Size = new System.Drawing.Size(86, 23);
			this.Cancle.TabIndex = 3;
			this.Cancle.Text = "キャンセル";
			this.Cancle.UseVisualStyleBackColor = true;
			this.Cancle.Click += this.Cancle_Click;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(531, 302);
			this.Controls.Add(this.Cancle);
			this.Controls.Add(this.Ok);
			this.Controls.Add(this.FormPanel);
			this.Controls.Add(this.SS_TB);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_StateSetting";
			this.StartPosition = FormStartPosition.CenterParent;
			
			this.Text = "設定変更";
			this.Load += this.Form_StateSetting_Load;
			((System.ComponentModel.ISupportInitialize)this.bindingSource1).EndInit();
			this.ResumeLayout(false);
		}

		private void Form_StateSetting_Load(object sender, System.EventArgs e)
		{
			// TopLevel must be false before a Form can be added to a panel's Controls, otherwise
			// WinForms throws.
			this.FBase.TopLevel = false;
			this.FConnect.TopLevel = false;
			this.FSChange.TopLevel = false;
			this.FSag.TopLevel = false;
			this.FLogging.TopLevel = false;
			this.FServIniFile.TopLevel = false;
			this.FormPanel.Controls.Add(this.FBase);
			this.FormPanel.Controls.Add(this.FConnect);
			this.FormPanel.Controls.Add(this.FSChange);
			this.FormPanel.Controls.Add(this.FSag);
			this.FormPanel.Controls.Add(this.FLogging);
			this.FormPanel.Controls.Add(this.FServIniFile);
			// Showing each page once raises its Load event before it is hidden, so every page is
			// initialised up front. FBase is then shown alone as the default page, matching the
			// first tree node.
			this.FBase.Show();
			this.FConnect.Show();
			this.FSChange.Show();
			this.FSag.Show();
			this.FLogging.Show();
			this.FServIniFile.Show();
			this.FBase.Hide();
			this.FConnect.Hide();
			this.FSChange.Hide();
			this.FSag.Hide();
			this.FLogging.Hide();
			this.FServIniFile.Hide();
			this.FBase.Show();
			this.FBase.BringToFront();
			// Pressing Esc now clicks Cancle, while Ok ends the dialog through its own
			// DialogResult property.
			this.CancelButton = this.Cancle;
		}

		private void SS_TB_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.FBase.Hide();
			this.FConnect.Hide();
			this.FSChange.Hide();
			this.FSag.Hide();
			this.FLogging.Hide();
			this.FServIniFile.Hide();
			// Index is the node's position among the root nodes in AddRange order, from 0 for
			// FBase to 5 for FServIniFile. Any other index leaves all pages hidden.
			switch (this.SS_TB.SelectedNode.Index)
			{
				case 0:
					this.FBase.Show();
					this.FBase.BringToFront();
					break;
				case 1:
					this.FConnect.Show();
					this.FConnect.BringToFront();
					break;
				case 2:
					this.FSChange.Show();
					this.FSChange.BringToFront();
					break;
				case 3:
					this.FSag.Show();
					this.FSag.BringToFront();
					break;
				case 4:
					this.FLogging.Show();
					this.FLogging.BringToFront();
					break;
				case 5:
					this.FServIniFile.Show();
					this.FServIniFile.BringToFront();
					break;
				default:
					break;
			}
		}

		private void Cancle_Click(object sender, System.EventArgs e)
		{
			// Closing a modal dialog while no DialogResult is set returns Cancel to the caller.
			this.Close();
		}

		private void Ok_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult of OK is already applied to the form, so Close ends the
			// dialog with OK.
			this.Close();
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					// base.Dispose also disposes child controls, which include the six page forms
					// once Load has added them to FormPanel.
					base.Dispose(true);
				}
			else
				base.Dispose(false);
		}
	}
}
