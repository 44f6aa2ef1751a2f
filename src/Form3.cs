using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Data;

namespace RenvaBex
{
    public partial class Form3 : Form
    {
        private ProductTreeMgr producttreeMgr = new ProductTreeMgr();
        private SeriesInfoRecorder seriesinfoRecorder = new SeriesInfoRecorder();
        private bool bNotReallyLeave = true;
        private bool bAutoExecute = false;
        private Int32 RefreshingMinutes = 60;
        private XmlDocument settingDoc = new XmlDocument();
        bool bInside = false;
        private string treenodeSelected = "";
        static OnlineUpdaterLauncher onlineUpdaterLauncher = new OnlineUpdaterLauncher();
        static WebServiceMgr webserviceMgr = new WebServiceMgr();

        bool IsRefreshing = false;
        FormLoading frmloading = null;
        public Form3()
        {
            InitializeComponent();
        }
        private void Form3_Load(object sender, EventArgs e)
        {
            onlineUpdaterLauncher.DoLaunch(true);

            Invoke(new MethodInvoker(() =>
            {
                frmloading = new FormLoading();
                frmloading.Show();
                frmloading.Focus();
            }));

            notifyIcon1.ShowBalloonTip(1000);
            WindowState = FormWindowState.Minimized;
            LoadSettings();

            seriesPanel_preview.itemsProcessing += new ItemsProcessing(ProcessItems);
            seriesPanel_preview.seriesProcessing += new SeriesProcessing(ProcessSeries);

            LoadFavoriteTabs();

            // Index 0 is always Preview. If favourite tabs were loaded, the first favourite is
            // shown instead.
            if (tabControl_Series.TabPages.Count > 1)
                tabControl_Series.SelectedTab = tabControl_Series.TabPages[1];
            else
                tabControl_Series.SelectedTab = TabPage_Preview;

            XmlNodeList familyList = producttreeMgr.FamilyList; //initialize the left tree
            TreeNode tn;
            foreach (XmlNode n in familyList)
            {
                tn = treeView_all.Nodes.Add(n.Attributes["Name"].Value);
                tn.ImageIndex = 0;
                tn.Tag = n.Attributes["ID"].Value;
                // The placeholder child makes the node expandable. BeforeExpand replaces it with
                // the real product lines.
                tn.Nodes.Add("*");
            }

            Invoke(new MethodInvoker(() =>
            {
                frmloading.Dispose();
                frmloading = null;
                toolStripStatusLabel1.Text = "";
            }));
        }

        /// <summary>
        /// Closing the window normally only minimizes it to the tray. Only the exit paths clear
        /// bNotReallyLeave, and only then is the recorder saved.
        /// </summary>
        private void Form3_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bNotReallyLeave == true)
            {
                WindowState = FormWindowState.Minimized;
                e.Cancel = true;
            }
            else
            {
                seriesinfoRecorder.Save();
                // The tray icon goes with the program: left to its finalizer, it hangs Mono's exit.
                notifyIcon1.Dispose();
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Minimizing hides the form, so the tray icon becomes the only way to reach it.
        /// </summary>
        private void Form3_Resize(object sender, EventArgs e)
        {
            notifyIcon1.Visible = true;
            //若是最小化，则隐藏当前的窗体
            if (WindowState == FormWindowState.Minimized)
                Hide();
        }

        private void contextMenuStripMin_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == "Exit")
            {
                if (MessageBox.Show("Sure to exit G+ Online Notifier?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    bNotReallyLeave = false;
                    System.Windows.Forms.Application.Exit();
                }
            }
            else if (e.ClickedItem.Text == "About")
                showAboutBox();
            else if (e.ClickedItem.Text == "Show")
            {
                Show();
                WindowState = FormWindowState.Normal;
            }
        }
        private void buttonInfo_Click(object sender, EventArgs e)
        {
            showAboutBox();
        }
        /// <summary>
        /// Only one About box is kept. An open one is brought to the front instead of opening a
        /// second.
        /// </summary>
        private void showAboutBox()
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(AboutBox))
                {
                    f.Show();
                    f.BringToFront();
                    return;
                }
            }
            AboutBox aboutbox = new AboutBox(onlineUpdaterLauncher);
            aboutbox.Show();
            aboutbox.BringToFront();
        }
        /// <summary>
        /// The tray icon's MouseMove handler is detached while a balloon is showing and attached
        /// again when the balloon is clicked or closed.
        /// </summary>
        private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
        {
            notifyIcon1.MouseMove += new MouseEventHandler(notifyIcon1_MouseMove);
        }

        private void notifyIcon1_BalloonTipClosed(object sender, EventArgs e)
        {
            notifyIcon1.MouseMove += new MouseEventHandler(notifyIcon1_MouseMove);
        }
        private void notifyIcon1_BalloonTipShown(object sender, EventArgs e)
        {
            notifyIcon1.MouseMove -= new MouseEventHandler(notifyIcon1_MouseMove);
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }
        private void notifyIcon1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private bool LoadSettings()
        {
            bAutoExecute = RegInfoUtility.LoadToolSettings("AutoExecute", 0) == 1 ? true : false;
            RefreshingMinutes = RegInfoUtility.LoadToolSettings("RefreshingPeriod", 60);
            UpdateAutoStartUtility();
            UpdateSettingsUI();
            return true;
        }

        /// <summary>
        /// Shows RefreshingMinutes in the largest unit that fits, using integer division. For
        /// example, 90 shows as 1 hour and 1500 as 1 day. RefreshingMinutes = 0 means auto-refresh
        /// is off.
        /// </summary>
        private void UpdateSettingsUI()
        {
            checkBox_autoexecute.Checked = bAutoExecute;
            if (RefreshingMinutes == 0)
            {
                checkBox_autorefresh.Checked = false;
            }
            else
            {
                checkBox_autorefresh.Checked = true;

                if (RefreshingMinutes < 60)
                {
                    textBox_refresh_num.Text = RefreshingMinutes.ToString();
                    comboBox_refresh_unit.SelectedIndex = 0;
                }
                else
                {
                    int hours = RefreshingMinutes / 60;
                    if (hours < 24)
                    {
                        textBox_refresh_num.Text = hours.ToString();
                        comboBox_refresh_unit.SelectedIndex = 1;
                    }
                    else
                    {
                        int days = hours / 24;
                        textBox_refresh_num.Text = days.ToString();
                        comboBox_refresh_unit.SelectedIndex = 2;
                    }
                }
            }

            // The timer is restarted so a new period takes effect at once. For example, 60 minutes
            // gives an interval of 60 * 60 * 1000 = 3,600,000 ms. The interval can't pass
            // Int32.MaxValue ms (about 24.8 days), so a longer period ticks at that.
            timer_refreshall.Stop();
            if (RefreshingMinutes > 0)
            {
                timer_refreshall.Interval = (int)Math.Min((long)RefreshingMinutes * 60 * 1000, Int32.MaxValue);
                timer_refreshall.Start();
            }
        }
        private void checkBox_autorefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_autorefresh.Checked == false)
                textBox_refresh_num.Text = "";
        }

        /// <summary>
        /// Only digits and backspace are accepted, so the field holds only a whole number or
        /// nothing.
        /// </summary>
        private void textBox_refresh_num_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                return;
            }
            else
            {
                if (e.KeyChar != '\b')//allow BackSpace for Backspace
                {
                    e.Handled = true;
                }
            }
        }

        private bool SaveSettings()
        {
            RegInfoUtility.SaveToolSettings("AutoExecute", bAutoExecute ? 1 : 0);
            RegInfoUtility.SaveToolSettings("RefreshingPeriod", RefreshingMinutes);
            return true;
        }
        private void button_Settings_Click(object sender, EventArgs e)
        {
            bool bSettingPanelVisibleCurrently = panel_settings2.Visible;
            panel_settings2.Visible = panel_settings2.Visible ? false : true;
            if (bSettingPanelVisibleCurrently == true)
                button_Settings.Text = "Show Settings";
            else
                button_Settings.Text = "Hide Settings";
        }

        private void button_settings_save_Click(object sender, EventArgs e)
        {
            bAutoExecute = checkBox_autoexecute.Checked;

            if (checkBox_autorefresh.Checked == false)
                RefreshingMinutes = 0;
            else
            {
                if (textBox_refresh_num.Text == null || textBox_refresh_num.Text == "")
                {
                    MessageBox.Show("Please enter refreshing period!", "Incorrect Value", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    textBox_refresh_num.Focus();
                    return;
                }
                // The value is converted to minutes according to the unit: index 2 is days
                // (×1440), index 1 is hours (×60), and anything else is minutes.
                int num = Int32.Parse(textBox_refresh_num.Text);
                if (comboBox_refresh_unit.SelectedIndex == 2)
                    RefreshingMinutes = num * 24 * 60;
                else if (comboBox_refresh_unit.SelectedIndex == 1)
                    RefreshingMinutes = num * 60;
                else
                    RefreshingMinutes = num;
            }

            // The order matters here. The registry autostart entry and the timer are updated from
            // the new values before those values are saved.
            UpdateAutoStartUtility();
            UpdateSettingsUI();
            SaveSettings();

            panel_settings2.Visible = false;
            button_Settings.Text = "Show Settings";
        }

        /// <summary>
        /// Autostart points at NotifierInvoker.exe in the application folder, not at this
        /// executable.
        /// </summary>
        private void UpdateAutoStartUtility()
        {
            string BasePath = System.AppDomain.CurrentDomain.BaseDirectory;
            string InvokerFileName = string.Format(@"{0}NotifierInvoker.exe", BasePath);
            if (bAutoExecute)
                RegInfoUtility.SetAutoStart(InvokerFileName);
            else
                RegInfoUtility.UnSetAutoStart();
        }

        /// <summary>
        /// bInside blocks re-entry, because setting SelectedNode below can raise AfterSelect again.
        /// Every early return must reset it, or the tree stops responding to selection.
        /// </summary>
        private void treeView_all_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (bInside == false)
            {
                bInside = true;

                TreeNode m_tn = e.Node;
                // Only leaf nodes are series. Family and product-line nodes always hold a child,
                // either real or the placeholder.
                if (m_tn.GetNodeCount(false) == 0)
                {
                    if (IsRefreshing)
                    {
                        MessageBox.Show("Refresh is in progress. Please try again later!");
                        treeView_all.SelectedNode = null;
                        bInside = false;
                        return;
                    }

                    string seriesNameProcessed = m_tn.Text.Trim();
                    // A series that is already a favourite has its own tab, so that tab is
                    // selected instead of loading the series into Preview.
                    if (seriesinfoRecorder.IsFavoriteSeries(ref seriesNameProcessed) == true)
                    {
                        int m_tpPageIndex = tabControl_Series.TabPages.IndexOfKey("TabPage_" + seriesNameProcessed);
                        tabControl_Series.SelectedTab = tabControl_Series.TabPages[m_tpPageIndex];

                        treenodeSelected = "";
                        treeView_all.SelectedNode = null;
                        bInside = false;
                        return;
                    }

                    Invoke(new MethodInvoker(() =>
                    {
                        frmloading = new FormLoading();
                        frmloading.Show();
                        frmloading.Focus();
                    }));

                    IsRefreshing = true;

                    treenodeSelected = seriesNameProcessed;

                    tabControl_Series.SuspendLayout();

                    RefreshEachTab(treenodeSelected, 0);
                    tabControl_Series.SelectedTab = TabPage_Preview;
                    TabPage_Preview.Text = "Preview_" + treenodeSelected;

                    IsRefreshing = false;

                    tabControl_Series.ResumeLayout(false);

                    treeView_all.SelectedNode = null;

                    Invoke(new MethodInvoker(() =>
                    {
                        frmloading.Dispose();
                        frmloading = null;
                    }));
                }
                bInside = false;
            }
        }

        /// <summary>
        /// Children load lazily on first expand. A "*" placeholder marks a family whose product
        /// lines are not loaded yet. A "#" placeholder marks a product line whose series are not
        /// loaded yet. Series nodes get no placeholder, so they stay leaves.
        /// </summary>
        private void treeView_all_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode tn = e.Node;
            if (tn.Nodes[0].Text == "*")
            {
                tn.Nodes.Clear();
                XmlNodeList productLineList = producttreeMgr.GetProductLineListByFamily((string)tn.Tag, true);
                foreach (XmlNode n in productLineList)
                {
                    TreeNode m = tn.Nodes.Add(n.Attributes["Name"].Value);
                    m.Tag = n.Attributes["ID"].Value;
                    m.ImageIndex = 1;
                    m.SelectedImageIndex = 1;
                    m.Nodes.Add("#");
                }
            }
            else if (tn.Nodes[0].Text == "#")
            {
                tn.Nodes.Clear();
                // The series lookup needs both the family ID, taken from the parent's Tag, and the
                // product line ID.
                string productFamilyID = (string)tn.Parent.Tag;
                XmlNodeList seriesList = producttreeMgr.GetSeriesListByProductLine(productFamilyID, (string)tn.Tag, true);
                foreach (XmlNode n in seriesList)
                {
                    TreeNode m = tn.Nodes.Add(n.Attributes["Name"].Value);
                    m.Tag = n.Attributes["ID"].Value;
                    m.ImageIndex = 2;
                    m.SelectedImageIndex = 2;
                }
            }
        }

        private void LoadFavoriteTabs()
        {
            List<string> favSeries = seriesinfoRecorder.FavoriteSeries;

            for (int i = 0; i < favSeries.Count; i++)
            {
                RefreshEachTab(favSeries[i], -1);
            }
        }

        private delegate void RMTabHandler(string tabKey);
        private void rmTab(string tabKey)
        {
            TabPage tp = tabControl_Series.TabPages[tabKey];
            // The selection leaves the tab first: Mono's TabControl breaks when the selected tab
            // goes with the focus in it.
            tabControl_Series.SelectedTab = TabPage_Preview;
            tabControl_Series.TabPages.RemoveByKey(tabKey);
            if (tp != null)
                tp.Dispose();
        }
        /// <summary>
        /// Fetches one series and shows it; pageIndex sets where the result goes. 0 reuses the
        /// Preview panel, -1 drops any tab keyed "TabPage_" + series and appends a new one at the
        /// end, and any other value drops that tab and inserts the new one at that index. An empty
        /// or null series does nothing.
        /// </summary>
        private void RefreshEachTab(string series, Int32 pageIndex)
        {
            if (series == null || series == "")
                return;

            toolStripStatusLabel1.Text = "Refreshing TabPage of " + series + "...";
            // DoEvents lets the status label repaint before the blocking web service calls below.
            System.Windows.Forms.Application.DoEvents();

            if (frmloading != null)
                frmloading.Focus();

            System.Data.DataTable dtEIP, dtDoc;
            DateTime itemDate = System.DateTime.Now;

            WSQuery(ref series, out dtEIP, out dtDoc);
            seriesinfoRecorder.SeriesLastUpdate(series, ref itemDate, false);

            string tpKey = "TabPage_" + series;

            // Any nonzero pageIndex rebuilds the tab, so the old one must go first. Otherwise two
            // pages would share the key "TabPage_" + series, and IndexOfKey would find only the
            // first.
            if (pageIndex != 0)
            {
                Invoke(new RMTabHandler(rmTab), new object[] { tpKey });
            }

            SeriesPanel panel;
            if (pageIndex != 0)
            {
                panel = new SeriesPanel();
            }
            else
            {
                panel = seriesPanel_preview;
            }

            panel.ShowInfo(ref series, seriesinfoRecorder.IsFavoriteSeries(ref series), ref dtEIP, ref dtDoc, itemDate);

            if (pageIndex != 0)
            {
                TabPage tp = new TabPage();
                tp.Name = tpKey;
                tp.Text = series;

                tp.Controls.Add(panel);
                panel.Dock = DockStyle.Fill;
                Invoke(new MethodInvoker(() =>
                    {
                        if (-1 == pageIndex)
                        {
                            tabControl_Series.TabPages.Add(tp);
                        }
                        else
                        {
                            tabControl_Series.TabPages.Insert(pageIndex, tp);
                        }
                        tabControl_Series.SelectedTab = tp;
                    }
                ));
                // These handlers are wired only for new panels. The Preview panel was wired once
                // in Form3_Load, and wiring it again would make each event run twice.
                panel.itemsProcessing += new ItemsProcessing(ProcessItems);
                panel.seriesProcessing += new SeriesProcessing(ProcessSeries);
            }
            toolStripStatusLabel1.Text = "Refresh Finished!";
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Non-favourite series are marked read on the web service as well. Favourite series are
        /// tracked only in the local recorder.
        /// </summary>
        public bool ProcessItems(string series, ItemOperation oper, ConfigType type, string ID)
        {
            bool ret = seriesinfoRecorder.ProcessItems(series, oper, type, ID);

            if (ret == true)
            {
                if (oper == ItemOperation.MarkRead && (!seriesinfoRecorder.IsFavoriteSeries(ref series)))  //不在Fav里时进行ws通知
                {
                    webserviceMgr.DataTablesMarkItemRead(type, ID);
                }
            }
            return ret;
        }

        /// <summary>
        /// Refresh is handled here and never reaches the recorder. Any other operation is applied
        /// to the recorder first, and the UI changes only if that succeeds.
        /// </summary>
        public bool ProcessSeries(string series, SeriesOperation oper)
        {
            if (oper == SeriesOperation.Refresh)
            {
                if (IsRefreshing)
                {
                    MessageBox.Show("Refresh is in progress. Please try again later!");
                    return false;
                }

                Invoke(new MethodInvoker(() =>
                {
                    frmloading = new FormLoading();
                    frmloading.Show();
                    frmloading.Focus();
                }));

                IsRefreshing = true;
                toolStripStatusLabel1.Text = "Refresh Started...";
                System.Windows.Forms.Application.DoEvents();

                tabControl_Series.SuspendLayout();

                // A series with no tab of its own is the one in Preview, so index 0 makes
                // RefreshEachTab reuse the Preview panel.
                Int32 m_pageInd = tabControl_Series.TabPages.IndexOfKey("TabPage_" + series);
                if (m_pageInd == -1)
                    m_pageInd = 0;

                RefreshEachTab(series, m_pageInd);
                tabControl_Series.SelectedTab = tabControl_Series.TabPages[m_pageInd];

                tabControl_Series.ResumeLayout(false);

                IsRefreshing = false;
                toolStripStatusLabel1.Text = "Refresh Finished!";

                Invoke(new MethodInvoker(() =>
                {
                    frmloading.Dispose();
                    frmloading = null;
                }));

                return true;
            }

            bool ret = seriesinfoRecorder.ProcessSeries(series, oper);
            if (ret == true)
            {
                // do remove control
                if (oper == SeriesOperation.CancelFavorite)
                {
                    tabControl_Series.SuspendLayout();
                    rmTab("TabPage_" + series);
                    tabControl_Series.ResumeLayout(false);
                }
                // do add control			
                else if (oper == SeriesOperation.SetAsFavorite)
                {
                    seriesPanel_preview.SuspendLayout();
                    tabControl_Series.SuspendLayout();

                    SeriesPanel panel = new SeriesPanel();
                    // A new favourite's tables are queried afresh: the last web service query may
                    // be another series, as a refresh-all ends with the last favourite. Preview is
                    // then cleared because that series now has its own tab.
                    DataTable dtEIP, dtDoc;
                    WSQuery(ref series, out dtEIP, out dtDoc);
                    DateTime itemDate = System.DateTime.Now;
                    seriesinfoRecorder.SeriesLastUpdate(series, ref itemDate, true);
                    panel.ShowInfo(ref series, true, ref dtEIP, ref dtDoc, itemDate);

                    TabPage tp = new TabPage();
                    tp.Name = "TabPage_" + series;
                    tp.Text = series;
                    tp.Controls.Add(panel);
                    panel.Dock = DockStyle.Fill;
                    tabControl_Series.TabPages.Add(tp);
                    tabControl_Series.SelectedTab = tp;

                    panel.itemsProcessing += new ItemsProcessing(ProcessItems);
                    panel.seriesProcessing += new SeriesProcessing(ProcessSeries);

                    seriesPanel_preview.CleanLayout();
                    TabPage_Preview.Text = "Preview";
                    treenodeSelected = "";

                    seriesPanel_preview.ResumeLayout(false);
                    tabControl_Series.ResumeLayout(false);
                }
                else if (oper == SeriesOperation.MarkAllRead)
                {
                    if (!seriesinfoRecorder.IsFavoriteSeries(ref series))
                    {
                        webserviceMgr.DataTablesMarkAllRead();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns a bit set. 1 means the series name is empty, 2 means the document query failed,
        /// and 4 means the product info query failed. For example, both queries failing gives 2 | 4
        /// = 6, and 0 means both succeeded.
        /// </summary>
        private Int32 WSQuery(ref string seriesName, out DataTable dtEIP, out DataTable dtDoc)
        {
            dtDoc = null;
            dtEIP = null;

            if (seriesName == null || seriesName == "")
                return 1;

            Int32 retCode = 0;
            WebServiceMgr.WSReturnCode retWSDoc_Code = webserviceMgr.GetDocDataTableFromWWW(ref seriesName, out dtDoc);
            WebServiceMgr.WSReturnCode retWSPInfo_Code = webserviceMgr.GetEIPDataTable(ref seriesName, out dtEIP);
            if (retWSDoc_Code != WebServiceMgr.WSReturnCode.OK)
                retCode |= 2;
            if (retWSPInfo_Code != WebServiceMgr.WSReturnCode.OK)
                retCode |= 4;

            // A suspended account ends the whole application. bNotReallyLeave is cleared first so
            // that FormClosing lets the close through and saves the recorder. The process then ends
            // at once: under Mono the rest of the refresh would run on disposed forms, and its
            // DoEvents would swallow the exit.
            if (retWSDoc_Code == WebServiceMgr.WSReturnCode.AccountSuspended ||
                retWSPInfo_Code == WebServiceMgr.WSReturnCode.AccountSuspended)
            {
                MessageBox.Show("Account Suspended! Please contact with Solbenia representatives!", "Suspended", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                bNotReallyLeave = false;
                System.Windows.Forms.Application.Exit();
                Environment.Exit(0);
            }

            // A series seen for the first time is only recorded and raises no balloon text. Only
            // series already known can report new items.
            if (seriesinfoRecorder.FindSeriesInfo(seriesName) == -1)
            {
                seriesinfoRecorder.AddSeriesInfoWithUnreadList(seriesName, ref dtEIP, ref dtDoc);
            }
            else
            {
                int pInfoChanged = RefreshUnreadItem(ConfigType.ProductInfo, ref seriesName, ref dtEIP);
                int docChanged = RefreshUnreadItem(ConfigType.Document, ref seriesName, ref dtDoc);

                // The balloon text grows across every series in one refresh pass. The refresh-all
                // paths clear it at the start and show it only if something was appended.
                if (pInfoChanged == 1)
                    notifyIcon1.BalloonTipText += string.Format("{0:s} has new product info announced..\n", seriesName);
                if (docChanged == 1)
                    notifyIcon1.BalloonTipText += string.Format("{0:s} has new document released..\n", seriesName);
            }

            return retCode;
        }

        /// <summary>
        /// Returns -1 when the table has one column or none, which is treated as no usable data. It
        /// returns 1 when at least one row is newer than the series' last update, and 0 otherwise.
        /// Matching rows get their "Unread" column set to the string "True".
        /// </summary>
        private int RefreshUnreadItem(ConfigType type, ref string seriesName, ref DataTable dt)
        {
            if (dt.Columns.Count <= 1)
                return -1;

            bool bFound = false;
            DateTime lastUpdate = System.DateTime.Now;
            seriesinfoRecorder.SeriesLastUpdate(seriesName, ref lastUpdate, true);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                DateTime itemDate;
                // Documents are dated by ReleaseDate and product info by LastUpdateDate. Any other
                // type stops the scan, and the result is whatever has been found so far.
                if (ConfigType.Document == type)
                    itemDate = DateTime.Parse(dr["ReleaseDate"].ToString());
                else if (ConfigType.ProductInfo == type)
                    itemDate = DateTime.Parse(dr["LastUpdateDate"].ToString());
                else
                    break; // unknown type!!!

                string ID = dr["ID"].ToString();

                if (itemDate > lastUpdate)   // new item
                {
                    seriesinfoRecorder.AddToSeriesUnreadList(seriesName, type, ID);
                    dr["Unread"] = bool.TrueString;
                    bFound = true;
                }
                else
                {
                    // An item that is older than the last update but was never marked read stays
                    // unread across refreshes.
                    if (true == seriesinfoRecorder.IsInSeriesUnreadList(seriesName, type, ID))
                        dr["Unread"] = bool.TrueString;
                }
            }

            if (bFound == true)
                return 1;
            else
                return 0;
        }

        private void button_refreshallfav_Click(object sender, EventArgs e)
        {
            if (IsRefreshing)
            {
                MessageBox.Show("Refresh is in progress. Please try again later!");
                return;
            }

            IsRefreshing = true;
            toolStripStatusLabel1.Text = "Refresh All Started...";
            notifyIcon1.BalloonTipText = "";

            if (WindowState != FormWindowState.Minimized)
            {
                Invoke(new MethodInvoker(() =>
                {
                    frmloading = new FormLoading();
                    frmloading.Show();
                    frmloading.Focus();
                }));
            }

            // The tab selection is saved here because RefreshEachTab selects each tab it rebuilds.
            // It is restored once all tabs are refreshed.
            Int32 selectedTabInd = tabControl_Series.SelectedIndex;
            if (selectedTabInd == -1)
                selectedTabInd = 0;

            tabControl_Series.SuspendLayout();

            // The Preview series is refreshed in place, and every favourite tab is rebuilt and
            // appended in the recorder's order.
            RefreshEachTab(treenodeSelected, 0);
            LoadFavoriteTabs();

            tabControl_Series.ResumeLayout(false);
            tabControl_Series.SelectedIndex = selectedTabInd;

            IsRefreshing = false;
            toolStripStatusLabel1.Text = "Refresh All Finished!";
            if (notifyIcon1.BalloonTipText.Length != 0)
            {
                notifyIcon1.ShowBalloonTip(10000);
            }

            if (frmloading != null)
            {
                Invoke(new MethodInvoker(() =>
                {
                    frmloading.Dispose();
                    frmloading = null;
                }));
            }
        }

        /// <summary>
        /// A tick that arrives while another refresh is running is skipped, not queued.
        /// </summary>
        private void timer_refreshall_Tick(object sender, EventArgs e)
        {
            if (IsRefreshing)
                return;

            IsRefreshing = true;
            toolStripStatusLabel1.Text = "Auto-Refresh All Started...";
            notifyIcon1.BalloonTipText = "";

            // The loading window appears only when the main window is visible, and it is disposed
            // if it was shown: the window may be restored or minimized while the refresh runs.
            if (WindowState != FormWindowState.Minimized)
            {
                Invoke(new MethodInvoker(() =>
                {
                    frmloading = new FormLoading();
                    frmloading.Show();
                    frmloading.Focus();
                }));
            }

            Int32 selectedTabInd = tabControl_Series.SelectedIndex;
            if (selectedTabInd == -1)
                selectedTabInd = 0;

            tabControl_Series.SuspendLayout();

            RefreshEachTab(treenodeSelected, 0);
            LoadFavoriteTabs();

            tabControl_Series.ResumeLayout(false);
            tabControl_Series.SelectedIndex = selectedTabInd;

            IsRefreshing = false;
            toolStripStatusLabel1.Text = "Auto-Refresh All Finished!";
            if (notifyIcon1.BalloonTipText.Length != 0)
                notifyIcon1.ShowBalloonTip(10000);

            if (frmloading != null)
            {
                Invoke(new MethodInvoker(() =>
                {
                    frmloading.Dispose();
                    frmloading = null;
                }));
            }
        }

    }
}
