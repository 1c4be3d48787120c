namespace DigitalTextBox
{
    partial class CombinedTextBoxWithButton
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.but = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Size = new System.Drawing.Size(88, 20);
            // 
            // but
            // 
            this.but.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.but.Location = new System.Drawing.Point(168, 6);
            this.but.Name = "but";
            this.but.Size = new System.Drawing.Size(28, 23);
            this.but.TabIndex = 2;
            this.but.Text = "..";
            this.but.UseVisualStyleBackColor = true;
            this.but.Click += new System.EventHandler(this.but_Click);
            // 
            // CombinedTextBoxWithButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.but);
            this.Name = "CombinedTextBoxWithButton";
            this.Size = new System.Drawing.Size(199, 40);
            this.Controls.SetChildIndex(this.but, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button but;
    }
}
