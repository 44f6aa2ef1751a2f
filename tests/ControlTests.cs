/*
 * Drives the main window, the about box and single controls through the TestEnv helpers, which
 * reach private fields and handlers by their names as strings, so renaming any of them breaks
 * these tests only at run time. The constructor runs Reset before each test, and saved settings
 * are checked both in the current user's registry and in a window opened afterwards. The update
 * tests find launched updater processes by reading command lines under /proc.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static RenvaBex.Tests.TestEnv;

namespace RenvaBex.Tests
{
    public class ControlTests
    {
        public ControlTests()
        {
            Reset();
        }

        [Fact]
        public void SettingsAreSavedAndShownInTheirLargestUnit()
        {
            using (Form3 form = OpenMainWindow())
            {
                Button save = Field<Button>(form, "button_settings_save");
                CheckBox autorefresh = Field<CheckBox>(form, "checkBox_autorefresh");
                TextBox number = Field<TextBox>(form, "textBox_refresh_num");
                ComboBox unit = Field<ComboBox>(form, "comboBox_refresh_unit");
                Click(Field<Button>(form, "button_Settings"));
                Assert.Equal("Hide Settings", Field<Button>(form, "button_Settings").Text);

                number.Text = "";
                Assert.Equal(new[] { "Please enter refreshing period!" }, Messages(() => Click(save)));
                number.Text = "25";
                unit.SelectedIndex = 1;
                Field<CheckBox>(form, "checkBox_autoexecute").Checked = true;
                Click(save);
                RegistryKey tool = Registry.CurrentUser.OpenSubKey(Field<string>(typeof(RegInfoUtility), "TOOL_LOCATION"));
                // 25 at unit index 1 must be stored as 1500, which fits minutes with index 1 as
                // hours (25 × 60); the timer then runs 1500 × 60 × 1000 ms.
                Assert.Equal(1500, Convert.ToInt32(tool.GetValue("RefreshingPeriod")));
                Assert.Equal(1, Convert.ToInt32(tool.GetValue("AutoExecute")));
                // Auto-execute must put a value named RenvaBex, ending in NotifierInvoker.exe,
                // under the current user's Run key.
                Assert.EndsWith("NotifierInvoker.exe", (string)Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("RenvaBex"));
                Assert.Equal(1500 * 60 * 1000, Field<Timer>(form, "timer_refreshall").Interval);
                Assert.Equal("Show Settings", Field<Button>(form, "button_Settings").Text);

                KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('7');
                // The key-press handler is called directly: the letter must come back Handled, so
                // it is dropped, and the digit must pass.
                Call(form, "textBox_refresh_num_KeyPress", number, letter);
                Call(form, "textBox_refresh_num_KeyPress", number, digit);
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
            }
            using (Form3 form = OpenMainWindow())
            {
                // The 1500 minutes come back as 1 at index 2, so the window is expected to show
                // the largest unit and drop the remainder (1500 / 1440 = 1, 60 left).
                Assert.Equal("1", Field<TextBox>(form, "textBox_refresh_num").Text);
                Assert.Equal(2, Field<ComboBox>(form, "comboBox_refresh_unit").SelectedIndex);
                Field<TextBox>(form, "textBox_refresh_num").Text = "25";
                Click(Field<Button>(form, "button_settings_save"));
                Assert.Equal(25 * 1440, Convert.ToInt32(Registry.CurrentUser.OpenSubKey(Field<string>(typeof(RegInfoUtility), "TOOL_LOCATION")).GetValue("RefreshingPeriod")));
                // 25 days is 36000 minutes, and 36000 × 60 × 1000 = 2,160,000,000 ms exceeds
                // int.MaxValue, so the interval is expected to stop at int.MaxValue.
                Assert.Equal(int.MaxValue, Field<Timer>(form, "timer_refreshall").Interval);
                Field<CheckBox>(form, "checkBox_autorefresh").Checked = false;
                Field<CheckBox>(form, "checkBox_autoexecute").Checked = false;
                Click(Field<Button>(form, "button_settings_save"));
                Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("RenvaBex"));
                Assert.False(Field<Timer>(form, "timer_refreshall").Enabled);
            }
        }

        /// <summary>
        /// The stand-in updaters running on this machine that were not told to be quiet.
        /// </summary>
        static int[] Updaters()
        {
            // Keeps numeric /proc entries whose cmdline names OnlineUpdater.exe without /quiet; a
            // process that is gone before its cmdline is read throws IOException and is skipped.
            return Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(d => d.All(char.IsDigit))
                .Where(pid => { try { string command = File.ReadAllText("/proc/" + pid + "/cmdline"); return command.Contains("OnlineUpdater.exe") && !command.Contains("/quiet"); } catch (IOException) { return false; } })
                .Select(int.Parse).ToArray();
        }

        [Fact]
        public void OneAboutBoxChecksForUpdates()
        {
            using (Form3 form = OpenMainWindow())
            {
                Click(Field<Button>(form, "buttonInfo"));
                // Two paths are taken, the info button and the context-menu handler, and Single()
                // below requires that just one AboutBox is open afterwards.
                Call(form, "contextMenuStripMin_ItemClicked", null, new ToolStripItemClickedEventArgs(Field<ToolStripMenuItem>(form, "toolStripMenuItemAbout")));
                AboutBox about = Application.OpenForms.OfType<AboutBox>().Single();
                Assert.Equal("RenvaBex\nVersion 1.0.0.0", Field<Label>(about, "label_product").Text);

                int[] before = Updaters();
                Click(Field<Button>(about, "button_update"));
                // The new process shows its command line only once Mono has started it there.
                System.Threading.SpinWait.SpinUntil(() => Updaters().Except(before).Any(), 10000);
                // Diffing against the list taken before the click isolates the process this click
                // started; Single() fails if none or several appeared within the 10 s wait, and
                // the kill keeps it from outliving the test.
                int updater = Updaters().Except(before).Single();
                Process.GetProcessById(updater).Kill();
            }
        }

        [Fact]
        public void UpdateCheckAtStartIsQuiet()
        {
            // DoLaunch(true) hands back the started Process, which must carry /quiet and exit with
            // code 0 within 30 s.
            using (Process updater = new OnlineUpdaterLauncher().DoLaunch(true))
            {
                Assert.Equal("/quiet", updater.StartInfo.Arguments);
                Assert.True(updater.WaitForExit(30000));
                Assert.Equal(0, updater.ExitCode);
            }
        }

        [Theory]
        [InlineData("http://www.vendor.example/files/a.pdf", true)]
        [InlineData(" https://www.vendor.example/news ", true)]
        [InlineData("ftp://www.vendor.example/a.pdf", false)]
        [InlineData("file:///etc/passwd", false)]
        [InlineData("files/a.pdf", false)]
        [InlineData("", false)]
        public void OnlyWebLinksOpen(string link, bool opens)
        {
            // Per the data rows, only http and https count, surrounding spaces are allowed, and
            // other schemes, bare paths and empty text are refused.
            Assert.Equal(opens, Call(typeof(SeriesPanel), "IsWebLink", link, null));
            if (!opens)
            {
                LinkLabel label = new LinkLabel();
                label.Text = "[URL]";
                // A refused link must still end up Visited once the click handler has run.
                LinkLabel.Link target = label.Links.Add(0, 5, link);
                Call(new SeriesPanel(), "lnk_LinkClicked", label, new LinkLabelLinkClickedEventArgs(target));
                Assert.True(target.Visited);
            }
        }

        [Fact]
        public void PanelItemTurnsReadWhenTheHandlerAgrees()
        {
            DateTime date = new DateTime(2024, 10, 1);
            PanelItem_EIP item = new PanelItem_EIP("57", true, "A notice", date, "", "http://www.vendor.example/news");
            // Built with true and an empty file path, the item must start LightCoral, with its
            // file link disabled and the URL as the last link's data.
            Assert.Equal(Color.LightCoral, item.BackColor);
            Assert.Equal(date.ToShortDateString(), Field<Label>(item, "label_date").Text);
            Assert.False(Field<LinkLabel>(item, "linkLabel_File").Enabled);
            Assert.Equal("http://www.vendor.example/news", Field<LinkLabel>(item, "linkLabel_url").Links.Cast<LinkLabel.Link>().Last().LinkData);

            string read = null;
            bool answer = false;
            item.setItemAsRead += (series, oper, type, ID) => { read = ID; return answer; };
            Click(item);
            Assert.Equal("57", read);
            // A false answer from the handler leaves the item LightCoral even though ID 57 was
            // passed on; only true turns it LightGoldenrodYellow.
            Assert.Equal(Color.LightCoral, item.BackColor);
            answer = true;
            Click(item);
            Assert.Equal(Color.LightGoldenrodYellow, item.BackColor);
        }

        [Fact]
        public void SeriesInfoTreeHoldsBothSections()
        {
            SeriesInfoTree tree = new SeriesInfoTree("GPM8F");
            // The single root carries the series name, with the two sections as its children in
            // this order.
            Assert.Equal("GPM8F", tree.Nodes.Cast<TreeNode>().Single().Text);
            Assert.Equal(new[] { "Product Information", "Official Documents" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }
    }
}
