namespace RenvaBex
{
    partial class PanelItem_EIP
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_Marked = new System.Windows.Forms.CheckBox();
            this.richTextBox_content = new System.Windows.Forms.RichTextBox();
            this.label_date = new System.Windows.Forms.Label();
            this.linkLabel_File = new System.Windows.Forms.LinkLabel();
            this.linkLabel_url = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // checkBox_Marked
            // 
            this.checkBox_Marked.AutoSize = true;
            this.checkBox_Marked.Location = new System.Drawing.Point(0, 12);
            this.checkBox_Marked.Name = "checkBox_Marked";
            this.checkBox_Marked.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Marked.TabIndex = 0;
            this.checkBox_Marked.UseVisualStyleBackColor = true;
            this.checkBox_Marked.Visible = false;
            // 
            // richTextBox_content
            // 
            this.richTextBox_content.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.richTextBox_content.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_content.Location = new System.Drawing.Point(21, 5);
            this.richTextBox_content.Name = "richTextBox_content";
            this.richTextBox_content.ReadOnly = true;
            this.richTextBox_content.Size = new System.Drawing.Size(629, 44);
            this.richTextBox_content.TabIndex = 1;
            this.richTextBox_content.Text = "";
            this.richTextBox_content.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
            // 
            // label_date
            // 
            this.label_date.AutoSize = true;
            this.label_date.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_date.Location = new System.Drawing.Point(666, 10);
            this.label_date.Name = "label_date";
            this.label_date.Size = new System.Drawing.Size(0, 13);
            this.label_date.TabIndex = 2;
            // 
            // linkLabel_File
            // 
            this.linkLabel_File.AutoSize = true;
            this.linkLabel_File.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_File.Location = new System.Drawing.Point(750, 11);
            this.linkLabel_File.Name = "linkLabel_File";
            this.linkLabel_File.Size = new System.Drawing.Size(36, 13);
            this.linkLabel_File.TabIndex = 3;
            this.linkLabel_File.TabStop = true;
            this.linkLabel_File.Text = "[File]";
            // 
            // linkLabel_url
            // 
            this.linkLabel_url.AutoSize = true;
            this.linkLabel_url.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_url.Location = new System.Drawing.Point(793, 11);
            this.linkLabel_url.Name = "linkLabel_url";
            this.linkLabel_url.Size = new System.Drawing.Size(39, 13);
            this.linkLabel_url.TabIndex = 4;
            this.linkLabel_url.TabStop = true;
            this.linkLabel_url.Text = "[URL]";
            // 
            // PanelItem_EIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.Controls.Add(this.linkLabel_url);
            this.Controls.Add(this.linkLabel_File);
            this.Controls.Add(this.label_date);
            this.Controls.Add(this.richTextBox_content);
            this.Controls.Add(this.checkBox_Marked);
            this.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PanelItem_EIP";
            this.Size = new System.Drawing.Size(835, 52);
            this.Click += new System.EventHandler(this.PanelItem_EIP_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_Marked;
        private System.Windows.Forms.RichTextBox richTextBox_content;
        private System.Windows.Forms.Label label_date;
        private System.Windows.Forms.LinkLabel linkLabel_File;
        private System.Windows.Forms.LinkLabel linkLabel_url;
    }
}
