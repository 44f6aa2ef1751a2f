using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static RenvaBex.Tests.TestEnv;

namespace RenvaBex.Tests
{
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            Reset();
        }

        static string Day(string date)
        {
            return DateTime.Parse(date).ToShortDateString();
        }

        [Fact]
        public void TreeShowsFamiliesThenLinesThenSeries()
        {
            using (Form3 form = OpenMainWindow())
            {
                TreeView tree = Field<TreeView>(form, "treeView_all");
                Assert.Equal(new[] { "Microcontrollers", "Audio", "Display" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                tree.Nodes[0].Expand();
                Assert.Equal(new[] { "8-bit MCU", "32-bit MCU" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                tree.Nodes[0].Nodes[0].Expand();
                Assert.Equal(new[] { "GPM8F", "GPM8L" }, tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void PreviewShowsTheSeriesOrTheServersMessage()
        {
            using (Form3 form = OpenMainWindow())
            {
                SelectSeries(form, "GPM8F");
                SeriesPanel panel = Panel(form, null);
                Assert.Equal("Preview_GPM8F", Field<TabPage>(form, "TabPage_Preview").Text);
                Assert.Equal("Important Notices|Errata: the watchdog needs two clocks after reset.|" + Day("2024/10/01") + "|[URL]|" +
                             "GPM8F rev. B samples are available now.|" + Day("2024/09/10") + "|[File]|[URL]|" +
                             "FAQ|How do I enter the boot loader? Hold P0.3 low at reset.|" + Day("2024/05/20"),
                             Rows(Field<TableLayoutPanel>(panel, "tableLayoutPanel_EIP")));
                Assert.Equal("Document|GPM8F Datasheet|V1.2|" + Day("2024/03/01") + "|GPM8F_DS_V1.2.pdf|" +
                             "GPM8F Programming Guide|V1.0|" + Day("2024/06/15") + "|GPM8F_PG_V1.0.pdf|" +
                             "Board|GPM8F EV Board Schematic|V2.0|" + Day("2024/08/20") + "|GPM8F_EVB_V2.0.zip|" +
                             "Tool|GPM8F IDE Plug-in|V3.1|" + Day("2024/11/05") + "|GPM8F_IDE_V3.1.exe",
                             Rows(Field<TableLayoutPanel>(panel, "tableLayoutPanel_doc")));
                Assert.Equal("", Field<Label>(panel, "label_EIPmsg").Text);

                SelectSeries(form, "GPM8L");
                Assert.Equal("No data yet.", Field<Label>(panel, "label_EIPmsg").Text);
                Assert.Equal("NO documents for this series!", Field<Label>(panel, "label_Docmsg").Text);
                Assert.Empty(Items(panel));
            }
        }

        [Fact]
        public void RefreshRedrawsTheSeriesWithNewItemsUnread()
        {
            using (Form3 form = OpenMainWindow())
            {
                SelectSeries(form, "GPM8F");
                SeriesPanel panel = Panel(form, null);
                Assert.DoesNotContain(Items(panel), IsUnread);
                AddNewItems("GPM8F");

                Click(Field<Button>(panel, "button_refresh"));
                Assert.Same(panel, Panel(form, null));
                Assert.Equal(new[] { "New notice", "New tool" }, Items(panel).Where(IsUnread).Select(r => r.Text));
                Assert.Equal(9, Items(panel).Count);

                // The notice is older than this refresh now, and stays unread as the record holds it.
                Click(Field<Button>(panel, "button_refresh"));
                Assert.Equal(new[] { "New notice", "New tool" }, Items(panel).Where(IsUnread).Select(r => r.Text));
            }
        }

        [Fact]
        public void ClickingAnUnreadItemMarksItRead()
        {
            using (Form3 form = OpenMainWindow())
            {
                SelectSeries(form, "GPM8F");
                SeriesPanel panel = Panel(form, null);
                AddNewItems("GPM8F");
                Click(Field<Button>(panel, "button_refresh"));
                RichTextBox notice = Items(panel).Single(r => r.Text == "New notice");
                string ID = notice.Tag.ToString().Substring(1);

                Click(notice);
                Assert.False(IsUnread(notice));
                Assert.False(Field<SeriesInfoRecorder>(form, "seriesinfoRecorder").IsInSeriesUnreadList("GPM8F", ConfigType.ProductInfo, ID));

                Click(Field<Button>(panel, "button_refresh"));
                Assert.Equal(new[] { "New tool" }, Items(panel).Where(IsUnread).Select(r => r.Text));
            }
        }

        [Fact]
        public void UnreadItemTurnsReadAfterASeriesWithoutData()
        {
            using (Form3 form = OpenMainWindow())
            {
                SelectSeries(form, "GPM8L");
                Field<CheckBox>(Panel(form, null), "checkBox_fav").Checked = true;
                SelectSeries(form, "GPA100");
                AddNewItems("GPA100");
                Click(Field<Button>(form, "button_refreshallfav"));   // the favourite GPM8L, without data, is queried last

                SeriesPanel panel = Panel(form, null);
                Assert.Equal(new[] { "New notice", "New tool" }, Items(panel).Where(IsUnread).Select(r => r.Text));
                Items(panel).Where(IsUnread).ToList().ForEach(Click);
                Assert.DoesNotContain(Items(panel), IsUnread);
            }
        }

        [Fact]
        public void FavouriteGetsItsTabAndComesBackAfterExit()
        {
            using (Form3 form = OpenMainWindow())
            {
                SelectSeries(form, "GPM8F");
                SeriesPanel preview = Panel(form, null);
                Field<CheckBox>(preview, "checkBox_fav").Checked = true;

                TabControl tabs = Field<TabControl>(form, "tabControl_Series");
                Assert.Equal(new[] { "Preview", "GPM8F" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Equal(7, Items(Panel(form, "GPM8F")).Count);
                Assert.Empty(Items(preview));
                Assert.Equal("", Field<Button>(preview, "button_series").Text);
                Assert.False(Field<CheckBox>(preview, "checkBox_fav").Checked);
                Assert.Equal(new[] { "GPM8F" }, Field<SeriesInfoRecorder>(form, "seriesinfoRecorder").FavoriteSeries);

                tabs.SelectedIndex = 0;
                SelectSeries(form, "GPM8F");
                Assert.Equal("TabPage_GPM8F", tabs.SelectedTab.Name);

                Messages(() => Call(form, "contextMenuStripMin_ItemClicked", null, new ToolStripItemClickedEventArgs(Field<ToolStripMenuItem>(form, "toolStripMenuItemExit"))));
            }
            using (Form3 form = OpenMainWindow())
            {
                TabControl tabs = Field<TabControl>(form, "tabControl_Series");
                Assert.Equal("TabPage_GPM8F", tabs.SelectedTab.Name);
                // Unticked as a user does: the window shown, the focus in the tab's Favorite box.
                Call(form, "notifyIcon1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                CheckBox favourite = Field<CheckBox>(Panel(form, "GPM8F"), "checkBox_fav");
                Assert.True(favourite.Focus());
                Click(favourite);
                Assert.Equal(new[] { "Preview" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Empty(Field<SeriesInfoRecorder>(form, "seriesinfoRecorder").FavoriteSeries);
            }
        }

        [Fact]
        public void MarkAllReadOnAFavouriteTab()
        {
            using (Form3 form = OpenMainWindow())
            {
                SelectSeries(form, "GPM8F");
                Field<CheckBox>(Panel(form, null), "checkBox_fav").Checked = true;
                AddNewItems("GPM8F");
                // Refreshed as a user does: the window shown, the focus on the tab's Refresh button.
                Call(form, "notifyIcon1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Button refresh = Field<Button>(Panel(form, "GPM8F"), "button_refresh");
                Assert.True(refresh.Focus());
                Click(refresh);
                SeriesPanel panel = Panel(form, "GPM8F");
                Assert.Equal(2, Items(panel).Count(IsUnread));

                Click(Field<Button>(panel, "button_markallread"));
                Assert.DoesNotContain(Items(panel), IsUnread);
                SeriesInfoRecorder recorder = Field<SeriesInfoRecorder>(form, "seriesinfoRecorder");
                Assert.False(recorder.ProcessSeries("GPM8F", SeriesOperation.MarkAllRead));
            }
        }

        [Fact]
        public void RefreshAllTellsOfNewItemsInKnownSeries()
        {
            using (Form3 form = OpenMainWindow())
            {
                SelectSeries(form, "GPM8F");
                Field<CheckBox>(Panel(form, null), "checkBox_fav").Checked = true;
                SelectSeries(form, "GPA100");
                AddNewItems("GPM8F");

                TabPage old = Field<TabControl>(form, "tabControl_Series").TabPages["TabPage_GPM8F"];
                Click(Field<Button>(form, "button_refreshallfav"));
                Assert.Equal("GPM8F has new product info announced..\nGPM8F has new document released..\n", Field<NotifyIcon>(form, "notifyIcon1").BalloonTipText);
                Assert.Equal("Preview_GPA100", Field<TabPage>(form, "TabPage_Preview").Text);
                Assert.Equal(2, Items(Panel(form, "GPM8F")).Count(IsUnread));
                Assert.True(old.IsDisposed);

                Call(form, "timer_refreshall_Tick", null, EventArgs.Empty);
                Assert.Equal("Auto-Refresh All Finished!", Field<StatusStrip>(form, "statusStrip1").Items[0].Text);
                Assert.Equal(2, Items(Panel(form, "GPM8F")).Count(IsUnread));

                // Ticked after a refresh-all, whose last query was GPM8F, the favourite shows its own items.
                Field<CheckBox>(Panel(form, null), "checkBox_fav").Checked = true;
                Assert.Equal(new[] { "GPA100 Datasheet" }, Items(Panel(form, "GPA100")).Select(r => r.Text));
            }
        }

        [Fact]
        public void SuspendedAccountEndsTheProgramAtTheNextQuery()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RenvaBex.Tests.exe") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process program = Process.Start(start))
            {
                string output = program.StandardOutput.ReadToEnd();
                program.WaitForExit();
                Assert.True(program.ExitCode == 0, output + program.StandardError.ReadToEnd());
                Assert.Contains("Account Suspended! Please contact with Solbenia representatives!", output);
                Assert.Contains("<string>GPM8F</string>", File.ReadAllText(RecordPath));
            }
        }

        /// <summary>
        /// The run of the test above, in a process of its own, as the program ends its process.
        /// </summary>
        static int Main()
        {
            Reset();
            using (Form3 form = OpenMainWindow())
            {
                SelectSeries(form, "GPM8F");
                Field<CheckBox>(Panel(form, null), "checkBox_fav").Checked = true;
                SetAccountStatus("active@example.com", "suspended");
                Messages(() => Click(Field<Button>(Panel(form, "GPM8F"), "button_refresh")));
            }
            return 1;
        }

        [Fact]
        public void TrayHidesShowsAndExits()
        {
            using (Form3 form = OpenMainWindow())
            {
                Assert.False(form.Visible);
                Call(form, "notifyIcon1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(form.Visible);
                form.Close();
                Assert.False(form.IsDisposed);

                Action<string> menu = item => Call(form, "contextMenuStripMin_ItemClicked", null, new ToolStripItemClickedEventArgs(Field<ToolStripMenuItem>(form, item)));
                menu("toolStripMenuItemShow");
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.True(form.Visible);

                Assert.Equal(new[] { "Sure to exit " + form.Text + "?" }, Messages(() => menu("toolStripMenuItemExit"), DialogResult.Cancel));
                Assert.False(File.Exists(RecordPath));
                Messages(() => menu("toolStripMenuItemExit"));
                Assert.True(File.Exists(RecordPath));
            }
        }
    }
}
