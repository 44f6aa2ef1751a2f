namespace RenvaBex
{
    partial class SeriesPanel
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
            this.button_series = new System.Windows.Forms.Button();
            this.label_www = new System.Windows.Forms.Label();
            this.label_doc = new System.Windows.Forms.Label();
            this.tableLayoutPanel_doc = new System.Windows.Forms.TableLayoutPanel();
            this.label_EIPmsg = new System.Windows.Forms.Label();
            this.label_Docmsg = new System.Windows.Forms.Label();
            this.checkBox_fav = new System.Windows.Forms.CheckBox();
            this.button_refresh = new System.Windows.Forms.Button();
            this.button_markallread = new System.Windows.Forms.Button();
            this.label_date = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel_EIP = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_series
            // 
            this.button_series.BackColor = System.Drawing.Color.LightSkyBlue;
            this.button_series.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_series.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_series.Location = new System.Drawing.Point(7, 4);
            this.button_series.Margin = new System.Windows.Forms.Padding(4);
            this.button_series.Name = "button_series";
            this.button_series.Size = new System.Drawing.Size(100, 31);
            this.button_series.TabIndex = 0;
            this.button_series.UseVisualStyleBackColor = false;
            this.button_series.Click += new System.EventHandler(this.button_series_Click);
            // 
            // label_www
            // 
            this.label_www.AutoSize = true;
            this.label_www.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_www.ForeColor = System.Drawing.Color.DarkGreen;
            this.label_www.Location = new System.Drawing.Point(3, 0);
            this.label_www.Name = "label_www";
            this.label_www.Size = new System.Drawing.Size(154, 16);
            this.label_www.TabIndex = 4;
            this.label_www.Text = "Product Information";
            // 
            // label_doc
            // 
            this.label_doc.AutoSize = true;
            this.label_doc.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_doc.ForeColor = System.Drawing.Color.DarkGreen;
            this.label_doc.Location = new System.Drawing.Point(3, 0);
            this.label_doc.Name = "label_doc";
            this.label_doc.Size = new System.Drawing.Size(144, 16);
            this.label_doc.TabIndex = 2;
            this.label_doc.Text = "Official Documents";
            // 
            // tableLayoutPanel_doc
            // 
            this.tableLayoutPanel_doc.AutoScroll = true;
            this.tableLayoutPanel_doc.AutoSize = true;
            this.tableLayoutPanel_doc.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.tableLayoutPanel_doc.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_doc.ColumnCount = 5;
            this.tableLayoutPanel_doc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_doc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 490F));
            this.tableLayoutPanel_doc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel_doc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel_doc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.tableLayoutPanel_doc.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_doc.Name = "tableLayoutPanel_doc";
            this.tableLayoutPanel_doc.RowCount = 1;
            this.tableLayoutPanel_doc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_doc.Size = new System.Drawing.Size(860, 100);
            this.tableLayoutPanel_doc.TabIndex = 8;
            // 
            // label_EIPmsg
            // 
            this.label_EIPmsg.AutoSize = true;
            this.label_EIPmsg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_EIPmsg.ForeColor = System.Drawing.Color.Red;
            this.label_EIPmsg.Location = new System.Drawing.Point(157, 3);
            this.label_EIPmsg.Name = "label_EIPmsg";
            this.label_EIPmsg.Size = new System.Drawing.Size(0, 14);
            this.label_EIPmsg.TabIndex = 9;
            // 
            // label_Docmsg
            // 
            this.label_Docmsg.AutoSize = true;
            this.label_Docmsg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Docmsg.ForeColor = System.Drawing.Color.Red;
            this.label_Docmsg.Location = new System.Drawing.Point(157, 3);
            this.label_Docmsg.Name = "label_Docmsg";
            this.label_Docmsg.Size = new System.Drawing.Size(0, 14);
            this.label_Docmsg.TabIndex = 10;
            // 
            // checkBox_fav
            // 
            this.checkBox_fav.AutoSize = true;
            this.checkBox_fav.Location = new System.Drawing.Point(124, 9);
            this.checkBox_fav.Name = "checkBox_fav";
            this.checkBox_fav.Size = new System.Drawing.Size(81, 20);
            this.checkBox_fav.TabIndex = 11;
            this.checkBox_fav.Text = "Favorite";
            this.checkBox_fav.UseVisualStyleBackColor = true;
            this.checkBox_fav.CheckedChanged += new System.EventHandler(this.checkBox_fav_CheckedChanged);
            // 
            // button_refresh
            // 
            this.button_refresh.Location = new System.Drawing.Point(215, 6);
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.Size = new System.Drawing.Size(80, 27);
            this.button_refresh.TabIndex = 13;
            this.button_refresh.Text = "Refresh";
            this.button_refresh.UseVisualStyleBackColor = true;
            this.button_refresh.Click += new System.EventHandler(this.button_refresh_Click);
            // 
            // button_markallread
            // 
            this.button_markallread.Location = new System.Drawing.Point(300, 6);
            this.button_markallread.Name = "button_markallread";
            this.button_markallread.Size = new System.Drawing.Size(120, 27);
            this.button_markallread.TabIndex = 14;
            this.button_markallread.Text = "Mark All Read";
            this.button_markallread.UseVisualStyleBackColor = true;
            this.button_markallread.Click += new System.EventHandler(this.button_markallread_Click);
            // 
            // label_date
            // 
            this.label_date.AutoSize = true;
            this.label_date.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_date.Location = new System.Drawing.Point(430, 12);
            this.label_date.Name = "label_date";
            this.label_date.Size = new System.Drawing.Size(0, 13);
            this.label_date.TabIndex = 15;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(7, 40);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label_www);
            this.splitContainer1.Panel1.Controls.Add(this.label_EIPmsg);
            this.splitContainer1.Panel1MinSize = 20;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel_EIP);
            this.splitContainer1.Size = new System.Drawing.Size(864, 183);
            this.splitContainer1.SplitterDistance = 20;
            this.splitContainer1.TabIndex = 12;
            // 
            // tableLayoutPanel_EIP
            // 
            this.tableLayoutPanel_EIP.AutoScroll = true;
            this.tableLayoutPanel_EIP.AutoSize = true;
            this.tableLayoutPanel_EIP.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.tableLayoutPanel_EIP.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_EIP.ColumnCount = 5;
            this.tableLayoutPanel_EIP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_EIP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 580F));
            this.tableLayoutPanel_EIP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel_EIP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_EIP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel_EIP.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_EIP.Name = "tableLayoutPanel_EIP";
            this.tableLayoutPanel_EIP.RowCount = 1;
            this.tableLayoutPanel_EIP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_EIP.Size = new System.Drawing.Size(863, 100);
            this.tableLayoutPanel_EIP.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Location = new System.Drawing.Point(7, 228);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.label_doc);
            this.splitContainer2.Panel1.Controls.Add(this.label_Docmsg);
            this.splitContainer2.Panel1MinSize = 20;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.AutoScroll = true;
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel_doc);
            this.splitContainer2.Size = new System.Drawing.Size(864, 250);
            this.splitContainer2.SplitterDistance = 20;
            this.splitContainer2.TabIndex = 22;
            // 
            // SeriesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.checkBox_fav);
            this.Controls.Add(this.button_refresh);
            this.Controls.Add(this.button_markallread);
            this.Controls.Add(this.label_date);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.button_series);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SeriesPanel";
            this.Size = new System.Drawing.Size(878, 478);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_series;
        private System.Windows.Forms.Label label_www;
        private System.Windows.Forms.Label label_doc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_doc;
        private System.Windows.Forms.Label label_EIPmsg;
        private System.Windows.Forms.Label label_Docmsg;
        private System.Windows.Forms.CheckBox checkBox_fav;
        private System.Windows.Forms.Button button_refresh;
        private System.Windows.Forms.Button button_markallread;
        private System.Windows.Forms.Label label_date;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_EIP;
    }
}
