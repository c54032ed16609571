namespace VistaWall
{
    partial class FrmConfig
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnFolder = new System.Windows.Forms.Button();
            this.txtMain = new System.Windows.Forms.TextBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.ofdMain = new System.Windows.Forms.OpenFileDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboChangeLocation = new System.Windows.Forms.ComboBox();
            this.txtChangeSeconds = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboChangeMethod = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkExtendAeroColor = new System.Windows.Forms.CheckBox();
            this.btnResetAero = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cMenuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Menu_Main_Config = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Main_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.niMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.btnExit = new System.Windows.Forms.Button();
            this.tmrMain = new System.Windows.Forms.Timer(this.components);
            this.btnDESKTOP = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDoNow = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.cMenuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCount);
            this.groupBox1.Controls.Add(this.btnFolder);
            this.groupBox1.Controls.Add(this.txtMain);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 69);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "壁紙の位置（ワイルドカード * ? が使えます）";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(7, 45);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(97, 12);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "選択されたファイル：";
            // 
            // btnFolder
            // 
            this.btnFolder.BackgroundImage = global::VistaWall.Properties.Resources.folderopen;
            this.btnFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFolder.FlatAppearance.BorderSize = 0;
            this.btnFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolder.Location = new System.Drawing.Point(345, 18);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(19, 19);
            this.btnFolder.TabIndex = 0;
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // txtMain
            // 
            this.txtMain.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtMain.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtMain.Location = new System.Drawing.Point(7, 19);
            this.txtMain.MaxLength = 0;
            this.txtMain.Name = "txtMain";
            this.txtMain.Size = new System.Drawing.Size(332, 19);
            this.txtMain.TabIndex = 1;
            this.txtMain.TextChanged += new System.EventHandler(this.txtMain_TextChanged);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(388, 184);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(194, 23);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "壁紙をはがす(&R)";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // ofdMain
            // 
            this.ofdMain.AddExtension = false;
            this.ofdMain.CheckFileExists = false;
            this.ofdMain.Filter = "画像ファイル(*.bmp;*.jpg;*.gif;*.png)|*.bmp;*.jpg;*.gif;*.png";
            this.ofdMain.Multiselect = true;
            this.ofdMain.RestoreDirectory = true;
            this.ofdMain.SupportMultiDottedExtensions = true;
            this.ofdMain.Title = "画像ファイルを選択";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cboChangeLocation);
            this.groupBox2.Controls.Add(this.txtChangeSeconds);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cboChangeMethod);
            this.groupBox2.Location = new System.Drawing.Point(12, 87);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(370, 102);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "壁紙適用方法";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "壁紙の位置";
            // 
            // cboChangeLocation
            // 
            this.cboChangeLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChangeLocation.FormattingEnabled = true;
            this.cboChangeLocation.Items.AddRange(new object[] {
            "中央に表示",
            "全体に並べて表示",
            "拡大して表示"});
            this.cboChangeLocation.Location = new System.Drawing.Point(167, 60);
            this.cboChangeLocation.Name = "cboChangeLocation";
            this.cboChangeLocation.Size = new System.Drawing.Size(197, 20);
            this.cboChangeLocation.TabIndex = 3;
            // 
            // txtChangeSeconds
            // 
            this.txtChangeSeconds.Location = new System.Drawing.Point(167, 38);
            this.txtChangeSeconds.Name = "txtChangeSeconds";
            this.txtChangeSeconds.Size = new System.Drawing.Size(60, 19);
            this.txtChangeSeconds.TabIndex = 2;
            this.txtChangeSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(233, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "秒";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "変更間隔（0：自動変更しない）";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "変更の順序";
            // 
            // cboChangeMethod
            // 
            this.cboChangeMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChangeMethod.FormattingEnabled = true;
            this.cboChangeMethod.Items.AddRange(new object[] {
            "ランダム",
            "ファイル名順",
            "ファイル名順（逆）",
            "ファイル更新日時順",
            "ファイル更新日時順（逆）"});
            this.cboChangeMethod.Location = new System.Drawing.Point(167, 15);
            this.cboChangeMethod.Name = "cboChangeMethod";
            this.cboChangeMethod.Size = new System.Drawing.Size(197, 20);
            this.cboChangeMethod.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkExtendAeroColor);
            this.groupBox3.Location = new System.Drawing.Point(12, 195);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(370, 137);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "拡張オプション";
            // 
            // chkExtendAeroColor
            // 
            this.chkExtendAeroColor.AutoSize = true;
            this.chkExtendAeroColor.Location = new System.Drawing.Point(6, 18);
            this.chkExtendAeroColor.Name = "chkExtendAeroColor";
            this.chkExtendAeroColor.Size = new System.Drawing.Size(153, 16);
            this.chkExtendAeroColor.TabIndex = 0;
            this.chkExtendAeroColor.Text = "Aeroの色を壁紙に合わせる";
            this.chkExtendAeroColor.UseVisualStyleBackColor = true;
            // 
            // btnResetAero
            // 
            this.btnResetAero.Location = new System.Drawing.Point(388, 213);
            this.btnResetAero.Name = "btnResetAero";
            this.btnResetAero.Size = new System.Drawing.Size(194, 23);
            this.btnResetAero.TabIndex = 7;
            this.btnResetAero.Text = "色をデフォルトに戻す(C)";
            this.btnResetAero.UseVisualStyleBackColor = true;
            this.btnResetAero.Click += new System.EventHandler(this.btnResetAero_Click);
            // 
            // btnHide
            // 
            this.btnHide.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnHide.Location = new System.Drawing.Point(388, 338);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(113, 23);
            this.btnHide.TabIndex = 9;
            this.btnHide.Text = "隠す(&H)";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(12, 338);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(370, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "設定を反映(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cMenuMain
            // 
            this.cMenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Main_Config,
            this.Menu_Main_Exit});
            this.cMenuMain.Name = "cMenuMain";
            this.cMenuMain.Size = new System.Drawing.Size(131, 48);
            // 
            // Menu_Main_Config
            // 
            this.Menu_Main_Config.Name = "Menu_Main_Config";
            this.Menu_Main_Config.Size = new System.Drawing.Size(130, 22);
            this.Menu_Main_Config.Text = "設定(&C)...";
            this.Menu_Main_Config.Click += new System.EventHandler(this.Menu_Main_Config_Click);
            // 
            // Menu_Main_Exit
            // 
            this.Menu_Main_Exit.Name = "Menu_Main_Exit";
            this.Menu_Main_Exit.Size = new System.Drawing.Size(130, 22);
            this.Menu_Main_Exit.Text = "終了(&X)";
            this.Menu_Main_Exit.Click += new System.EventHandler(this.Menu_Main_Exit_Click);
            // 
            // niMain
            // 
            this.niMain.ContextMenuStrip = this.cMenuMain;
            this.niMain.Visible = true;
            this.niMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.niMain_MouseDoubleClick);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnExit.Location = new System.Drawing.Point(507, 338);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "終了(&X)";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tmrMain
            // 
            this.tmrMain.Interval = 1000;
            this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
            // 
            // btnDESKTOP
            // 
            this.btnDESKTOP.Location = new System.Drawing.Point(388, 242);
            this.btnDESKTOP.Name = "btnDESKTOP";
            this.btnDESKTOP.Size = new System.Drawing.Size(194, 23);
            this.btnDESKTOP.TabIndex = 8;
            this.btnDESKTOP.Text = "個人設定の起動(&D)";
            this.btnDESKTOP.UseVisualStyleBackColor = true;
            this.btnDESKTOP.Click += new System.EventHandler(this.btnDESKTOP_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(388, 26);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(194, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "順序のリセット(&Z)";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDoNow
            // 
            this.btnDoNow.Location = new System.Drawing.Point(388, 55);
            this.btnDoNow.Name = "btnDoNow";
            this.btnDoNow.Size = new System.Drawing.Size(194, 23);
            this.btnDoNow.TabIndex = 5;
            this.btnDoNow.Text = "今すぐ実行(&N)";
            this.btnDoNow.UseVisualStyleBackColor = true;
            this.btnDoNow.Click += new System.EventHandler(this.btnDoNow_Click);
            // 
            // FrmConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnHide;
            this.ClientSize = new System.Drawing.Size(594, 373);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnDoNow);
            this.Controls.Add(this.btnResetAero);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnDESKTOP);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmConfig";
            this.Text = "Vista壁紙チェンジャー";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmConfig_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.cMenuMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.TextBox txtMain;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.OpenFileDialog ofdMain;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboChangeMethod;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtChangeSeconds;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboChangeLocation;
        private System.Windows.Forms.CheckBox chkExtendAeroColor;
        private System.Windows.Forms.Button btnResetAero;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.ContextMenuStrip cMenuMain;
        private System.Windows.Forms.ToolStripMenuItem Menu_Main_Config;
        private System.Windows.Forms.ToolStripMenuItem Menu_Main_Exit;
        private System.Windows.Forms.NotifyIcon niMain;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Timer tmrMain;
        private System.Windows.Forms.Button btnDESKTOP;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnDoNow;
    }
}
