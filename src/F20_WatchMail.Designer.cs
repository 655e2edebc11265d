namespace WelraVia
{
    partial class F20_WatchMail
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
            this.components = new System.ComponentModel.Container();
            this.lblWatch = new System.Windows.Forms.Label();
            this.tmrWatch = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblWatch
            // 
            this.lblWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWatch.Location = new System.Drawing.Point(0, 0);
            this.lblWatch.Name = "lblWatch";
            this.lblWatch.Size = new System.Drawing.Size(384, 81);
            this.lblWatch.TabIndex = 0;
            this.lblWatch.Text = "メールを監視しています。";
            this.lblWatch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrWatch
            // 
            this.tmrWatch.Tick += new System.EventHandler(this.tmrWatch_Tick);
            // 
            // F20_WatchMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 81);
            this.Controls.Add(this.lblWatch);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "F20_WatchMail";
            this.Text = "メール受信監視中";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.Form_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Closed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblWatch;
        private System.Windows.Forms.Timer tmrWatch;
    }
}
