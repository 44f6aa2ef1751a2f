using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenvaBex.Tests
{
    /// <summary>
    /// The stand-in server on a free port of this machine, with a copy of stubs/data, reached
    /// through the proxy setting as the program reaches it. HOME is the tests' own
    /// (tests.runsettings); Reset empties it for each test.
    /// </summary>
    static class TestEnv
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "renvabex-tests", "data");
        public static readonly WebProxy Proxy;
        /// <summary>
        /// ProductTreeMgr.DirectoryPath: the program's folder, for the product list and the record.
        /// </summary>
        static readonly string ProgramFolder = (string)Call(typeof(Form3).Assembly.GetType("RenvaBex.ProductTreeMgr"), "get_DirectoryPath");

        static TestEnv()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Directory.CreateDirectory(DataDir);
            StubServer.Server.Start(port, DataDir);
            Proxy = new WebProxy("http://127.0.0.1:" + port + "/");
        }

        /// <summary>
        /// Fresh data, record and registry; signed in as the active account.
        /// </summary>
        public static void Reset()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            string stubData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "data");
            foreach (string file in Directory.GetFiles(stubData))
                File.Copy(file, Path.Combine(DataDir, Path.GetFileName(file)), true);
            WebRequest.DefaultWebProxy = Proxy;
            if (Directory.Exists(ProgramFolder))
                Directory.Delete(ProgramFolder, true);
            Registry.CurrentUser.DeleteSubKeyTree(Field<string>(typeof(RegInfoUtility), "TOOL_LOCATION"), false);
            SignIn(new LoginForm(), "active@example.com", "active_1");
        }

        /// <summary>
        /// Types email and password into a LoginForm or RegisterForm and clicks button (the
        /// login button by default); returns the messages shown.
        /// </summary>
        public static List<string> SignIn(Form form, string email, string pswd, string button = "button_login")
        {
            Field<TextBox>(form, "textBox_email").Text = email;
            Field<TextBox>(form, "textBox_pswd").Text = pswd;
            return Messages(() => Click(Field<Button>(form, button)));
        }

        public static string RecordPath
        {
            get { return ProgramFolder + "SeriesInfo.xml"; }
        }

        /// <summary>
        /// Edits the stand-in server's data file as a tester would while the program runs.
        /// </summary>
        public static void EditData(string file, Action<XmlDocument> edit)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(DataDir, file));
            edit(doc);
            doc.Save(Path.Combine(DataDir, file));
        }

        /// <summary>
        /// Adds to a series a notice dated now and a document dated tomorrow (dates of documents
        /// have no time), both newer than the series' last update. Returns once the notice's
        /// date has passed.
        /// </summary>
        public static void AddNewItems(string series)
        {
            DateTime now = DateTime.Now.AddSeconds(1), tomorrow = DateTime.Now.AddDays(1);
            EditData("vendor.xml", doc =>
            {
                XmlNode data = doc.SelectSingleNode("/Vendor/SeriesData[@Name='" + series + "']");
                data.InnerXml += "<ProductInfo><LastUpdateDate>" + now.ToString("yyyy/MM/dd HH:mm:ss") +
                    "</LastUpdateDate><Content>New notice</Content><Class>Important Notes</Class><FileURL /><URL /></ProductInfo>" +
                    "<DocInfo><InternalNo>NEW-DOC-0001</InternalNo><ReleaseDate>" + tomorrow.ToString("yyyy/MM/dd") +
                    "</ReleaseDate><DocType>tool</DocType><DocName>New tool</DocName><LatestVersion>V9</LatestVersion><FileName /></DocInfo>";
            });
            System.Threading.Thread.Sleep(1100);
        }

        /// <summary>
        /// The main window as the program starts it after sign-in (Form3_Load runs).
        /// </summary>
        public static Form3 OpenMainWindow()
        {
            Form3 form = new Form3();
            form.Show();
            return form;
        }

        /// <summary>
        /// Expands the tree down to the series and clicks it.
        /// </summary>
        public static void SelectSeries(Form3 form, string series)
        {
            TreeView tree = Field<TreeView>(form, "treeView_all");
            foreach (TreeNode family in tree.Nodes)
            {
                family.Expand();
                foreach (TreeNode line in family.Nodes)
                {
                    line.Expand();
                    foreach (TreeNode node in line.Nodes)
                    {
                        if (node.Text == series)
                            tree.SelectedNode = node;
                    }
                }
            }
        }

        /// <summary>
        /// The Preview panel for null, else the panel of the series' own tab.
        /// </summary>
        public static SeriesPanel Panel(Form3 form, string series)
        {
            if (series == null)
                return Field<SeriesPanel>(form, "seriesPanel_preview");
            return (SeriesPanel)Field<TabControl>(form, "tabControl_Series").TabPages["TabPage_" + series].Controls[0];
        }

        /// <summary>
        /// The item boxes (product information, then documents) that a panel shows.
        /// </summary>
        public static List<RichTextBox> Items(SeriesPanel panel)
        {
            return Field<TableLayoutPanel>(panel, "tableLayoutPanel_EIP").Controls.Cast<Control>()
                .Concat(Field<TableLayoutPanel>(panel, "tableLayoutPanel_doc").Controls.Cast<Control>())
                .OfType<RichTextBox>().Where(r => r.Tag != null).ToList();
        }

        public static bool IsUnread(RichTextBox item)
        {
            return item.Font.Bold;
        }

        /// <summary>
        /// A table's texts row by row, cells joined with '|'.
        /// </summary>
        public static string Rows(TableLayoutPanel table)
        {
            return string.Join("|", table.Controls.Cast<Control>().OrderBy(c => table.GetRow(c)).ThenBy(c => table.GetColumn(c))
                                         .Select(c => c.Text).Where(t => t != ""));
        }

        public static void SetAccountStatus(string email, string status)
        {
            EditData("portal.xml", doc => ((XmlElement)doc.SelectSingleNode("/Portal/Account[@Email='" + email + "']")).SetAttribute("Status", status));
        }

        public static T Field<T>(object target, string name)
        {
            return (T)(target as Type ?? target.GetType()).GetField(name, Any).GetValue(target is Type ? null : target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return (target as Type ?? target.GetType()).GetMethod(name, Any).Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A click as the user gives it: the control's own Click event.
        /// </summary>
        public static void Click(Control control)
        {
            Call(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Runs action, answering each message box that it shows (as a person would, from a
        /// timer on the same thread); returns their texts, and prints them.
        /// </summary>
        public static List<string> Messages(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Field<string>(f, "msgbox_text"));
                    Console.WriteLine(texts.Last());
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }
    }
}
