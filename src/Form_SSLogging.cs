/*
 * Builds a borderless dialog of Y-axis limit inputs, one labelled text box per measured quantity
 * plus lower-limit boxes for four of them. The values are plain strings in public text boxes, with
 * no parsing or validation here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElectricWatch
{
    public partial class Form_SSLogging : Form
    {
        private Label label1;
        private Label label2;
        /// <summary>
        /// A box's caption is the label on its row to its left, not the field declared beside it;
        /// this box sits at y 168 beside label2 at y 171.
        /// </summary>
        public TextBox TB_YVALUE_MAX_09;
        public TextBox TB_YVALUE_MAX_00;
        private Label label3;
        public TextBox TB_YVALUE_MAX_01;
        private Label label4;
        public TextBox TB_YVALUE_MAX_10;
        private Label label5;
        public TextBox TB_YVALUE_MAX_02;
        private Label label6;
        public TextBox TB_YVALUE_MAX_11;
        private Label label7;
        public TextBox TB_YVALUE_MAX_03;
        private Label label8;
        public TextBox TB_YVALUE_MAX_12;
        private Label label9;
        public TextBox TB_YVALUE_MAX_04;
        private Label label10;
        public TextBox TB_YVALUE_MAX_13;
        private Label label11;
        public TextBox TB_YVALUE_MAX_06;
        private Label label12;
        public TextBox TB_YVALUE_MAX_14;
        private Label label13;
        public TextBox TB_YVALUE_MAX_07;
        private Label label14;
        public TextBox TB_YVALUE_MAX_15;
        private Label label15;
        public TextBox TB_YVALUE_MAX_08;
        private Label label16;
        public TextBox TB_YVALUE_MAX_05;
        private Label label17;
        private Label label18;
        /// <summary>
        /// The _1 boxes form a lower-limit column beside boxes 03 to 06, making each of those rows
        /// an upper/lower pair.
        /// </summary>
        public TextBox TB_YVALUE_MAX_03_1;
        private Label label21;
        public TextBox TB_YVALUE_MAX_05_1;
        public TextBox TB_YVALUE_MAX_06_1;
        public TextBox TB_YVALUE_MAX_04_1;
        private System.ComponentModel.Container components;

        public Form_SSLogging()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Frees the container only on explicit disposal, then the base Form frees the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form_SSLogging_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tab order runs down the left column (0-7), through the pairs row by row (8-15), then
        /// down the lower right boxes (16-19).
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.TB_YVALUE_MAX_09 = new TextBox();
            this.TB_YVALUE_MAX_00 = new TextBox();
            this.label3 = new Label();
            this.TB_YVALUE_MAX_01 = new TextBox();
            this.label4 = new Label();
            this.TB_YVALUE_MAX_10 = new TextBox();
            this.label5 = new Label();
            this.TB_YVALUE_MAX_02 = new TextBox();
            this.label6 = new Label();
            this.TB_YVALUE_MAX_11 = new TextBox();
            this.label7 = new Label();
            this.TB_YVALUE_MAX_03 = new TextBox();
            this.label8 = new Label();
            this.TB_YVALUE_MAX_12 = new TextBox();
            this.label9 = new Label();
            this.TB_YVALUE_MAX_04 = new TextBox();
            this.label10 = new Label();
            this.TB_YVALUE_MAX_13 = new TextBox();
            this.label11 = new Label();
            this.TB_YVALUE_MAX_06 = new TextBox();
            this.label12 = new Label();
            this.TB_YVALUE_MAX_14 = new TextBox();
            this.label13 = new Label();
            this.TB_YVALUE_MAX_07 = new TextBox();
            this.label14 = new Label();
            this.TB_YVALUE_MAX_15 = new TextBox();
            this.label15 = new Label();
            this.TB_YVALUE_MAX_08 = new TextBox();
            this.label16 = new Label();
            this.TB_YVALUE_MAX_05 = new TextBox();
            this.label17 = new Label();
            this.label18 = new Label();
            this.TB_YVALUE_MAX_03_1 = new TextBox();
            this.label21 = new Label();
            this.TB_YVALUE_MAX_05_1 = new TextBox();
            this.TB_YVALUE_MAX_06_1 = new TextBox();
            this.TB_YVALUE_MAX_04_1 = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 12);
            this.label1.TabIndex = 36;
            this.label1.Text = "Y軸上限値";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(26, 171);
            this.label2.Name = "label2";
            this.label2.Size = new Size(73, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "電力量(受電)";
            // 
            // TB_YVALUE_MAX_09
            // 
            this.TB_YVALUE_MAX_09.Location = new Point(143, 168);
            this.TB_YVALUE_MAX_09.Name = "TB_YVALUE_MAX_09";
            this.TB_YVALUE_MAX_09.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_09.TabIndex = 5;
            this.TB_YVALUE_MAX_09.Text = "200";
            this.TB_YVALUE_MAX_09.TextAlign = HorizontalAlignment.Center;
            // 
            // TB_YVALUE_MAX_00
            // 
            this.TB_YVALUE_MAX_00.Location = new Point(143, 43);
            this.TB_YVALUE_MAX_00.Name = "TB_YVALUE_MAX_00";
            this.TB_YVALUE_MAX_00.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_00.TabIndex = 0;
            this.TB_YVALUE_MAX_00.Text = "200";
            this.TB_YVALUE_MAX_00.TextAlign = HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(26, 46);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 12);
            this.label3.TabIndex = 20;
            this.label3.Text = "電圧";
            // 
            // TB_YVALUE_MAX_01
            // 
            this.TB_YVALUE_MAX_01.Location = new Point(143, 68);
            this.TB_YVALUE_MAX_01.Name = "TB_YVALUE_MAX_01";
            this.TB_YVALUE_MAX_01.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_01.TabIndex = 1;
            this.TB_YVALUE_MAX_01.Text = "200";
            this.TB_YVALUE_MAX_01.TextAlign = HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(26, 71);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 12);
            this.label4.TabIndex = 21;
            this.label4.Text = "電流";
            // 
            // TB_YVALUE_MAX_10
            // 
            this.TB_YVALUE_MAX_10.Location = new Point(143, 193);
            this.TB_YVALUE_MAX_10.Name = "TB_YVALUE_MAX_10";
            this.TB_YVALUE_MAX_10.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_10.TabIndex = 6;
            this.TB_YVALUE_MAX_10.Text = "200";
            this.TB_YVALUE_MAX_10.TextAlign = HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(26, 196);
            this.label5.Name = "label5";
            this.label5.Size = new Size(73, 12);
            this.label5.TabIndex = 26;
            this.label5.Text = "電力量(送電)";
            // 
            // TB_YVALUE_MAX_02
            // 
            this.TB_YVALUE_MAX_02.Location = new Point(143, 93);
            this.TB_YVALUE_MAX_02.Name = "TB_YVALUE_MAX_02";
            this.TB_YVALUE_MAX_02.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_02.TabIndex = 2;
            this.TB_YVALUE_MAX_02.Text = "200";
            this.TB_YVALUE_MAX_02.TextAlign = HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(26, 96);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 22;
            this.label6.Text = "需要電流";
            // 
            // TB_YVALUE_MAX_11
            // 
            this.TB_YVALUE_MAX_11.Location = new Point(143, 218);
            this.TB_YVALUE_MAX_11.Name = "TB_YVALUE_MAX_11";
            this.TB_YVALUE_MAX_11.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_11.TabIndex = 7;
            this.TB_YVALUE_MAX_11.Text = "200";
            this.TB_YVALUE_MAX_11.TextAlign = HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(26, 221);
            this.label7.Name = "label7";
            this.label7.Size = new Size(119, 12);
            this.label7.TabIndex = 27;
            this.label7.Text = "無効電力量(受電LAG)";
            // 
            // TB_YVALUE_MAX_03
            // 
            this.TB_YVALUE_MAX_03.Location = new Point(268, 43);
            this.TB_YVALUE_MAX_03.Name = "TB_YVALUE_MAX_03";
            this.TB_YVALUE_MAX_03.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_03.TabIndex = 8;
            this.TB_YVALUE_MAX_03.Text = "200";
            this.TB_YVALUE_MAX_03.TextAlign = HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(199, 46);
            this.label8.Name = "label8";
            this.label8.Size = new Size(29, 12);
            this.label8.TabIndex = 28;
            this.label8.Text = "電力";
            // 
            // TB_YVALUE_MAX_12
            // 
            this.TB_YVALUE_MAX_12.Location = new Point(322, 143);
            this.TB_YVALUE_MAX_12.Name = "TB_YVALUE_MAX_12";
            this.TB_YVALUE_MAX_12.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_12.TabIndex = 16;
            this.TB_YVALUE_MAX_12.Text = "200";
            this.TB_YVALUE_MAX_12.TextAlign = HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(199, 146);
            this.label9.Name = "label9";
            this.label9.Size = new Size(126, 12);
            this.label9.TabIndex = 32;
            this.label9.Text = "無効電力量(受電LEAD)";
            // 
            // TB_YVALUE_MAX_04
            // 
            this.TB_YVALUE_MAX_04.Location = new Point(268, 68);
            this.TB_YVALUE_MAX_04.Name = "TB_YVALUE_MAX_04";
            this.TB_YVALUE_MAX_04.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_04.TabIndex = 10;
            this.TB_YVALUE_MAX_04.Text = "200";
            this.TB_YVALUE_MAX_04.TextAlign = HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(199, 71);
            this.label10.Name = "label10";
            this.label10.Size = new Size(53, 12);
            this.label10.TabIndex = 29;
            this.label10.Text = "需要電力";
            // 
            // TB_YVALUE_MAX_13
            // 
            this.TB_YVALUE_MAX_13.Location = new Point(322, 168);
            this.TB_YVALUE_MAX_13.Name = "TB_YVALUE_MAX_13";
            this.TB_YVALUE_MAX_13.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_13.TabIndex = 17;
            this.TB_YVALUE_MAX_13.Text = "200";
            this.TB_YVALUE_MAX_13.TextAlign = HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(199, 171);
            this.label11.Name = "label11";
            this.label11.Size = new Size(119, 12);
            this.label11.TabIndex = 33;
            this.label11.Text = "無効電力量(送電LAG)";
            // 
            // TB_YVALUE_MAX_06
            // 
            this.TB_YVALUE_MAX_06.Location = new Point(268, 118);
            this.TB_YVALUE_MAX_06.Name = "TB_YVALUE_MAX_06";
            this.TB_YVALUE_MAX_06.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_06.TabIndex = 14;
            this.TB_YVALUE_MAX_06.Text = "200";
            this.TB_YVALUE_MAX_06.TextAlign = HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(199, 121);
            this.label12.Name = "label12";
            this.label12.Size = new Size(29, 12);
            this.label12.TabIndex = 31;
            this.label12.Text = "力率";
            // 
            // TB_YVALUE_MAX_14
            // 
            this.TB_YVALUE_MAX_14.Location = new Point(322, 193);
            this.TB_YVALUE_MAX_14.Name = "TB_YVALUE_MAX_14";
            this.TB_YVALUE_MAX_14.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_14.TabIndex = 18;
            this.TB_YVALUE_MAX_14.Text = "200";
            this.TB_YVALUE_MAX_14.TextAlign = HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(199, 196);
            this.label13.Name = "label13";
            this.label13.Size = new Size(126, 12);
            this.label13.TabIndex = 34;
            this.label13.Text = "無効電力量(送電LEAD)";
            // 
            // TB_YVALUE_MAX_07
            // 
            this.TB_YVALUE_MAX_07.Location = new Point(143, 118);
            this.TB_YVALUE_MAX_07.Name = "TB_YVALUE_MAX_07";
            this.TB_YVALUE_MAX_07.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_07.TabIndex = 3;
            this.TB_YVALUE_MAX_07.Text = "60";
            this.TB_YVALUE_MAX_07.TextAlign = HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(26, 121);
            this.label14.Name = "label14";
            this.label14.Size = new Size(41, 12);
            this.label14.TabIndex = 23;
            this.label14.Text = "周波数";
            // 
            // TB_YVALUE_MAX_15
            // 
            this.TB_YVALUE_MAX_15.Location = new Point(322, 218);
            this.TB_YVALUE_MAX_15.Name = "TB_YVALUE_MAX_15";
            this.TB_YVALUE_MAX_15.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_15.TabIndex = 19;
            this.TB_YVALUE_MAX_15.Text = "160000";
            this.TB_YVALUE_MAX_15.TextAlign = HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(199, 221);
            this.label15.Name = "label15";
            this.label15.Size = new Size(86, 12);
            this.label15.TabIndex = 35;
            this.label15.Text = "パルス入力データ";
            // 
            // TB_YVALUE_MAX_08
            // 
            this.TB_YVALUE_MAX_08.Location = new Point(143, 143);
            this.TB_YVALUE_MAX_08.Name = "TB_YVALUE_MAX_08";
            this.TB_YVALUE_MAX_08.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_08.TabIndex = 4;
            this.TB_YVALUE_MAX_08.Text = "200";
            this.TB_YVALUE_MAX_08.TextAlign = HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(26, 146);
            this.label16.Name = "label16";
            this.label16.Size = new Size(53, 12);
            this.label16.TabIndex = 24;
            this.label16.Text = "皮相電力";
            // 
            // TB_YVALUE_MAX_05
            // 
            this.TB_YVALUE_MAX_05.Location = new Point(268, 93);
            this.TB_YVALUE_MAX_05.Name = "TB_YVALUE_MAX_05";
            this.TB_YVALUE_MAX_05.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_05.TabIndex = 12;
            this.TB_YVALUE_MAX_05.Text = "200";
            this.TB_YVALUE_MAX_05.TextAlign = HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(199, 96);
            this.label17.Name = "label17";
            this.label17.Size = new Size(53, 12);
            this.label17.TabIndex = 30;
            this.label17.Text = "無効電力";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(328, 28);
            this.label18.Name = "label18";
            this.label18.Size = new Size(37, 12);
            this.label18.TabIndex = 38;
            this.label18.Text = "(下限)";
            // 
            // TB_YVALUE_MAX_03_1
            // 
            this.TB_YVALUE_MAX_03_1.Location = new Point(321, 43);
            this.TB_YVALUE_MAX_03_1.Name = "TB_YVALUE_MAX_03_1";
            this.TB_YVALUE_MAX_03_1.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_03_1.TabIndex = 9;
            this.TB_YVALUE_MAX_03_1.Text = "200";
            this.TB_YVALUE_MAX_03_1.TextAlign = HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(275, 28);
            this.label21.Name = "label21";
            this.label21.Size = new Size(37, 12);
            this.label21.TabIndex = 37;
            this.label21.Text = "(上限)";
            // 
            // TB_YVALUE_MAX_05_1
            // 
            this.TB_YVALUE_MAX_05_1.Location = new Point(322, 93);
            this.TB_YVALUE_MAX_05_1.Name = "TB_YVALUE_MAX_05_1";
            this.TB_YVALUE_MAX_05_1.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_05_1.TabIndex = 13;
            this.TB_YVALUE_MAX_05_1.Text = "200";
            this.TB_YVALUE_MAX_05_1.TextAlign = HorizontalAlignment.Center;
            // 
            // TB_YVALUE_MAX_06_1
            // 
            this.TB_YVALUE_MAX_06_1.Location = new Point(322, 118);
            this.TB_YVALUE_MAX_06_1.Name = "TB_YVALUE_MAX_06_1";
            this.TB_YVALUE_MAX_06_1.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_06_1.TabIndex = 15;
            this.TB_YVALUE_MAX_06_1.Text = "200";
            this.TB_YVALUE_MAX_06_1.TextAlign = HorizontalAlignment.Center;
            // 
            // TB_YVALUE_MAX_04_1
            // 
            this.TB_YVALUE_MAX_04_1.Location = new Point(322, 68);
            this.TB_YVALUE_MAX_04_1.Name = "TB_YVALUE_MAX_04_1";
            this.TB_YVALUE_MAX_04_1.Size = new Size(50, 19);
            this.TB_YVALUE_MAX_04_1.TabIndex = 11;
            this.TB_YVALUE_MAX_04_1.Text = "200";
            this.TB_YVALUE_MAX_04_1.TextAlign = HorizontalAlignment.Center;
            // 
            // Form_SSLogging
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(375, 250);
            this.Controls.Add(this.TB_YVALUE_MAX_05_1);
            this.Controls.Add(this.TB_YVALUE_MAX_06_1);
            this.Controls.Add(this.TB_YVALUE_MAX_04_1);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.TB_YVALUE_MAX_03_1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.TB_YVALUE_MAX_05);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.TB_YVALUE_MAX_08);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.TB_YVALUE_MAX_07);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.TB_YVALUE_MAX_15);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.TB_YVALUE_MAX_06);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.TB_YVALUE_MAX_14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TB_YVALUE_MAX_04);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.TB_YVALUE_MAX_13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.TB_YVALUE_MAX_03);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TB_YVALUE_MAX_12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TB_YVALUE_MAX_02);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TB_YVALUE_MAX_11);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TB_YVALUE_MAX_01);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TB_YVALUE_MAX_10);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TB_YVALUE_MAX_00);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TB_YVALUE_MAX_09);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Form_SSLogging";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Form_SSLogging";
            this.Load += new EventHandler(this.Form_SSLogging_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
