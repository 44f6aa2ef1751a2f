// Stand-in for the vendor's web services (www.vendor.example) and the sign-in portal
// (www.notifier-portal.example), which can't be reached here. The notifier reaches it through
// http_proxy, so every URL that it builds arrives here whole. Data are read from vendor.xml and
// portal.xml in the data folder on every request; registration and activation write portal.xml.
// Mails (activation, forgotten password) are lines printed on the standard output.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace StubServer
{
    public static class Server
    {
        const string PortalUrl = "http://www.notifier-portal.example/";

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            string dataDir = args.Length > 1 ? args[1] : Path.Combine("stubs", "data");
            Start(port, dataDir);
            Console.WriteLine("Stand-in server on port {0}, data in {1}", port, Path.GetFullPath(dataDir));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Answers requests on a background thread until the listener is stopped.
        /// </summary>
        public static HttpListener Start(int port, string dataDir)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://+:{0}/", port));
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    byte[] reply;
                    try { reply = Answer(context.Request, dataDir); }
                    catch (Exception e) { context.Response.StatusCode = 500; reply = Encoding.UTF8.GetBytes(e.Message); }
                    try
                    {
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                    catch (Exception) { } // the client has gone
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        static byte[] Answer(HttpListenerRequest request, string dataDir)
        {
            string page = request.Url.AbsolutePath.Substring(request.Url.AbsolutePath.LastIndexOf('/') + 1);
            var query = request.QueryString;
            string vendorPath = Path.Combine(dataDir, "vendor.xml"), portalPath = Path.Combine(dataDir, "portal.xml");
            XmlDocument vendor = new XmlDocument(), portal = new XmlDocument();
            vendor.Load(vendorPath);
            portal.Load(portalPath);
            XmlElement account = FindAccount(portal, query["email"]);
            string text;

            switch (page)
            {
                case "ProductList.txt":
                    return Encrypt(vendor.SelectSingleNode("/Vendor/ProductList").OuterXml,
                                   vendor.DocumentElement.GetAttribute("CodecKey"));

                case "ws_soap_client_series.php":
                case "ws_soap_client_prodinfo.php":
                    bool isDoc = page == "ws_soap_client_series.php";
                    string series = query["series"] ?? "";
                    if (account != null && account.GetAttribute("Status") == "suspended")
                        text = "AccountSuspended";
                    else if (isDoc && vendor.SelectNodes("//Series[@Name=" + XPathLiteral(series) + "]").Count == 0)
                        text = "Series not exists!!";
                    else
                    {
                        string item = isDoc ? "DocInfo" : "ProductInfo";
                        var items = vendor.SelectNodes("/Vendor/SeriesData[@Name=" + XPathLiteral(series) + "]/" + item)
                                          .Cast<XmlNode>().Select(n => n.OuterXml).ToArray();
                        if (!isDoc && items.Length == 0)
                            text = "NoData";
                        else
                            text = string.Format("<{0}List>{1}</{0}List>", item, string.Concat(items));
                    }
                    break;

                case "ws_soap_client_company.php":
                    text = "<CompanyList>" + string.Concat(portal.SelectNodes("/Portal/Company").Cast<XmlNode>().Select(n => n.OuterXml)) + "</CompanyList>";
                    break;

                case "ws_soap_client_register.php":
                    if (account != null)
                        text = "0";
                    else
                    {
                        account = portal.CreateElement("Account");
                        account.SetAttribute("Email", query["email"]);
                        account.SetAttribute("Password", query["password"]);
                        account.SetAttribute("Name", query["name"]);
                        account.SetAttribute("Company", query["company"]);
                        account.SetAttribute("Status", "inactive");
                        portal.DocumentElement.AppendChild(account);
                        MailActivation(account);
                        portal.Save(portalPath);
                        text = "1";
                    }
                    break;

                case "ws_soap_client_login.php":
                    text = Login(account, query["password"], query["request_action"]);
                    portal.Save(portalPath);
                    break;

                case "activate.php":
                    if (account == null || account.GetAttribute("Code") != query["code"])
                        text = "Invalid activation link.";
                    else
                    {
                        account.SetAttribute("Status", "active");
                        portal.Save(portalPath);
                        text = "Account activated.";
                    }
                    break;

                default:
                    text = "Unknown request: " + page;
                    break;
            }
            return Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// request_action: 0 resend activation mail, 1 login, 2 forgotten password. Answers 0 no
        /// such email, 1 OK, 2 suspended, 3 not activated, 4 wrong password.
        /// </summary>
        static string Login(XmlElement account, string password, string action)
        {
            if (account == null)
                return "0";
            if (action == "2")
            {
                Console.WriteLine("MAIL to {0}: your password is {1}", account.GetAttribute("Email"), account.GetAttribute("Password"));
                return "1";
            }
            if (account.GetAttribute("Password") != password)
                return "4";
            if (action == "0")
            {
                MailActivation(account);
                return "1";
            }
            switch (account.GetAttribute("Status"))
            {
                case "suspended": return "2";
                case "inactive": return "3";
                default: return "1";
            }
        }

        static void MailActivation(XmlElement account)
        {
            if (account.GetAttribute("Code") == "")
                account.SetAttribute("Code", Guid.NewGuid().ToString("N"));
            Console.WriteLine("MAIL to {0}: activate your account at {1}activate.php?email={2}&code={3}", account.GetAttribute("Email"),
                              PortalUrl, Uri.EscapeDataString(account.GetAttribute("Email")), account.GetAttribute("Code"));
        }

        static XmlElement FindAccount(XmlDocument portal, string email)
        {
            return (XmlElement)portal.SelectSingleNode("/Portal/Account[@Email=" + XPathLiteral(email ?? "") + "]");
        }

        static string XPathLiteral(string value)
        {
            if (!value.Contains("'"))
                return "'" + value + "'";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// The product-list format that RenvaBex's CipherUtilWrapper reads: a 16-byte IV, then
        /// AES-256-CBC (key = SHA-256 of the key string) of the SHA-256 of the text and the text.
        /// </summary>
        static byte[] Encrypt(string text, string key)
        {
            byte[] plain = Encoding.UTF8.GetBytes(text);
            using (Aes aes = Aes.Create())
            using (SHA256 sha = SHA256.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(sha.ComputeHash(Encoding.UTF8.GetBytes(key)), aes.IV))
            {
                byte[] body = sha.ComputeHash(plain).Concat(plain).ToArray();
                return aes.IV.Concat(encryptor.TransformFinalBlock(body, 0, body.Length)).ToArray();
            }
        }
    }
}
