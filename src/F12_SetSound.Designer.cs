namespace WelraVia
{
    partial class F12_SetSound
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
            this.chkNoSound = new System.Windows.Forms.CheckBox();
            this.rdoMid0 = new System.Windows.Forms.RadioButton();
            this.txtMidFile0 = new System.Windows.Forms.TextBox();
            this.rdoMid1 = new System.Windows.Forms.RadioButton();
            this.txtMidFile1 = new System.Windows.Forms.TextBox();
            this.rdoMid2 = new System.Windows.Forms.RadioButton();
            this.txtMidFile2 = new System.Windows.Forms.TextBox();
            this.rdoMid3 = new System.Windows.Forms.RadioButton();
            this.txtMidFile3 = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkNoSound
            // 
            this.chkNoSound.AutoSize = true;
            this.chkNoSound.Location = new System.Drawing.Point(12, 15);
            this.chkNoSound.Name = "chkNoSound";
            this.chkNoSound.Size = new System.Drawing.Size(200, 20);
            this.chkNoSound.TabIndex = 0;
            this.chkNoSound.Text = "効果音を鳴らさない";
            this.chkNoSound.UseVisualStyleBackColor = true;
            // 
            // rdoMid0
            // 
            this.rdoMid0.AutoSize = true;
            this.rdoMid0.Location = new System.Drawing.Point(12, 55);
            this.rdoMid0.Name = "rdoMid0";
            this.rdoMid0.Size = new System.Drawing.Size(90, 20);
            this.rdoMid0.TabIndex = 1;
            this.rdoMid0.TabStop = true;
            this.rdoMid0.Text = "曲1";
            this.rdoMid0.UseVisualStyleBackColor = true;
            // 
            // txtMidFile0
            // 
            this.txtMidFile0.Location = new System.Drawing.Point(110, 52);
            this.txtMidFile0.Name = "txtMidFile0";
            this.txtMidFile0.Size = new System.Drawing.Size(400, 23);
            this.txtMidFile0.TabIndex = 2;
            // 
            // rdoMid1
            // 
            this.rdoMid1.AutoSize = true;
            this.rdoMid1.Location = new System.Drawing.Point(12, 90);
            this.rdoMid1.Name = "rdoMid1";
            this.rdoMid1.Size = new System.Drawing.Size(90, 20);
            this.rdoMid1.TabIndex = 3;
            this.rdoMid1.TabStop = true;
            this.rdoMid1.Text = "曲2";
            this.rdoMid1.UseVisualStyleBackColor = true;
            // 
            // txtMidFile1
            // 
            this.txtMidFile1.Location = new System.Drawing.Point(110, 87);
            this.txtMidFile1.Name = "txtMidFile1";
            this.txtMidFile1.Size = new System.Drawing.Size(400, 23);
            this.txtMidFile1.TabIndex = 4;
            // 
            // rdoMid2
            // 
            this.rdoMid2.AutoSize = true;
            this.rdoMid2.Location = new System.Drawing.Point(12, 125);
            this.rdoMid2.Name = "rdoMid2";
            this.rdoMid2.Size = new System.Drawing.Size(90, 20);
            this.rdoMid2.TabIndex = 5;
            this.rdoMid2.TabStop = true;
            this.rdoMid2.Text = "曲3";
            this.rdoMid2.UseVisualStyleBackColor = true;
            // 
            // txtMidFile2
            // 
            this.txtMidFile2.Location = new System.Drawing.Point(110, 122);
            this.txtMidFile2.Name = "txtMidFile2";
            this.txtMidFile2.Size = new System.Drawing.Size(400, 23);
            this.txtMidFile2.TabIndex = 6;
            // 
            // rdoMid3
            // 
            this.rdoMid3.AutoSize = true;
            this.rdoMid3.Location = new System.Drawing.Point(12, 160);
            this.rdoMid3.Name = "rdoMid3";
            this.rdoMid3.Size = new System.Drawing.Size(90, 20);
            this.rdoMid3.TabIndex = 7;
            this.rdoMid3.TabStop = true;
            this.rdoMid3.Text = "曲4";
            this.rdoMid3.UseVisualStyleBackColor = true;
            // 
            // txtMidFile3
            // 
            this.txtMidFile3.Location = new System.Drawing.Point(110, 157);
            this.txtMidFile3.Name = "txtMidFile3";
            this.txtMidFile3.Size = new System.Drawing.Size(400, 23);
            this.txtMidFile3.TabIndex = 8;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(310, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(415, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // F12_SetSound
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 243);
            this.Controls.Add(this.chkNoSound);
            this.Controls.Add(this.rdoMid0);
            this.Controls.Add(this.txtMidFile0);
            this.Controls.Add(this.rdoMid1);
            this.Controls.Add(this.txtMidFile1);
            this.Controls.Add(this.rdoMid2);
            this.Controls.Add(this.txtMidFile2);
            this.Controls.Add(this.rdoMid3);
            this.Controls.Add(this.txtMidFile3);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F12_SetSound";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "効果音設定";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkNoSound;
        private System.Windows.Forms.RadioButton rdoMid0;
        private System.Windows.Forms.TextBox txtMidFile0;
        private System.Windows.Forms.RadioButton rdoMid1;
        private System.Windows.Forms.TextBox txtMidFile1;
        private System.Windows.Forms.RadioButton rdoMid2;
        private System.Windows.Forms.TextBox txtMidFile2;
        private System.Windows.Forms.RadioButton rdoMid3;
        private System.Windows.Forms.TextBox txtMidFile3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
