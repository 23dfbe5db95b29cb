using System.Drawing;
using System.Windows.Forms;

namespace ElectricWatch
{
	/// <summary>
	/// 機能：通信設定用フォーム
	/// </summary>
	public class Form_SSConnect : Form
	{
		private Label label1;

		/// <summary>ターミナルのIPアドレス</summary>
		public TextBox TB_IPADDRESS;

		private Label label2;

		/// <summary>ターミナルのポート番号</summary>
		public TextBox TB_PORT;

		private Label label3;

		/// <summary>ターミナルのアドレス番号</summary>
		public TextBox TB_ADRNO;

		private Label label4;

		/// <summary>FTPユーザー名</summary>
		public TextBox TB_FTPUSER;

		private Label label5;

		/// <summary>FTPパスワード</summary>
		public TextBox TB_FTPPASS;

		private System.ComponentModel.Container components;

		public Form_SSConnect()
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

		/// <summary>
		/// Form1 reads these boxes when connecting. The port must be a decimal integer, or the
		/// connection is reported as failed.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.TB_IPADDRESS = new TextBox();
			this.label2 = new Label();
			this.TB_PORT = new TextBox();
			this.label3 = new Label();
			this.TB_ADRNO = new TextBox();
			this.label4 = new Label();
			this.TB_FTPUSER = new TextBox();
			this.label5 = new Label();
			this.TB_FTPPASS = new TextBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(15, 18);
			this.label1.Name = "label1";
			this.label1.Size = new Size(61, 12);
			this.label1.TabIndex = 5;
			this.label1.Text = "IPアドレス";
			this.TB_IPADDRESS.Location = new Point(120, 15);
			this.TB_IPADDRESS.Name = "TB_IPADDRESS";
			this.TB_IPADDRESS.Size = new Size(120, 19);
			this.TB_IPADDRESS.TabIndex = 0;
			this.TB_IPADDRESS.Text = "127.0.0.1";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(15, 48);
			this.label2.Name = "label2";
			this.label2.Size = new Size(65, 12);
			this.label2.TabIndex = 6;
			this.label2.Text = "ポート番号";
			this.TB_PORT.Location = new Point(120, 45);
			this.TB_PORT.Name = "TB_PORT";
			this.TB_PORT.Size = new Size(60, 19);
			this.TB_PORT.TabIndex = 1;
			this.TB_PORT.Text = "5000";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(15, 78);
			this.label3.Name = "label3";
			this.label3.Size = new Size(77, 12);
			this.label3.TabIndex = 7;
			this.label3.Text = "アドレス番号";
			this.TB_ADRNO.Location = new Point(120, 75);
			this.TB_ADRNO.Name = "TB_ADRNO";
			this.TB_ADRNO.Size = new Size(60, 19);
			this.TB_ADRNO.TabIndex = 2;
			this.TB_ADRNO.Text = "000";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(15, 108);
			this.label4.Name = "label4";
			this.label4.Size = new Size(83, 12);
			this.label4.TabIndex = 8;
			this.label4.Text = "FTPユーザー名";
			this.TB_FTPUSER.Location = new Point(120, 105);
			this.TB_FTPUSER.Name = "TB_FTPUSER";
			this.TB_FTPUSER.Size = new Size(120, 19);
			this.TB_FTPUSER.TabIndex = 3;
			this.TB_FTPUSER.Text = "root";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(15, 138);
			this.label5.Name = "label5";
			this.label5.Size = new Size(83, 12);
			this.label5.TabIndex = 9;
			this.label5.Text = "FTPパスワード";
			this.TB_FTPPASS.Location = new Point(120, 135);
			this.TB_FTPPASS.Name = "TB_FTPPASS";
			this.TB_FTPPASS.PasswordChar = '*';
			this.TB_FTPPASS.Size = new Size(120, 19);
			this.TB_FTPPASS.TabIndex = 4;
			this.TB_FTPPASS.Text = "root";
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(375, 250);
			this.Controls.Add(this.TB_FTPPASS);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.TB_FTPUSER);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.TB_ADRNO);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.TB_PORT);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.TB_IPADDRESS);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "Form_SSConnect";
			this.Text = "通信設定";
			this.ResumeLayout(false);
			this.PerformLayout();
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
					base.Dispose(true);
				}
			else
				base.Dispose(false);
		}
	}
}
