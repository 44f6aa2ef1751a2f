/*
 * Shows one series in two sections, notices and FAQ above and documents, boards and tools below,
 * each rebuilt from a DataTable into a TableLayoutPanel with one row of controls per item.
 * ShowInfo is the entry point: it either shows a message table's text or calls AddToTable_EIP and
 * AddToTable_Doc, which write a header row and then call the matching AddTableRow method for each
 * category, passing a running row index along by ref. User actions leave the panel through two
 * events: itemsProcessing when one item is clicked, and seriesProcessing for refresh,
 * mark-all-read and the favorite box. The read style is applied only when the subscriber's return
 * value is true. Item text boxes carry a Tag made of a one-digit type prefix followed by the item
 * ID, which rtb_Click splits apart again. SeriesInfoTree is a separate TreeView holding a root
 * node for the series with two fixed child nodes.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RenvaBex
{
    public partial class SeriesPanel : UserControl
    {
        /// <summary>
        /// Raised with the button's series name, ItemOperation.MarkRead, the ConfigType parsed from
        /// the Tag and the item ID. Its bool result decides whether the clicked item is restyled.
        /// </summary>
        public event ItemsProcessing itemsProcessing;
        /// <summary>
        /// Raised with the button's series name and a SeriesOperation. Only the mark-all-read
        /// handler uses its return value.
        /// </summary>
        public event SeriesProcessing seriesProcessing;

        public SeriesPanel()
        {
            InitializeComponent();
            // The favorite box stays disabled until ShowInfo has named a series, so no favorite
            // operation can be raised for an empty panel. CleanLayout disables it again.
            checkBox_fav.Enabled = false;
        }

        /// <summary>
        /// Fills the panel for one series. The ref arguments are only read, never reassigned.
        /// Setting Checked here raises checkBox_fav_CheckedChanged whenever the value changes, so
        /// seriesProcessing can fire during display and not only on a user click. A null table
        /// leaves that section's old rows in place and sets "NO DATA" on its message label.
        /// WebServiceMgr's message table (one column, "Msg") empties its section and shows the
        /// message instead. itemDate is the series' last update.
        /// </summary>
        public void ShowInfo(ref string seriesName, bool IsFavorite, ref DataTable dtEIP, ref DataTable dtDoc, DateTime itemDate)
        {
            checkBox_fav.Enabled = true;
            button_series.Text = seriesName;
            checkBox_fav.Checked = IsFavorite;
            label_date.Text = "Last update: " + itemDate.ToString("g");

            if (dtEIP != null)
            {
                // For an item table, ShowMessage has already cleared the message label before the
                // table is rebuilt.
                if (!ShowMessage(dtEIP, label_EIPmsg, tableLayoutPanel_EIP))
                    AddToTable_EIP(ref dtEIP);
            }
            else
                label_EIPmsg.Text = "NO DATA";
            if (dtDoc != null)
            {
                if (!ShowMessage(dtDoc, label_Docmsg, tableLayoutPanel_doc))
                    AddToTable_Doc(ref dtDoc);
            }
            else
                label_Docmsg.Text = "NO DATA";
        }

        /// <summary>
        /// Sets the section's message label from a message table, or clears it for a table of
        /// items. Returns true for a message table, whose section is emptied.
        /// </summary>
        private bool ShowMessage(DataTable dt, Label label_msg, TableLayoutPanel table)
        {
            // A table counts as a message only with exactly one column named "Msg". For example,
            // columns {Msg} give true and {Msg, ID} give false. A message table must hold at least
            // one row, because Rows[0] is read.
            bool isMessage = dt.Columns.Count == 1 && dt.Columns.Contains("Msg");
            label_msg.Text = isMessage ? dt.Rows[0]["Msg"].ToString() : "";
            if (isMessage)
                ClearTable(table);
            return isMessage;
        }

        private static void ClearTable(TableLayoutPanel table)
        {
            foreach (Control c in table.Controls)
                c.Dispose();
            // Clear detaches whatever children remain, so the table starts empty for the rebuild.
            table.Controls.Clear();
        }

        /// <summary>
        /// Empties the panel once its series has a tab of its own. Favorite is unticked without
        /// sending CancelFavorite for that series.
        /// </summary>
        public void CleanLayout()
        {
            ClearTable(tableLayoutPanel_EIP);
            ClearTable(tableLayoutPanel_doc);
            label_EIPmsg.Text = "";
            label_Docmsg.Text = "";
            button_series.Text = "";
            label_date.Text = "";
            // The handler is detached while Checked is reset and reattached afterwards. This keeps
            // later user clicks and later ShowInfo calls sending favorite operations.
            checkBox_fav.CheckedChanged -= new EventHandler(checkBox_fav_CheckedChanged);
            checkBox_fav.Checked = false;
            checkBox_fav.CheckedChanged += new EventHandler(checkBox_fav_CheckedChanged);
            // Stays disabled until the next ShowInfo.
            checkBox_fav.Enabled = false;
        }

        private void AddToTable_EIP(ref DataTable dt)
        {
            // Layout is suspended so that the many Add calls below are laid out once, at the
            // ResumeLayout at the end, and not after each control.
            tableLayoutPanel_EIP.SuspendLayout();
            ClearTable(tableLayoutPanel_EIP);

            Label label1 = new Label();
            label1.Font = new Font("Verdana", 8.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.DarkSlateGray;
            label1.BackColor = Color.PaleGoldenrod;
            label1.Text = "Important Notices";
            label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel_EIP.Controls.Add(label1, 0, 0);
            // The header spans all the panel's columns, so it covers the whole row.
            tableLayoutPanel_EIP.SetColumnSpan(label1, tableLayoutPanel_EIP.ColumnCount);

            // prevRowCnt is the next free row index, shared by ref with AddTableRow_EIP. With 3
            // notices, the notices fill rows 1 to 3 and the index becomes 4. The FAQ header then
            // goes in row 4, and FAQ items start at row 5.
            int prevRowCnt = 1;
            AddTableRow_EIP(ref dt, EIPType.ImportantNotes, ref prevRowCnt);

            Label label2 = new Label();
            label2.Font = new Font("Verdana", 8.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.DarkSlateGray;
            label2.BackColor = Color.PaleGoldenrod;
            label2.Text = "FAQ";
            label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // The second header goes in the first row left free by the notices section.
            tableLayoutPanel_EIP.Controls.Add(label2, 0, prevRowCnt);
            tableLayoutPanel_EIP.SetColumnSpan(label2, tableLayoutPanel_EIP.ColumnCount);
            prevRowCnt++;

            AddTableRow_EIP(ref dt, EIPType.FAQ, ref prevRowCnt);

            tableLayoutPanel_EIP.ResumeLayout();
        }

        private void AddTableRow_EIP(ref DataTable dt, EIPType type, ref int prevRowCnt)
        {
            string  category = "";
            // The category string must equal the Class column's values exactly. A type outside the
            // switch leaves it empty and matches only rows whose Class is empty.
            switch (type)
            {
                case EIPType.ImportantNotes: category = "Important Notes"; break;                                
                case EIPType.FAQ: category = "FAQ"; break;
            }

            int rowAdded = 0;  
            // Clone copies the schema without rows. The matching rows are then imported in the
            // sort order Select returns, newest LastUpdateDate first.
            DataTable dtTemp = dt.Clone();
            foreach (DataRow row in dt.Select("Class = '" + category + "'", "LastUpdateDate desc"))
                dtTemp.ImportRow(row);            
            // An empty category still takes one row, a spanning "No data" label, so the running
            // index advances by one and the next header lands below it.
            if (dtTemp.Rows.Count == 0)
            {
                Label label_no = new Label();
                label_no.Text = "No data";
                label_no.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                tableLayoutPanel_EIP.Controls.Add(label_no, 0, rowAdded + prevRowCnt);
                tableLayoutPanel_EIP.SetColumnSpan(label_no, tableLayoutPanel_EIP.ColumnCount);
                rowAdded++;

                prevRowCnt = prevRowCnt + rowAdded;
                return;
            }

            // Each item fills one row: a hidden check box in column 0, the content in column 1,
            // the date in column 2, and optional file and URL links in columns 3 and 4.
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {                
                string str = dtTemp.Rows[i]["ID"].ToString();
                // The check box is invisible and only holds the item ID in its Tag.
                CheckBox checkBox = new CheckBox();
                checkBox.Tag = str;
                checkBox.Visible = false;
                tableLayoutPanel_EIP.Controls.Add(checkBox, 0, rowAdded + prevRowCnt);

                // The Unread value is converted with Convert.ToBoolean. A DBNull value there
                // throws InvalidCastException, so the column needs a value on every row.
                bool isUnread = Convert.ToBoolean(dtTemp.Rows[i]["Unread"]);

                str = dtTemp.Rows[i]["Content"].ToString();
                RichTextBox rtb = new RichTextBox();
                rtb.Width = 550;
                rtb.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                rtb.AppendText(str);
                rtb.Multiline = true;
                rtb.WordWrap = true;
                rtb.Dock = DockStyle.Top;
                rtb.BorderStyle = BorderStyle.None;
                rtb.ReadOnly = true;
                // The Tag is a type prefix plus the ID. For ID "57" it becomes "057", which
                // rtb_Click splits into type 0 and ID "57". Document rows use prefix "1".
                rtb.Tag = "0" + dtTemp.Rows[i]["ID"].ToString();               
                rtb.Click += new EventHandler(rtb_Click);
                rtb.TextChanged += new EventHandler(richTextBox_TextChanged);                
                tableLayoutPanel_EIP.Controls.Add(rtb, 1, rowAdded + prevRowCnt);

                rtb.BackColor = Color.LightGoldenrodYellow;
                // Read items use the regular 9.75 font in the default color. Unread items are bold
                // and steel blue until MarkReadStyle switches them back to the read look.
                if (!isUnread)
                    rtb.Font = new Font("Verdana", 9.75f);
                else
                {
                    rtb.ForeColor = Color.SteelBlue;
                    rtb.Font = new Font("Verdana", 8.75f, FontStyle.Bold);
                }

                str = dtTemp.Rows[i]["LastUpdateDate"].ToString();
                DateTime dtDT;
                // When parsing fails, dtDT stays DateTime.MinValue, so an empty or malformed date
                // shows MinValue's short date and no exception is thrown.
                DateTime.TryParse(str, out dtDT);
                Label label1 = new Label();
                label1.Text = dtDT.ToShortDateString();
                label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                tableLayoutPanel_EIP.Controls.Add(label1, 2, rowAdded + prevRowCnt);

                str = dtTemp.Rows[i]["FileURL"].ToString();
                // Without a FileURL, column 3 of the row stays empty. The URL link below follows
                // the same rule for column 4.
                if (!string.IsNullOrEmpty(str))
                {
                    LinkLabel linkLabel1 = new LinkLabel();
                    linkLabel1.Text = "[File]";                    
                    // The default link area is cleared. The added link then covers exactly the text
                    // "[File]" and carries the target in LinkData.
                    linkLabel1.LinkArea = new LinkArea(0, 0);
                    // The raw string is stored as LinkData and is checked only when the link is
                    // clicked.
                    linkLabel1.Links.Add(0, linkLabel1.Text.Length, str);
                    linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(lnk_LinkClicked);
                    linkLabel1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    tableLayoutPanel_EIP.Controls.Add(linkLabel1, 3, rowAdded + prevRowCnt);
                }

                str = dtTemp.Rows[i]["URL"].ToString();
                if (!string.IsNullOrEmpty(str))
                {
                    LinkLabel linkLabel1 = new LinkLabel();
                    linkLabel1.Text = "[URL]";
                    linkLabel1.LinkArea = new LinkArea(0, 0);
                    linkLabel1.Links.Add(0, linkLabel1.Text.Length, str);
                    linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(lnk_LinkClicked);
                    linkLabel1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    tableLayoutPanel_EIP.Controls.Add(linkLabel1, 4, rowAdded + prevRowCnt);
                }
                rowAdded++;
            }
            prevRowCnt = prevRowCnt + rowAdded;            
        }

        private void lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link is marked visited before it is checked, so a rejected target also shows as
            // visited.
            e.Link.Visited = true;            
            Uri uri;
            // Only absolute http or https targets are opened. A relative path or a file-scheme
            // value returns false and the click does nothing more.
            if (!IsWebLink(e.Link.LinkData as string, out uri))
                return;
            Process.Start(uri.AbsoluteUri);
        }

        private static bool IsWebLink(string link, out Uri uri)
        {
            uri = null;
            // Surrounding whitespace is trimmed before parsing, so a padded address is still
            // accepted.
            if (string.IsNullOrEmpty(link) || !Uri.TryCreate(link.Trim(), UriKind.Absolute, out uri))
                return false;
            return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
        }

        private void AddToTable_Doc(ref DataTable dt)
        {
            tableLayoutPanel_doc.SuspendLayout();
            ClearTable(tableLayoutPanel_doc);

            Label label1 = new Label();
            label1.Font = new Font("Verdana", 8.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.DarkSlateGray;
            label1.BackColor = Color.PaleGoldenrod;
            label1.Text = "Document";
            label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel_doc.Controls.Add(label1, 0, 0);
            tableLayoutPanel_doc.SetColumnSpan(label1, tableLayoutPanel_doc.ColumnCount);

            // The same running row index is shared across three sections, and each header takes
            // the row that follows the previous section.
            int prevRowCnt = 1;
            AddTableRow_Doc(ref dt, DocType.document, ref prevRowCnt);

            Label label2 = new Label();
            label2.Font = new Font("Verdana", 8.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.DarkSlateGray;
            label2.BackColor = Color.PaleGoldenrod;
            label2.Text = "Board";
            label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel_doc.Controls.Add(label2, 0, prevRowCnt);
            tableLayoutPanel_doc.SetColumnSpan(label2, tableLayoutPanel_doc.ColumnCount);
            prevRowCnt++;

            AddTableRow_Doc(ref dt, DocType.board, ref prevRowCnt);

            Label label3 = new Label();
            label3.Font = new Font("Verdana", 8.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.DarkSlateGray;
            label3.BackColor = Color.PaleGoldenrod;
            label3.Text = "Tool";
            label3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel_doc.Controls.Add(label3, 0, prevRowCnt);
            tableLayoutPanel_doc.SetColumnSpan(label3, tableLayoutPanel_doc.ColumnCount);
            prevRowCnt++;

            AddTableRow_Doc(ref dt, DocType.tool, ref prevRowCnt);

            tableLayoutPanel_doc.ResumeLayout();
        }

        private void AddTableRow_Doc(ref DataTable dt, DocType type, ref int prevRowCnt)
        {           
            string category = "";
            switch (type)
            {
                case DocType.document: category = "document"; break;
                case DocType.board: category = "board"; break;
                case DocType.tool: category = "tool"; break;
            }

            int rowAdded = 0;            
            DataTable dtTemp = dt.Clone();
            // Rows are sorted by name and then by newest release, so several releases of one
            // document appear together with the latest first.
            foreach (DataRow row in dt.Select("DocType = '" + category + "'", "DocName asc, ReleaseDate desc"))
                dtTemp.ImportRow(row);

            // Unlike the notices table, an empty category adds no rows, so its header is followed
            // directly by the next header.
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {                
                string str = dtTemp.Rows[i]["ID"].ToString();
                CheckBox checkBox = new CheckBox();
                checkBox.Tag = str;
                checkBox.Visible = false;
                tableLayoutPanel_doc.Controls.Add(checkBox, 0, rowAdded + prevRowCnt);

                bool isUnread = Convert.ToBoolean(dtTemp.Rows[i]["Unread"]);

                str = dtTemp.Rows[i]["DocName"].ToString();
                RichTextBox rtb = new RichTextBox();
                rtb.Width = 465;
                rtb.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                rtb.AppendText(str);
                rtb.Multiline = true;
                rtb.WordWrap = true;
                rtb.Dock = DockStyle.Top;
                rtb.BorderStyle = BorderStyle.None;
                rtb.ReadOnly = true;
                // Prefix "1" marks document rows for rtb_Click.
                rtb.Tag = "1" + dtTemp.Rows[i]["ID"].ToString();
                rtb.Click += new EventHandler(rtb_Click);
                rtb.TextChanged += new EventHandler(richTextBox_TextChanged);
                tableLayoutPanel_doc.Controls.Add(rtb, 1, rowAdded + prevRowCnt);

                rtb.BackColor = Color.LightGoldenrodYellow;
                if (!isUnread)
                    rtb.Font = new Font("Verdana", 9.75f);
                else
                {
                    rtb.ForeColor = Color.SteelBlue;
                    rtb.Font = new Font("Verdana", 8.75f, FontStyle.Bold);
                }

                // The version is shown as plain text, with no parsing.
                str = dtTemp.Rows[i]["LatestVersion"].ToString();
                Label label1 = new Label();
                label1.Text = str;
                label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                tableLayoutPanel_doc.Controls.Add(label1, 2, rowAdded + prevRowCnt);

                str = dtTemp.Rows[i]["ReleaseDate"].ToString();
                DateTime dtDT;
                DateTime.TryParse(str, out dtDT);
                label1 = new Label();
                label1.Text = dtDT.ToShortDateString();
                label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                tableLayoutPanel_doc.Controls.Add(label1, 3, rowAdded + prevRowCnt);
                
                str = dtTemp.Rows[i]["FileName"].ToString();
                // The file-name box has no Tag, which keeps it out of the mark-all-read restyling.
                if (!string.IsNullOrEmpty(str))
                {
                    RichTextBox rtb2 = new RichTextBox();
                    rtb2.AppendText(str);
                    rtb2.Multiline = true;
                    rtb2.WordWrap = true;
                    rtb2.Dock = DockStyle.Top;
                    rtb2.BorderStyle = BorderStyle.None;
                    rtb2.ReadOnly = true;
                    rtb2.BackColor = Color.LightGoldenrodYellow;
                    rtb2.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                    // GetPositionFromCharIndex gives the top of the last character's line, so a
                    // one-line name yields 0 and takes the 16-pixel fallback.
                    rtb2.Height = rtb2.GetPositionFromCharIndex(rtb2.Text.Length - 1).Y;
                    if (rtb2.Height == 0)
                        rtb2.Height = 16;
                    tableLayoutPanel_doc.Controls.Add(rtb2, 4, rowAdded + prevRowCnt);
                }                
                rowAdded++;
            }
            prevRowCnt = prevRowCnt + rowAdded;
        }

        /// <summary>
        /// Parses the Tag written when the row was built. The read style is applied only when an
        /// itemsProcessing subscriber returns true, so with no subscriber the item stays highlighted.
        /// </summary>
        private void rtb_Click(object sender, EventArgs e)
        {
            RichTextBox rtb = (RichTextBox)sender;
            string tag = rtb.Tag.ToString();
            // The Tag's first character is the type digit and the rest is the ID. int.Parse throws
            // if that first character is not a digit.
            string ID = tag.Substring(1);
            int configTypeInt = int.Parse(tag.Substring(0, 1));

            // The item is restyled only when a subscriber confirms the mark-read.
            if (ItemRead(null, (ConfigType)configTypeInt, ID))
                MarkReadStyle(rtb);
        }

        private static void MarkReadStyle(RichTextBox rtb)
        {
            rtb.ForeColor = Color.Black;
            rtb.Font = new Font("Verdana", 9.75f);
        }

        private bool ItemRead(string series, ConfigType type, string ID)
        {
            // The button text serves as the series name, and the subscriber's answer is passed
            // through.
            if (itemsProcessing != null)
                return itemsProcessing(button_series.Text, ItemOperation.MarkRead, type, ID);

            return false;
        }

        private void button_series_Click(object sender, EventArgs e)
        {
        }

        private void button_refresh_Click(object sender, EventArgs e)
        {
            if (this.seriesProcessing != null)
                seriesProcessing(button_series.Text, SeriesOperation.Refresh);
        }

        /// <summary>
        /// Every item takes the read style once the subscriber has marked the series read.
        /// </summary>
        private void button_markallread_Click(object sender, EventArgs e)
        {
            // The panel stops here unless a subscriber exists and reports success.
            if (this.seriesProcessing == null || !seriesProcessing(button_series.Text, SeriesOperation.MarkAllRead))
                return;
            foreach (TableLayoutPanel table in new TableLayoutPanel[] { tableLayoutPanel_EIP, tableLayoutPanel_doc })
            {
                // Both tables are walked, so items in every section are restyled together.
                foreach (Control c in table.Controls)
                {
                    // Only item rows carry a Tag; the file-name boxes keep their own style.
                    if (c is RichTextBox && c.Tag != null)
                        MarkReadStyle((RichTextBox)c);
                }
            }
        }

        /// <summary>
        /// Sends the set or cancel operation for the series named on the button. Nothing is sent
        /// when seriesProcessing has no subscriber.
        /// </summary>
        private void checkBox_fav_CheckedChanged(object sender, EventArgs e)
        {
            // Checked already holds the new value when this event fires.
            bool state = checkBox_fav.Checked;
            if (this.seriesProcessing != null)
            {
                if (state)
                    seriesProcessing(button_series.Text, SeriesOperation.SetAsFavorite);
                else
                    seriesProcessing(button_series.Text, SeriesOperation.CancelFavorite);
            }
        }

        private void richTextBox_TextChanged(object sender, EventArgs e)
        {
            RichTextBox rtb = (RichTextBox)sender;

            int charIndex = rtb.Text.Length - 1;

            int rowsCount = rtb.GetLineFromCharIndex(charIndex);
            rtb.Height = (rowsCount + 1) * 18;

            if (rtb.Height == 0)
                rtb.Height = 18;
        }

    }

    /// <summary>
    /// A check-box tree with the series name as its root node and two fixed child sections under
    /// it.
    /// </summary>
    public class SeriesInfoTree : TreeView
    {
        public enum InfoType
        {
            ProductInfo = 101,
            Document = 102,
        }

        TreeNode nodeSeries;
        /// <summary>
        /// Each tree gets its own child nodes with fixed captions.
        /// </summary>
        TreeNode nodeWWW = new TreeNode("Product Information");
        TreeNode nodeDoc = new TreeNode("Official Documents");        

        public SeriesInfoTree(string seriesName)
        {            
            // Image index 0 is used for both the normal and the selected state of the root.
            nodeSeries = new TreeNode(seriesName, 0, 0);   
            this.Nodes.Add(nodeSeries);                                    
            nodeSeries.Nodes.Add(nodeWWW);
            nodeSeries.Nodes.Add(nodeDoc);
            this.CheckBoxes = true;
            this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.DrawNode += new DrawTreeNodeEventHandler(treeView_DrawNode);
        }        
        private void treeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // DrawDefault hands every node back to the standard renderer, so each node passes
            // through this handler and is drawn the usual way.
            e.DrawDefault = true;
        }
    }
}
