/*
 * Account handling for a desktop client: input checks that warn the user through message boxes,
 * remote web-service calls for the company list, registration and sign-in, and per-user encryption
 * of stored secrets. The validators return a bool and show their own warning first, so callers
 * only branch on the result. The web calls build a query-string URL from escaped values, read a
 * short text reply and map it to a WSReturnCode, showing a message box for most outcomes.
 * EncryptString and DecryptString round-trip a SecureString through Windows data protection and
 * Base64, using the shared entropy bytes and the two conversion helpers.
 */
using System;
using System.Configuration;
using System.Text;

namespace RenvaBex
{
    /// <summary>
    /// Defines properties and methods to manage user account.
    /// </summary>
    public static class LoginManager
    {
        #region Input examination

        /// <summary>
        /// Determines whether the specified emailString is valid.
        /// </summary>
        /// <param name="emailString">The email string.</param>
        /// <returns>
        ///   <c>true</c> if the specified emailString is valid; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsValidEmail(string emailString)
        {

            // Null and empty are both rejected here, because the MailAddress constructor would
            // throw on them. Every false result shows a warning first, so callers should not show
            // another.
            if (string.IsNullOrEmpty(emailString))
            {
                System.Windows.Forms.MessageBox.Show("Invalid email address!", "Please Confirm", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                try
                {
                    System.Net.Mail.MailAddress m = new System.Net.Mail.MailAddress(emailString);
                    return true;
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Invalid email address!", "Please Confirm", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return false;
                }
            }
        }

        /// <summary>
        /// Determines whether the specified password is valid.
        /// </summary>
        /// <param name="pswdString">The password string.</param>
        /// <returns>
        ///   <c>true</c> if the specified password is valid; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsValidPassword(string pswdString)
        {
            if (string.IsNullOrEmpty(pswdString))
            {
                System.Windows.Forms.MessageBox.Show("Incorrect password format!", "Please Confirm", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                // The pattern needs at least one character, and every character must be an ASCII
                // letter, digit or underscore. For example, "abc_12" passes, while "abc-12" and
                // "pässwort" fail.
                if (!System.Text.RegularExpressions.Regex.IsMatch(pswdString, "^[a-zA-Z0-9_]+$"))
                {
                    System.Windows.Forms.MessageBox.Show("Incorrect password format!", "Please Confirm", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether the specified name string is valid.
        /// </summary>
        /// <param name="pswdString">The name string.</param>
        /// <returns>
        ///   <c>true</c> if the specified name string is valid; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsValidName(string pswdString)
        {
            if (string.IsNullOrEmpty(pswdString))
            {
                System.Windows.Forms.MessageBox.Show("Incorrect name format!", "Please Confirm", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                // The pattern is the same as for passwords but also allows spaces. For example,
                // "Jane Doe" passes, and so does a string of spaces only, since no non-space
                // character is required.
                if (!System.Text.RegularExpressions.Regex.IsMatch(pswdString, "^[a-zA-Z0-9_ ]+$"))
                {
                    System.Windows.Forms.MessageBox.Show("Incorrect name format!", "Please Confirm", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the ip address.
        /// </summary>
        public static string GetIPAddress()
        {
            string strHostName = System.Net.Dns.GetHostName();
            // If DNS lookup of the local host fails, the exception reaches the caller. In LoginWS
            // and RegisterWS this call sits outside the try block, so that failure is not turned
            // into ProcessInterrupted.
            System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);

            foreach (System.Net.IPAddress userip in ipEntry.AddressList)
            {
                // Only the first IPv4 address in the resolver's order is returned, and IPv6
                // entries are skipped. A host with no IPv4 address yields an empty string.
                if (userip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    return userip.ToString();
                }
            }

            return string.Empty;
        }





        /// <summary>
        /// Gets the company list.
        /// </summary>
        /// <param name="companynamelist">The companynamelist.</param>
        /// <param name="companyidlist">The companyidlist.</param>
        public static WebServiceMgr.WSReturnCode GetCompanyList(ref System.Collections.ArrayList companynamelist, ref System.Collections.ArrayList companyidlist)
        {
            try
            {
                string url = "http://www.notifier-portal.example/ws_soap_client_company.php";

                System.Net.WebClient webClient = new System.Net.WebClient();
                string reply = webClient.DownloadString(url);
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // With no resolver, the parser does not fetch external resources, such as a DTD
                // named in the reply.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(reply);

                // The reply is expected to have a CompanyList root with Company children. A
                // different root gives an empty node list, and the call still returns OK with
                // nothing added.
                System.Xml.XmlNodeList itemlist = xmlDoc.SelectNodes("CompanyList/Company");

                // Items are appended without clearing either list, so a repeated call with the
                // same lists adds duplicates. The two lists stay index-aligned: name i belongs to
                // ID i. A Company element without an ID attribute adds an empty string, because
                // GetAttribute returns empty for a missing attribute.
                for (int i = 0; i < itemlist.Count; i++)
                {
                    companynamelist.Add(itemlist[i].InnerText);
                    System.Xml.XmlElement itemelem = (System.Xml.XmlElement)itemlist[i];
                    companyidlist.Add(itemelem.GetAttribute("ID"));
                }

                return WebServiceMgr.WSReturnCode.OK;
            }
            catch (Exception)
            {
                // Any failure (network, malformed XML) ends here. Entries added before the failure
                // stay in the caller's lists.
                return WebServiceMgr.WSReturnCode.ProcessInterrupted;
            }
        }

        /// <summary>
        /// Escapes a value for use in a query string.
        /// </summary>
        /// <param name="value">The value.</param>
        internal static string EscapeQueryValue(string value)
        {
            // Null is treated as empty. Reserved characters are percent-encoded, so "a b&c"
            // becomes "a%20b%26c" and cannot split the query into extra parameters.
            return Uri.EscapeDataString(value ?? string.Empty);
        }




        #endregion

        #region Encryption

        /// <summary>
        /// The entropy
        /// </summary>
        static byte[] entropy = Encoding.Unicode.GetBytes("NotIfieR Is Not A Password");

        /// <summary>
        /// Encrypts the string.
        /// </summary>
        /// <param name="input">The input.</param>
        public static string EncryptString(System.Security.SecureString input)
        {
            // ToInsecureString briefly places the secret in a managed string before encryption.
            // CurrentUser scope means only the same Windows user can later decrypt the Base64
            // result.
            byte[] encryptedData = System.Security.Cryptography.ProtectedData.Protect(
                Encoding.Unicode.GetBytes(ToInsecureString(input)),
                entropy,
                System.Security.Cryptography.DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(encryptedData);
        }

        /// <summary>
        /// Decrypts the string.
        /// </summary>
        /// <param name="encryptedData">The encrypted data.</param>
        public static System.Security.SecureString DecryptString(string encryptedData)
        {
            try
            {
                // Invalid Base64, a null argument, data from another user or a different entropy
                // all throw. They are caught below, so callers cannot tell a failed decryption
                // from an empty stored secret.
                byte[] decryptedData = System.Security.Cryptography.ProtectedData.Unprotect(
                    Convert.FromBase64String(encryptedData),
                    entropy,
                    System.Security.Cryptography.DataProtectionScope.CurrentUser);
                return ToSecureString(Encoding.Unicode.GetString(decryptedData));
            }
            catch
            {
                // Unlike the success path, this SecureString is not made read-only.
                return new System.Security.SecureString();
            }
        }

        /// <summary>
        /// Converts to securestring.
        /// </summary>
        /// <param name="input">The input.</param>
        public static System.Security.SecureString ToSecureString(string input)
        {
            System.Security.SecureString secure = new System.Security.SecureString();
            // A null input throws here. Each character is copied in order into the SecureString.
            foreach (char c in input)
            {
                secure.AppendChar(c);
            }
            // After this point AppendChar and other changes throw, so callers receive a value that
            // cannot be altered.
            secure.MakeReadOnly();
            return secure;
        }

        /// <summary>
        /// Converts to insecurestring.
        /// </summary>
        /// <param name="input">The input.</param>
        public static string ToInsecureString(System.Security.SecureString input)
        {
            string returnValue = string.Empty;
            // The secret is copied into an unmanaged BSTR so it can be read back as a normal
            // string. A null input throws before the try block, so no pointer is freed in that
            // case.
            IntPtr ptr = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(input);
            try
            {
                returnValue = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr);
            }
            finally
            {
                // The finally block zeroes the unmanaged copy before freeing it, even if the read
                // fails. The returned managed string is not cleared.
                System.Runtime.InteropServices.Marshal.ZeroFreeBSTR(ptr);
            }
            return returnValue;
        } 

        #endregion

        /// <summary>
        /// The program's config read afresh, with the account that the sign-in saved: under Mono,
        /// ConfigurationManager.AppSettings keeps what it read at the first web request.
        /// </summary>
        public static Configuration OpenConfig()
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            // ConfigurationUserLevel.None opens the application-level file, not a per-user one.
            // Each call reads the file again, so changes saved since the last call are visible.
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// The members are sent to the server as their integer values: ResendActivationMail 0,
        /// Login 1, ForgetPassword 2. Reordering them changes what the server receives.
        /// </summary>
        public enum RequestAction
        {
            ResendActivationMail,
            Login,
            ForgetPassword
        }



        /// <summary>
        /// Registers the web service.
        /// </summary>
        /// <param name="emailString">The email string.</param>
        /// <param name="pswdString">The PSWD string.</param>
        /// <param name="idString">The id string.</param>
        /// <param name="nameString">The name string.</param>
        public static WebServiceMgr.WSReturnCode RegisterWS(ref string emailString, ref string pswdString,
                                                            ref string idString, ref string nameString)
        {
            string ipString = GetIPAddress();
            WebServiceMgr.WSReturnCode wsResult = WebServiceMgr.WSReturnCode.Fail;
            try
            {
                string url = string.Format(
                    "http://www.notifier-portal.example/ws_soap_client_register.php?email={0}&password={1}&name={2}&company={3}",
                    EscapeQueryValue(emailString), EscapeQueryValue(pswdString), EscapeQueryValue(nameString), EscapeQueryValue(idString));

                System.Net.WebClient webClient = new System.Net.WebClient();
                string reply = webClient.DownloadString(url);
                // A non-numeric reply makes ToInt32 throw, which lands in the catch and gives
                // ProcessInterrupted.
                int i = Convert.ToInt32(reply);
                switch (i)
                {
                    case 1:
                        wsResult = WebServiceMgr.WSReturnCode.OK;
                        break;

                    // Any reply other than 1 shows the already-registered message and returns
                    // Fail.
                    case 0:
                    default:
                        System.Windows.Forms.MessageBox.Show("Email already registered!", "Please Confirm",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Error occurred while connecting to Solbenia server!", "Please Retry",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                wsResult = WebServiceMgr.WSReturnCode.ProcessInterrupted;
            }

            return wsResult;
        }

        /// <summary>
        /// Logins the web service.
        /// </summary>
        /// <param name="emailString">The email string.</param>
        /// <param name="pswdString">The PSWD string.</param>
        /// <param name="action">The action.</param>
        public static WebServiceMgr.WSReturnCode LoginWS(ref string emailString, ref string pswdString, RequestAction action)
        {
            string ipString = GetIPAddress();
            WebServiceMgr.WSReturnCode wsResult = WebServiceMgr.WSReturnCode.Fail;
            try
            {
                string url = string.Format(
                    "http://www.notifier-portal.example/ws_soap_client_login.php?email={0}&password={1}&ip={2}&request_action={3}",
                    EscapeQueryValue(emailString), EscapeQueryValue(pswdString), ipString, (int)action);

                System.Net.WebClient webClient = new System.Net.WebClient();
                string reply = webClient.DownloadString(url);
                int i = Convert.ToInt32(reply);
                // Reply codes: 1 gives OK; 0 (unknown email), 3 (not activated) and 4 (wrong
                // password) each show a message and return Fail; 2 shows a message and returns
                // AccountSuspended. Any other number returns Fail with no message.
                switch (i)
                {
                    case 1:
                        wsResult = WebServiceMgr.WSReturnCode.OK;
                        break;

                    case 0:
                        System.Windows.Forms.MessageBox.Show("This email does not exist! Please confirm.", "Please Confirm",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;

                    case 2:
                        System.Windows.Forms.MessageBox.Show("This email has been suspended! Please contact Solbenia to re-activate.", "Please Confirm",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        wsResult = WebServiceMgr.WSReturnCode.AccountSuspended;
                        break;

                    case 3:
                        System.Windows.Forms.MessageBox.Show("This email is not activated! Please click the link in the activation mail.", "Please Activate",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;

                    case 4:
                        System.Windows.Forms.MessageBox.Show("Incorrect password!", "Please Confirm",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Error occurred while connecting to Solbenia server!", "Please Retry",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                wsResult = WebServiceMgr.WSReturnCode.ProcessInterrupted;
            }

            return wsResult;
        }
    }
}
