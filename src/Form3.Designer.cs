namespace RenvaBex
{
    partial class Form3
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            this.splitContainer_Entire = new System.Windows.Forms.SplitContainer();
            this.splitContainer_Left = new System.Windows.Forms.SplitContainer();
            this.treeView_all = new System.Windows.Forms.TreeView();
            this.splitContainer_Lower = new System.Windows.Forms.SplitContainer();
            this.button_refreshallfav = new System.Windows.Forms.Button();
            this.panel_lowerlower = new System.Windows.Forms.TableLayoutPanel();
            this.button_Settings = new System.Windows.Forms.Button();
            this.panel_settings1 = new System.Windows.Forms.Panel();
            this.panel_settings2 = new System.Windows.Forms.Panel();
            this.textBox_refresh_num = new System.Windows.Forms.TextBox();
            this.button_settings_save = new System.Windows.Forms.Button();
            this.checkBox_autoexecute = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_refresh_unit = new System.Windows.Forms.ComboBox();
            this.checkBox_autorefresh = new System.Windows.Forms.CheckBox();
            this.tabControl_Series = new System.Windows.Forms.TabControl();
            this.TabPage_Preview = new System.Windows.Forms.TabPage();
            this.seriesPanel_preview = new RenvaBex.SeriesPanel();
            this.timer_refreshall = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripMin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemShow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonInfo = new System.Windows.Forms.Button();
            this.splitContainer_Entire.Panel1.SuspendLayout();
            this.splitContainer_Entire.Panel2.SuspendLayout();
            this.splitContainer_Entire.SuspendLayout();
            this.splitContainer_Left.Panel1.SuspendLayout();
            this.splitContainer_Left.Panel2.SuspendLayout();
            this.splitContainer_Left.SuspendLayout();
            this.splitContainer_Lower.Panel1.SuspendLayout();
            this.splitContainer_Lower.Panel2.SuspendLayout();
            this.splitContainer_Lower.SuspendLayout();
            this.panel_lowerlower.SuspendLayout();
            this.panel_settings1.SuspendLayout();
            this.panel_settings2.SuspendLayout();
            this.tabControl_Series.SuspendLayout();
            this.TabPage_Preview.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStripMin.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_Entire
            // 
            this.splitContainer_Entire.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Entire.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Entire.Name = "splitContainer_Entire";
            this.splitContainer_Entire.Panel1.Controls.Add(this.splitContainer_Left);
            this.splitContainer_Entire.Panel2.Controls.Add(this.tabControl_Series);
            this.splitContainer_Entire.Size = new System.Drawing.Size(784, 560);
            this.splitContainer_Entire.SplitterDistance = 174;
            this.splitContainer_Entire.SplitterWidth = 3;
            this.splitContainer_Entire.TabIndex = 0;
            // 
            // splitContainer_Left
            // 
            this.splitContainer_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Left.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Left.Name = "splitContainer_Left";
            this.splitContainer_Left.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_Left.Panel1.Controls.Add(this.treeView_all);
            this.splitContainer_Left.Panel2.Controls.Add(this.splitContainer_Lower);
            this.splitContainer_Left.Size = new System.Drawing.Size(174, 560);
            this.splitContainer_Left.SplitterDistance = 314;
            this.splitContainer_Left.SplitterWidth = 5;
            this.splitContainer_Left.TabIndex = 0;
            // 
            // treeView_all
            // 
            this.treeView_all.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_all.Location = new System.Drawing.Point(0, 0);
            this.treeView_all.Name = "treeView_all";
            this.treeView_all.Size = new System.Drawing.Size(174, 314);
            this.treeView_all.TabIndex = 0;
            this.treeView_all.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_all_BeforeExpand);
            this.treeView_all.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_all_AfterSelect);
            // 
            // splitContainer_Lower
            // 
            this.splitContainer_Lower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Lower.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Lower.IsSplitterFixed = true;
            this.splitContainer_Lower.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Lower.Name = "splitContainer_Lower";
            this.splitContainer_Lower.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_Lower.Panel1.Controls.Add(this.button_refreshallfav);
            this.splitContainer_Lower.Panel1MinSize = 30;
            this.splitContainer_Lower.Panel2.Controls.Add(this.panel_lowerlower);
            this.splitContainer_Lower.Panel2.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer_Lower.Panel2MinSize = 150;
            this.splitContainer_Lower.Size = new System.Drawing.Size(174, 241);
            this.splitContainer_Lower.SplitterDistance = 30;
            this.splitContainer_Lower.TabIndex = 0;
            // 
            // button_refreshallfav
            // 
            this.button_refreshallfav.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button_refreshallfav.AutoSize = true;
            this.button_refreshallfav.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button_refreshallfav.Location = new System.Drawing.Point(33, 3);
            this.button_refreshallfav.Name = "button_refreshallfav";
            this.button_refreshallfav.Size = new System.Drawing.Size(101, 25);
            this.button_refreshallfav.TabIndex = 1;
            this.button_refreshallfav.Text = "Refresh All Tabs";
            this.button_refreshallfav.UseVisualStyleBackColor = true;
            this.button_refreshallfav.Click += new System.EventHandler(this.button_refreshallfav_Click);
            // 
            // panel_lowerlower
            // 
            this.panel_lowerlower.AutoSize = true;
            this.panel_lowerlower.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_lowerlower.ColumnCount = 1;
            this.panel_lowerlower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 174F));
            this.panel_lowerlower.Controls.Add(this.button_Settings, 0, 0);
            this.panel_lowerlower.Controls.Add(this.panel_settings1, 0, 1);
            this.panel_lowerlower.Controls.Add(this.buttonInfo, 0, 2);
            this.panel_lowerlower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_lowerlower.Location = new System.Drawing.Point(0, 0);
            this.panel_lowerlower.Name = "panel_lowerlower";
            this.panel_lowerlower.RowCount = 3;
            this.panel_lowerlower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panel_lowerlower.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panel_lowerlower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panel_lowerlower.Size = new System.Drawing.Size(174, 207);
            this.panel_lowerlower.TabIndex = 0;
            // 
            // button_Settings
            // 
            this.button_Settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Settings.AutoSize = true;
            this.button_Settings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button_Settings.Location = new System.Drawing.Point(3, 3);
            this.button_Settings.Name = "button_Settings";
            this.button_Settings.Size = new System.Drawing.Size(168, 23);
            this.button_Settings.TabIndex = 0;
            this.button_Settings.Text = "Show Settings";
            this.button_Settings.UseVisualStyleBackColor = true;
            this.button_Settings.Click += new System.EventHandler(this.button_Settings_Click);
            // 
            // panel_settings1
            // 
            this.panel_settings1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_settings1.Controls.Add(this.panel_settings2);
            this.panel_settings1.Location = new System.Drawing.Point(3, 33);
            this.panel_settings1.Name = "panel_settings1";
            this.panel_settings1.Size = new System.Drawing.Size(168, 120);
            this.panel_settings1.TabIndex = 7;
            // 
            // panel_settings2
            // 
            this.panel_settings2.Controls.Add(this.textBox_refresh_num);
            this.panel_settings2.Controls.Add(this.button_settings_save);
            this.panel_settings2.Controls.Add(this.checkBox_autoexecute);
            this.panel_settings2.Controls.Add(this.label1);
            this.panel_settings2.Controls.Add(this.comboBox_refresh_unit);
            this.panel_settings2.Controls.Add(this.checkBox_autorefresh);
            this.panel_settings2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_settings2.Location = new System.Drawing.Point(0, 0);
            this.panel_settings2.Name = "panel_settings2";
            this.panel_settings2.Size = new System.Drawing.Size(168, 120);
            this.panel_settings2.TabIndex = 20;
            this.panel_settings2.Visible = false;
            // 
            // textBox_refresh_num
            // 
            this.textBox_refresh_num.Location = new System.Drawing.Point(41, 25);
            this.textBox_refresh_num.Name = "textBox_refresh_num";
            this.textBox_refresh_num.Size = new System.Drawing.Size(40, 22);
            this.textBox_refresh_num.TabIndex = 6;
            this.textBox_refresh_num.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_refresh_num_KeyPress);
            // 
            // button_settings_save
            // 
            this.button_settings_save.Location = new System.Drawing.Point(59, 90);
            this.button_settings_save.Name = "button_settings_save";
            this.button_settings_save.Size = new System.Drawing.Size(50, 23);
            this.button_settings_save.TabIndex = 5;
            this.button_settings_save.Text = "Save";
            this.button_settings_save.UseVisualStyleBackColor = true;
            this.button_settings_save.Click += new System.EventHandler(this.button_settings_save_Click);
            // 
            // checkBox_autoexecute
            // 
            this.checkBox_autoexecute.AutoSize = true;
            this.checkBox_autoexecute.Location = new System.Drawing.Point(1, 58);
            this.checkBox_autoexecute.Name = "checkBox_autoexecute";
            this.checkBox_autoexecute.Size = new System.Drawing.Size(159, 17);
            this.checkBox_autoexecute.TabIndex = 4;
            this.checkBox_autoexecute.Text = "Auto-execute after reboot";
            this.checkBox_autoexecute.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 28);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "every";
            // 
            // comboBox_refresh_unit
            // 
            this.comboBox_refresh_unit.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_refresh_unit.FormattingEnabled = true;
            this.comboBox_refresh_unit.Items.AddRange(new object[] {
            "minutes",
            "hours",
            "days"});
            this.comboBox_refresh_unit.Location = new System.Drawing.Point(85, 25);
            this.comboBox_refresh_unit.Name = "comboBox_refresh_unit";
            this.comboBox_refresh_unit.Size = new System.Drawing.Size(81, 21);
            this.comboBox_refresh_unit.TabIndex = 2;
            // 
            // checkBox_autorefresh
            // 
            this.checkBox_autorefresh.AutoSize = true;
            this.checkBox_autorefresh.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_autorefresh.Location = new System.Drawing.Point(1, 6);
            this.checkBox_autorefresh.Name = "checkBox_autorefresh";
            this.checkBox_autorefresh.Size = new System.Drawing.Size(91, 17);
            this.checkBox_autorefresh.TabIndex = 0;
            this.checkBox_autorefresh.Text = "Auto-refresh";
            this.checkBox_autorefresh.UseVisualStyleBackColor = true;
            this.checkBox_autorefresh.CheckedChanged += new System.EventHandler(this.checkBox_autorefresh_CheckedChanged);
            // 
            // tabControl_Series
            // 
            this.tabControl_Series.Controls.Add(this.TabPage_Preview);
            this.tabControl_Series.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Series.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Series.Name = "tabControl_Series";
            this.tabControl_Series.SelectedIndex = 0;
            this.tabControl_Series.Size = new System.Drawing.Size(607, 560);
            this.tabControl_Series.TabIndex = 0;
            // 
            // TabPage_Preview
            // 
            this.TabPage_Preview.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.TabPage_Preview.AutoScroll = true;
            this.TabPage_Preview.Controls.Add(this.seriesPanel_preview);
            this.TabPage_Preview.Location = new System.Drawing.Point(4, 24);
            this.TabPage_Preview.Name = "TabPage_Preview";
            this.TabPage_Preview.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage_Preview.Size = new System.Drawing.Size(599, 532);
            this.TabPage_Preview.TabIndex = 0;
            this.TabPage_Preview.Text = "Preview";
            this.TabPage_Preview.UseVisualStyleBackColor = true;
            // 
            // seriesPanel_preview
            // 
            this.seriesPanel_preview.AutoScroll = true;
            this.seriesPanel_preview.BackColor = System.Drawing.Color.MintCream;
            this.seriesPanel_preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seriesPanel_preview.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seriesPanel_preview.Location = new System.Drawing.Point(3, 3);
            this.seriesPanel_preview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.seriesPanel_preview.MinimumSize = new System.Drawing.Size(590, 525);
            this.seriesPanel_preview.Name = "seriesPanel_preview";
            this.seriesPanel_preview.Size = new System.Drawing.Size(593, 526);
            this.seriesPanel_preview.TabIndex = 0;
            // 
            // timer_refreshall
            // 
            this.timer_refreshall.Enabled = true;
            this.timer_refreshall.Interval = 60000;
            this.timer_refreshall.Tick += new System.EventHandler(this.timer_refreshall_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 560);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "G+ Online Notifier Minimized..";
            this.notifyIcon1.BalloonTipTitle = "G+ Online Notifier";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStripMin;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "G+ Online Notifier";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.BalloonTipClosed += new System.EventHandler(this.notifyIcon1_BalloonTipClosed);
            this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClicked);
            this.notifyIcon1.BalloonTipShown += new System.EventHandler(this.notifyIcon1_BalloonTipShown);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStripMin
            // 
            this.contextMenuStripMin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShow,
            this.toolStripSeparator2,
            this.toolStripMenuItemAbout,
            this.toolStripSeparator1,
            this.toolStripMenuItemExit});
            this.contextMenuStripMin.Name = "contextMenuStripMin";
            this.contextMenuStripMin.Size = new System.Drawing.Size(112, 82);
            this.contextMenuStripMin.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripMin_ItemClicked);
            // 
            // toolStripMenuItemShow
            // 
            this.toolStripMenuItemShow.Name = "toolStripMenuItemShow";
            this.toolStripMenuItemShow.Size = new System.Drawing.Size(111, 22);
            this.toolStripMenuItemShow.Text = "Show";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(108, 6);
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Size = new System.Drawing.Size(111, 22);
            this.toolStripMenuItemAbout.Text = "About";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(108, 6);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(111, 22);
            this.toolStripMenuItemExit.Text = "Exit";
            // 
            // buttonInfo
            // 
            this.buttonInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonInfo.Image = ((System.Drawing.Image)(resources.GetObject("buttonInfo.Image")));
            this.buttonInfo.Location = new System.Drawing.Point(3, 173);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new System.Drawing.Size(30, 31);
            this.buttonInfo.TabIndex = 8;
            this.buttonInfo.UseVisualStyleBackColor = true;
            this.buttonInfo.Click += new System.EventHandler(this.buttonInfo_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 582);
            this.Controls.Add(this.splitContainer_Entire);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "G+ Online Notifier";
            this.Load += new System.EventHandler(this.Form3_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form3_FormClosing);
            this.Resize += new System.EventHandler(this.Form3_Resize);
            this.splitContainer_Entire.Panel1.ResumeLayout(false);
            this.splitContainer_Entire.Panel2.ResumeLayout(false);
            this.splitContainer_Entire.ResumeLayout(false);
            this.splitContainer_Left.Panel1.ResumeLayout(false);
            this.splitContainer_Left.Panel2.ResumeLayout(false);
            this.splitContainer_Left.ResumeLayout(false);
            this.splitContainer_Lower.Panel1.ResumeLayout(false);
            this.splitContainer_Lower.Panel1.PerformLayout();
            this.splitContainer_Lower.Panel2.ResumeLayout(false);
            this.splitContainer_Lower.Panel2.PerformLayout();
            this.splitContainer_Lower.ResumeLayout(false);
            this.panel_lowerlower.ResumeLayout(false);
            this.panel_lowerlower.PerformLayout();
            this.panel_settings1.ResumeLayout(false);
            this.panel_settings2.ResumeLayout(false);
            this.panel_settings2.PerformLayout();
            this.tabControl_Series.ResumeLayout(false);
            this.TabPage_Preview.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStripMin.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.SplitContainer splitContainer_Entire;
        private System.Windows.Forms.SplitContainer splitContainer_Left;
        private System.Windows.Forms.TreeView treeView_all;
        private System.Windows.Forms.TabControl tabControl_Series;
        private System.Windows.Forms.TabPage TabPage_Preview;
        private System.Windows.Forms.SplitContainer splitContainer_Lower;
        private System.Windows.Forms.Button button_Settings;
        private System.Windows.Forms.CheckBox checkBox_autorefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_refresh_unit;
        private System.Windows.Forms.Button button_settings_save;
        private System.Windows.Forms.CheckBox checkBox_autoexecute;
        private System.Windows.Forms.TextBox textBox_refresh_num;
        private System.Windows.Forms.Button button_refreshallfav;
        private SeriesPanel seriesPanel_preview;
        private System.Windows.Forms.Timer timer_refreshall;
        private System.Windows.Forms.Panel panel_settings1;
        private System.Windows.Forms.Panel panel_settings2;
        private System.Windows.Forms.TableLayoutPanel panel_lowerlower;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMin;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button buttonInfo;
    }
}
