namespace WelraVia
{
    partial class F00_Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdView = new System.Windows.Forms.DataGridView();
            this.mnuSetBase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuSetSound = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdView)).BeginInit();
            this.mnuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.grdView);
            this.panel1.Location = new System.Drawing.Point(0, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(775, 478);
            this.panel1.TabIndex = 3;
            // 
            // grdView
            // 
            this.grdView.AllowUserToAddRows = false;
            this.grdView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdView.Location = new System.Drawing.Point(0, 0);
            this.grdView.Name = "grdView";
            this.grdView.ReadOnly = true;
            this.grdView.RowTemplate.Height = 21;
            this.grdView.Size = new System.Drawing.Size(771, 474);
            this.grdView.TabIndex = 0;
            // 
            // mnuSetBase
            // 
            this.mnuSetBase.Name = "mnuSetBase";
            this.mnuSetBase.Size = new System.Drawing.Size(106, 27);
            this.mnuSetBase.Text = "基本設定(&B)";
            this.mnuSetBase.Click += new System.EventHandler(this.mnuSetBase_Click);
            // 
            // mnuWatch
            // 
            this.mnuWatch.Name = "mnuWatch";
            this.mnuWatch.Size = new System.Drawing.Size(81, 27);
            this.mnuWatch.Text = "監視(&W)";
            this.mnuWatch.Click += new System.EventHandler(this.mnuWatch_Click);
            // 
            // mnuView
            // 
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(106, 27);
            this.mnuView.Text = "一覧表示(&V)";
            this.mnuView.Click += new System.EventHandler(this.mnuView_Click);
            // 
            // mnuStrip
            // 
            this.mnuStrip.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.mnuStrip.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mnuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuView,
            this.mnuWatch,
            this.mnuSetBase,
            this.mnuSetSound,
            this.mnuEnd});
            this.mnuStrip.Location = new System.Drawing.Point(0, 0);
            this.mnuStrip.Name = "mnuStrip";
            this.mnuStrip.Size = new System.Drawing.Size(775, 31);
            this.mnuStrip.TabIndex = 2;
            this.mnuStrip.Text = "menuStrip1";
            // 
            // mnuSetSound
            // 
            this.mnuSetSound.Name = "mnuSetSound";
            this.mnuSetSound.Size = new System.Drawing.Size(121, 27);
            this.mnuSetSound.Text = "効果音設定(&S)";
            this.mnuSetSound.Click += new System.EventHandler(this.mnuSetSound_Click);
            // 
            // mnuEnd
            // 
            this.mnuEnd.Name = "mnuEnd";
            this.mnuEnd.Size = new System.Drawing.Size(76, 27);
            this.mnuEnd.Text = "終了(&X)";
            this.mnuEnd.Click += new System.EventHandler(this.mnuEnd_Click);
            // 
            // F00_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 510);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mnuStrip);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "F00_Main";
            this.Text = "メール受信監視ソフト";
            this.Load += new System.EventHandler(this.Form_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Closed);
            this.Resize += new System.EventHandler(this.Form_Resize);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdView)).EndInit();
            this.mnuStrip.ResumeLayout(false);
            this.mnuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView grdView;
        private System.Windows.Forms.ToolStripMenuItem mnuSetBase;
        private System.Windows.Forms.ToolStripMenuItem mnuWatch;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.MenuStrip mnuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuEnd;
        private System.Windows.Forms.ToolStripMenuItem mnuSetSound;
    }
}
