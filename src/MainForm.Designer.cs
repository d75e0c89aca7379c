namespace String
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.txtDisp = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFontFile = new System.Windows.Forms.ComboBox();
            this.txtFontSize = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbGravity = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbFontColor = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbBackColor = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdString = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.lbl01 = new System.Windows.Forms.Label();
            this.txtEnd = new System.Windows.Forms.TextBox();
            this.lbl02 = new System.Windows.Forms.Label();
            this.cmdUndo = new System.Windows.Forms.Button();
            this.rad0 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbConvert = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 204);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "文字列";
            // 
            // txtDisp
            // 
            this.txtDisp.Location = new System.Drawing.Point(104, 200);
            this.txtDisp.Name = "txtDisp";
            this.txtDisp.Size = new System.Drawing.Size(444, 19);
            this.txtDisp.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 260);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "フォントファイル";
            // 
            // cmbFontFile
            // 
            this.cmbFontFile.FormattingEnabled = true;
            this.cmbFontFile.Items.AddRange(new object[] {
            "c:\\windows\\fonts\\msgothic.ttc",
            "c:\\windows\\fonts\\msmincho.ttc",
            "c:\\windows\\fonts\\meiryo.ttc",
            "c:\\windows\\fonts\\meiryob.ttc"});
            this.cmbFontFile.Location = new System.Drawing.Point(104, 256);
            this.cmbFontFile.Name = "cmbFontFile";
            this.cmbFontFile.Size = new System.Drawing.Size(444, 20);
            this.cmbFontFile.TabIndex = 3;
            // 
            // txtFontSize
            // 
            this.txtFontSize.Location = new System.Drawing.Point(104, 284);
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Size = new System.Drawing.Size(64, 19);
            this.txtFontSize.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 288);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "フォントサイズ";
            // 
            // cmbGravity
            // 
            this.cmbGravity.FormattingEnabled = true;
            this.cmbGravity.Items.AddRange(new object[] {
            "Northwest",
            "North",
            "Northeast",
            "West",
            "Center",
            "East",
            "Southwest",
            "South",
            "Southeast"});
            this.cmbGravity.Location = new System.Drawing.Point(104, 228);
            this.cmbGravity.Name = "cmbGravity";
            this.cmbGravity.Size = new System.Drawing.Size(168, 20);
            this.cmbGravity.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 232);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "文字の配置";
            // 
            // cmbFontColor
            // 
            this.cmbFontColor.FormattingEnabled = true;
            this.cmbFontColor.Items.AddRange(new object[] {
            "black",
            "white",
            "gray",
            "red",
            "yellow",
            "blue",
            "green",
            "cyan",
            "pink"});
            this.cmbFontColor.Location = new System.Drawing.Point(104, 312);
            this.cmbFontColor.Name = "cmbFontColor";
            this.cmbFontColor.Size = new System.Drawing.Size(168, 20);
            this.cmbFontColor.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 316);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "文字の色";
            // 
            // cmbBackColor
            // 
            this.cmbBackColor.FormattingEnabled = true;
            this.cmbBackColor.Items.AddRange(new object[] {
            "none",
            "black",
            "white",
            "gray",
            "red",
            "yellow",
            "blue",
            "green",
            "cyan",
            "pink"});
            this.cmbBackColor.Location = new System.Drawing.Point(104, 340);
            this.cmbBackColor.Name = "cmbBackColor";
            this.cmbBackColor.Size = new System.Drawing.Size(168, 20);
            this.cmbBackColor.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 344);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "背景色";
            // 
            // cmdString
            // 
            this.cmdString.Location = new System.Drawing.Point(380, 392);
            this.cmdString.Name = "cmdString";
            this.cmdString.Size = new System.Drawing.Size(171, 23);
            this.cmdString.TabIndex = 12;
            this.cmdString.Text = "連続画像に文字を追加する";
            this.cmdString.UseVisualStyleBackColor = true;
            this.cmdString.Click += new System.EventHandler(this.cmdString_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(16, 372);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(532, 12);
            this.lblStatus.TabIndex = 13;
            // 
            // txtStart
            // 
            this.txtStart.Location = new System.Drawing.Point(156, 56);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(64, 19);
            this.txtStart.TabIndex = 15;
            // 
            // lbl01
            // 
            this.lbl01.AutoSize = true;
            this.lbl01.Location = new System.Drawing.Point(12, 60);
            this.lbl01.Name = "lbl01";
            this.lbl01.Size = new System.Drawing.Size(136, 12);
            this.lbl01.TabIndex = 14;
            this.lbl01.Text = "開始フレーム（画像の番号）";
            // 
            // txtEnd
            // 
            this.txtEnd.Location = new System.Drawing.Point(376, 56);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(64, 19);
            this.txtEnd.TabIndex = 17;
            // 
            // lbl02
            // 
            this.lbl02.AutoSize = true;
            this.lbl02.Location = new System.Drawing.Point(232, 60);
            this.lbl02.Name = "lbl02";
            this.lbl02.Size = new System.Drawing.Size(136, 12);
            this.lbl02.TabIndex = 16;
            this.lbl02.Text = "終了フレーム（画像の番号）";
            // 
            // cmdUndo
            // 
            this.cmdUndo.Location = new System.Drawing.Point(200, 392);
            this.cmdUndo.Name = "cmdUndo";
            this.cmdUndo.Size = new System.Drawing.Size(171, 23);
            this.cmdUndo.TabIndex = 18;
            this.cmdUndo.Text = "前回の操作を元に戻す";
            this.cmdUndo.UseVisualStyleBackColor = true;
            this.cmdUndo.Click += new System.EventHandler(this.cmdUndo_Click);
            // 
            // rad0
            // 
            this.rad0.AutoSize = true;
            this.rad0.Location = new System.Drawing.Point(12, 8);
            this.rad0.Name = "rad0";
            this.rad0.Size = new System.Drawing.Size(152, 16);
            this.rad0.TabIndex = 19;
            this.rad0.TabStop = true;
            this.rad0.Text = "全ての画像に文字を入れる";
            this.rad0.UseVisualStyleBackColor = true;
            this.rad0.CheckedChanged += new System.EventHandler(this.rad0_CheckedChanged);
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.Location = new System.Drawing.Point(12, 32);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(201, 16);
            this.rad1.TabIndex = 20;
            this.rad1.TabStop = true;
            this.rad1.Text = "文字を入れる画像フレームを指定する";
            this.rad1.UseVisualStyleBackColor = true;
            this.rad1.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rad1);
            this.panel1.Controls.Add(this.rad0);
            this.panel1.Controls.Add(this.txtEnd);
            this.panel1.Controls.Add(this.lbl02);
            this.panel1.Controls.Add(this.lbl01);
            this.panel1.Controls.Add(this.txtStart);
            this.panel1.Location = new System.Drawing.Point(12, 96);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(536, 92);
            this.panel1.TabIndex = 21;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(139, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "「mogrify」を選択してください";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(361, 12);
            this.label12.TabIndex = 24;
            this.label12.Text = "（※）新しいImageMagickでは「magick mogrify」を、古いImageMagickでは";
            // 
            // cmbConvert
            // 
            this.cmbConvert.FormattingEnabled = true;
            this.cmbConvert.Items.AddRange(new object[] {
            "magick mogrify",
            "mogrify"});
            this.cmbConvert.Location = new System.Drawing.Point(168, 12);
            this.cmbConvert.Name = "cmbConvert";
            this.cmbConvert.Size = new System.Drawing.Size(152, 20);
            this.cmbConvert.TabIndex = 23;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(141, 12);
            this.label11.TabIndex = 22;
            this.label11.Text = "ImageMagick変換ファイル名";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 428);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbConvert);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmdUndo);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cmdString);
            this.Controls.Add(this.cmbBackColor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbFontColor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbGravity);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFontSize);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbFontFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDisp);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "連続画像に文字を追加";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDisp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFontFile;
        private System.Windows.Forms.TextBox txtFontSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbGravity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbFontColor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbBackColor;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button cmdString;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox txtStart;
        private System.Windows.Forms.Label lbl01;
        private System.Windows.Forms.TextBox txtEnd;
        private System.Windows.Forms.Label lbl02;
        private System.Windows.Forms.Button cmdUndo;
        private System.Windows.Forms.RadioButton rad0;
        private System.Windows.Forms.RadioButton rad1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbConvert;
        private System.Windows.Forms.Label label11;
    }
}
