using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElectricWatch
{
    public partial class Form_SSSag : Form
    {
        private Label label1;
        /// <summary>
        /// Public like the other inputs below; its text starts as the first of the five entries
        /// added in InitializeComponent.
        /// </summary>
        public ComboBox CB_SagHistNum;
        private Label label3;
        private Button BT_Ref;
        /// <summary>
        /// Read-only, so the user cannot type a path; BT_Ref_Click is what fills it from the folder
        /// dialog.
        /// </summary>
        public TextBox TB_FilePath;
        private Label label2;
        private Label label4;
        /// <summary>
        /// Both radio buttons sit directly on the form, so checking one clears the other; this one
        /// starts checked.
        /// </summary>
        public RadioButton RB_DISPTYPE_P;
        public RadioButton RB_DISPTYPE_V;
        private PictureBox pictureBox1;
        private Label label5;
        private PictureBox pictureBox2;
        private Label label6;
        private IContainer components;

        public Form_SSSag()
        {
            // If InitializeComponent throws, the finally block disposes the partly built form
            // before the exception leaves the constructor.
            bool initialized = false;
            try
            {
                InitializeComponent();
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
            if (components != null)
            {
                components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form_SSSag));
            label1 = new Label();
            CB_SagHistNum = new ComboBox();
            label3 = new Label();
            BT_Ref = new Button();
            TB_FilePath = new TextBox();
            label2 = new Label();
            label4 = new Label();
            RB_DISPTYPE_P = new RadioButton();
            RB_DISPTYPE_V = new RadioButton();
            pictureBox1 = new PictureBox();
            label5 = new Label();
            pictureBox2 = new PictureBox();
            label6 = new Label();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(15, 15);
            label1.Name = "label1";
            label1.Size = new Size(89, 12);
            label1.TabIndex = 5;
            label1.Text = "瞬停取得履歴数";
            // 
            // CB_SagHistNum
            // 
            CB_SagHistNum.FormattingEnabled = true;
            CB_SagHistNum.Items.AddRange(new object[] {
            "最新のみ",
            "最新＋1回前",
            "最新+1-2回前",
            "最新+1-3回前",
            "最新+1-4回前"});
            CB_SagHistNum.Location = new Point(28, 41);
            CB_SagHistNum.Name = "CB_SagHistNum";
            CB_SagHistNum.Size = new Size(177, 20);
            CB_SagHistNum.TabIndex = 0;
            CB_SagHistNum.Text = "最新のみ";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(60, 131);
            label3.Name = "label3";
            label3.Size = new Size(266, 12);
            label3.TabIndex = 7;
            label3.Text = "※保存先にフォルダがない場合は、自動的に作成します";
            // 
            // BT_Ref
            // 
            BT_Ref.Location = new Point(300, 98);
            BT_Ref.Name = "BT_Ref";
            BT_Ref.Size = new Size(40, 21);
            BT_Ref.TabIndex = 1;
            BT_Ref.Text = "参照";
            BT_Ref.UseVisualStyleBackColor = true;
            BT_Ref.Click += new EventHandler(BT_Ref_Click);
            // 
            // TB_FilePath
            // 
            TB_FilePath.Location = new Point(62, 98);
            TB_FilePath.Name = "TB_FilePath";
            TB_FilePath.ReadOnly = true;
            TB_FilePath.Size = new Size(235, 19);
            TB_FilePath.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(15, 101);
            label2.Name = "label2";
            label2.Size = new Size(41, 12);
            label2.TabIndex = 6;
            label2.Text = "保存先";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(15, 159);
            label4.Name = "label4";
            label4.Size = new Size(53, 12);
            label4.TabIndex = 8;
            label4.Text = "表示方法";
            // 
            // RB_DISPTYPE_P
            // 
            RB_DISPTYPE_P.AutoSize = true;
            RB_DISPTYPE_P.Checked = true;
            RB_DISPTYPE_P.Location = new Point(83, 159);
            RB_DISPTYPE_P.Name = "RB_DISPTYPE_P";
            RB_DISPTYPE_P.Size = new Size(59, 16);
            RB_DISPTYPE_P.TabIndex = 3;
            RB_DISPTYPE_P.TabStop = true;
            RB_DISPTYPE_P.Text = "％表記";
            RB_DISPTYPE_P.UseVisualStyleBackColor = true;
            // 
            // RB_DISPTYPE_V
            // 
            RB_DISPTYPE_V.AutoSize = true;
            RB_DISPTYPE_V.Location = new Point(148, 159);
            RB_DISPTYPE_V.Name = "RB_DISPTYPE_V";
            RB_DISPTYPE_V.Size = new Size(56, 16);
            RB_DISPTYPE_V.TabIndex = 4;
            RB_DISPTYPE_V.Text = "Ｖ表記";
            RB_DISPTYPE_V.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(30, 66);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(24, 21);
            pictureBox1.TabIndex = 14;
            pictureBox1.TabStop = false;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(60, 72);
            label5.Name = "label5";
            label5.Size = new Size(293, 12);
            label5.TabIndex = 13;
            label5.Text = "履歴数が多いと、取得時間も多くなりますので注意して下さい";
            // 
            // pictureBox2
            // 
            pictureBox2.Image = (Image)componentResourceManager.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(30, 175);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(24, 21);
            pictureBox2.TabIndex = 16;
            pictureBox2.TabStop = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(60, 181);
            label6.Name = "label6";
            label6.Size = new Size(241, 24);
            label6.TabIndex = 15;
            label6.Text = "瞬停グラフの電圧の推移の表示方法を設定します\r\n%表記:%単位で表示　V表記:電圧単位で表示";
            // 
            // Form_SSSag
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(375, 250);
            Controls.Add(pictureBox2);
            Controls.Add(label6);
            Controls.Add(pictureBox1);
            Controls.Add(label5);
            Controls.Add(RB_DISPTYPE_V);
            Controls.Add(RB_DISPTYPE_P);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(BT_Ref);
            Controls.Add(TB_FilePath);
            Controls.Add(label2);
            Controls.Add(CB_SagHistNum);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Form_SSSag";
            Text = "Form_SSSag";
            Load += new EventHandler(Form_SSSag_Load);
            ((ISupportInitialize)(pictureBox1)).EndInit();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void Form_SSSag_Load(object sender, EventArgs e)
        {
        }

        private void BT_Ref_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "ログファイルを保存するフォルダを指定して下さい";
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
            folderBrowserDialog.ShowNewFolderButton = true;
            // Any result other than Cancel copies the selected folder; cancelling leaves the
            // previous path in place.
            if (folderBrowserDialog.ShowDialog() != DialogResult.Cancel)
            {
                TB_FilePath.Text = folderBrowserDialog.SelectedPath;
            }
            folderBrowserDialog.Dispose();
        }

        protected override void Dispose(bool flag)
        {
            if (flag)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // Runs in finally so the base form is still disposed even if releasing the
                    // component container throws; the false branch skips managed cleanup.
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
