/*
 * Shows one item as a row: the content text in a read-only rich text box sized to fit it, a short
 * date, and optional file and URL links. Unread items get a coral background and bold text.
 * Clicking the row raises setItemAsRead, and the row switches to the read colours only if that
 * call returns true. The item ID is kept in the hidden check box's Tag so the click handler can
 * pass it on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenvaBex
{
    /// <summary>
    /// EIPのアイテム
    /// </summary>
    public partial class PanelItem_EIP : UserControl
    {
        /// <summary>
        /// 既読設定イベント
        /// </summary>
        public event ItemsProcessing setItemAsRead;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PanelItem_EIP(string ID, bool unread, string content, DateTime date, string file, string url)
        {
            // InitializeComponent wires richTextBox_TextChanged, so the AppendText below already
            // fires it and sets a height of 18 pixels per line; the statement after AppendText
            // then overwrites that height.
            InitializeComponent();

            //アイテムのIDを記録
            checkBox_Marked.Tag = ID;

            //本文をつけて
            richTextBox_content.AppendText(content);

            //richtextboxの高さをパネルの高さとして設定
            richTextBox_content.Height = richTextBox_content.GetPositionFromCharIndex(richTextBox_content.Text.Length - 1).Y + 16;

            // This measures the top of the last character and adds that line's 16 pixels, so
            // single-line text gives 16.
            if (richTextBox_content.Height == 0)
            {
                richTextBox_content.Height = 16;
            }

            //未読既読スタイルの設定
            MarkUnreadStyle(unread);

            //日付の設定
            label_date.Text = date.ToShortDateString();

            //ファイル関連のリンク
            if (string.IsNullOrEmpty(file))
            {
                // With no file the label is both hidden and disabled, so it cannot be clicked.
                linkLabel_File.Visible = false;
                linkLabel_File.Enabled = false;
            }
            else
            {
                linkLabel_File.Text = "[File]";
                // The link covers the whole of "[File]" (start 0, length 6) and carries the file
                // string as its LinkData.
                linkLabel_File.Links.Add(0, linkLabel_File.Text.Length, file);


            }

            //URL関連のリンク
            if (string.IsNullOrEmpty(url))
            {
                linkLabel_url.Visible = false;
                linkLabel_url.Enabled = false;
            }
            else
            {
                linkLabel_url.Text = "[URL]";
                linkLabel_url.Links.Add(0, linkLabel_url.Text.Length, url);
            }

        }

        /// <summary>
        /// 未読がスタイルの設定
        /// </summary>
        /// <param name="unread"></param>
        private void MarkUnreadStyle(bool unread)
        {
            //既読
            if (!unread)
            {
                this.BackColor = Color.LightGoldenrodYellow;
                richTextBox_content.BackColor = Color.LightGoldenrodYellow;
                // Read items use the designer's background colour and the control's default 9.75
                // regular font.
                richTextBox_content.Font = new Font("Verdana", 9.75f);
            }//未読
            else
            {
                this.BackColor = Color.LightCoral;
                richTextBox_content.BackColor = Color.LightCoral;
                // Unread items use a smaller, bold 8.75 font on coral.
                richTextBox_content.Font = new Font("Verdana", 8.75f, FontStyle.Bold);
            }
        }

        #region イベント対応

        /// <summary>
        /// アイテムクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelItem_EIP_Click(object sender, EventArgs e)
        {
            // The event returns bool, and the null check skips the call when nobody has
            // subscribed. The ID stored by the constructor is passed as a string, with null as the
            // first argument.
            if (setItemAsRead != null && setItemAsRead(null, ItemOperation.MarkRead, ConfigType.ProductInfo, checkBox_Marked.Tag.ToString()))
            {
                MarkUnreadStyle(false);
            }
        }

        /// <summary>
        /// テキスト変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void richTextBox_TextChanged(object sender, EventArgs e)
        {
            //テキスト内容によりパネルの高さを再設定（テキストボックス）
            int lineCount = richTextBox_content.GetLineFromCharIndex(richTextBox_content.Text.Length - 1);
            // GetLineFromCharIndex is zero-based, so text wrapping to three lines gives index 2
            // and a height of 3 * 18 = 54.
            richTextBox_content.Height = (lineCount + 1) * 18;

            if (richTextBox_content.Height == 0)
            {
                richTextBox_content.Height = 18;
            }
        }
        #endregion
    }
}
