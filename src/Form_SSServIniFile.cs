/*
 * Provides a borderless settings page for choosing a folder. From the UI, the read-only path box
 * is filled only through the reference button's folder browser. TB_FilePath is public, so the
 * hosting dialog can read the chosen path.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElectricWatch
{
	public partial class Form_SSServIniFile : Form
	{
		private Label label3;

		private Button BT_Ref;

		public TextBox TB_FilePath;

		private Label label2;

		private Label label1;

		private System.ComponentModel.Container components;

		/// <summary>
		/// If InitializeComponent throws, the finally block disposes the partly built form before
		/// the exception propagates.
		/// </summary>
		public Form_SSServIniFile()
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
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
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.label3 = new Label();
			this.BT_Ref = new Button();
			this.TB_FilePath = new TextBox();
			this.label2 = new Label();
			this.label1 = new Label();
			this.SuspendLayout();
			this.label3.AutoSize = true;
			this.label3.Location = new Point(60, 81);
			this.label3.Name = "label3";
			this.label3.Size = new Size(266, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "※保存先にフォルダがない場合は、自動的に作成します";
			this.BT_Ref.Location = new Point(300, 48);
			this.BT_Ref.Name = "BT_Ref";
			this.BT_Ref.Size = new Size(40, 21);
			this.BT_Ref.TabIndex = 0;
			this.BT_Ref.Text = "参照";
			this.BT_Ref.UseVisualStyleBackColor = true;
			this.BT_Ref.Click += this.BT_Ref_Click;
			this.TB_FilePath.Location = new Point(62, 48);
			this.TB_FilePath.Name = "TB_FilePath";
			this.TB_FilePath.ReadOnly = true;
			this.TB_FilePath.Size = new Size(235, 19);
			this.TB_FilePath.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(15, 51);
			this.label2.Name = "label2";
			this.label2.Size = new Size(41, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "保存先";
			this.label1.AutoSize = true;
			this.label1.Location = new Point(15, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(165, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "ゲートサーバーの設定ファイル関係";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(359, 212);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.BT_Ref);
			this.Controls.Add(this.TB_FilePath);
			this.Controls.Add(this.label2);
			this.Cursor = Cursors.Default;
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "Form_SSServIniFile";
			
			this.Text = "Form_SSServIniFile";
			this.Load += this.Form_SSServIniFile_Load;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void Form_SSServIniFile_Load(object sender, System.EventArgs e)
		{
		}

		private void BT_Ref_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = "ログファイルを保存するフォルダを指定して下さい";
			folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
			folderBrowserDialog.ShowNewFolderButton = true;
			// Any result other than Cancel copies the selected path. Closing the browser without
			// choosing leaves the previous text unchanged.
			if (folderBrowserDialog.ShowDialog() != DialogResult.Cancel) TB_FilePath.Text = folderBrowserDialog.SelectedPath;
			folderBrowserDialog.Dispose();
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure the base form is disposed even if disposing the
			// component container throws.
			if (disposing)
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			else
				base.Dispose(false);
		}
	}
}
