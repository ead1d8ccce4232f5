namespace grepfmt
{
    partial class Form1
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.tbFileNm = new System.Windows.Forms.TextBox();
            this.btnConv = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(442, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择想要变换的grep结果：";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(326, 176);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(100, 19);
            this.tbFileName.TabIndex = 1;
            // 
            // tbFileNm
            // 
            this.tbFileNm.Location = new System.Drawing.Point(322, 237);
            this.tbFileNm.Name = "tbFileNm";
            this.tbFileNm.Size = new System.Drawing.Size(100, 19);
            this.tbFileNm.TabIndex = 2;
            // 
            // btnConv
            // 
            this.btnConv.Location = new System.Drawing.Point(384, 308);
            this.btnConv.Name = "btnConv";
            this.btnConv.Size = new System.Drawing.Size(75, 23);
            this.btnConv.TabIndex = 3;
            this.btnConv.Text = "button1";
            this.btnConv.UseVisualStyleBackColor = true;
            this.btnConv.Click += new System.EventHandler(this.btnConv_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.btnConv);
            this.Controls.Add(this.tbFileNm);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.TextBox tbFileNm;
        private System.Windows.Forms.Button btnConv;
    }
}
