/*
 * Runs LoginForm and RegisterForm against the account data, which EditData and SetAccountStatus
 * change before some cases, pressing buttons through SignIn, which returns the texts of the
 * message boxes shown. The cases cover a sign-in and the config it writes, each refusal message,
 * an unreachable proxy, a forgotten-password request, and a register, resend and activate round.
 */
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static RenvaBex.Tests.TestEnv;

namespace RenvaBex.Tests
{
    public class LoginTests
    {
        public LoginTests()
        {
            Reset();
        }

        [Fact]
        public void SignInSavesTheAccountThatTheQueriesCarry()
        {
            // Reset signed in as the account that the config held at start, a web request before this one.
            // An address with a '+', which the queries must carry encoded.
            EditData("portal.xml", doc => ((XmlElement)doc.SelectSingleNode("/Portal/Account[@Email='inactive@example.com']")).SetAttribute("Email", "in+active@example.com"));
            // The renamed account is also made active, so the sign-in below meets no refusal.
            SetAccountStatus("in+active@example.com", "active");
            LoginForm form = new LoginForm();
            // An empty result means no message box appeared during the sign-in.
            Assert.Empty(SignIn(form, "in+active@example.com", "inactive_1"));

            Assert.Equal(DialogResult.OK, form.DialogResult);
            KeyValueConfigurationCollection settings = LoginManager.OpenConfig().AppSettings.Settings;
            Assert.Equal("in+active@example.com", settings["UserEmail"].Value);
            Assert.Equal("inactive_1", LoginManager.ToInsecureString(LoginManager.DecryptString(settings["UserPswd"].Value)));

            SetAccountStatus("in+active@example.com", "suspended");
            string series = "GPM8F";
            DataTable table;
            // After the suspension, the static webserviceMgr of Form3 must report AccountSuspended
            // for a series query, which it can do only by sending the account saved above.
            Assert.Equal(WebServiceMgr.WSReturnCode.AccountSuspended, Field<WebServiceMgr>(typeof(Form3), "webserviceMgr").GetEIPDataTable(ref series, out table));
        }

        /// <summary>
        /// The first two rows are refused by the local format checks; the rest reach the server,
        /// whose login answers 0, 2, 3 and 4 each have their own message.
        /// </summary>
        [Theory]
        [InlineData("", "active_1", "Invalid email address!")]
        [InlineData("active@example.com", "bad pswd", "Incorrect password format!")]
        [InlineData("nobody@example.com", "active_1", "This email does not exist! Please confirm.")]
        [InlineData("suspended@example.com", "suspended_1", "This email has been suspended! Please contact Solbenia to re-activate.")]
        [InlineData("inactive@example.com", "inactive_1", "This email is not activated! Please click the link in the activation mail.")]
        [InlineData("active@example.com", "wrong_1", "Incorrect password!")]
        public void RefusedSignInKeepsTheForm(string email, string pswd, string message)
        {
            LoginForm form = new LoginForm();
            Assert.Equal(new[] { message }, SignIn(form, email, pswd));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void UnreachableServerIsTold()
        {
            // The test expects nothing to answer on this proxy, so every request fails and the
            // form must show the connection error and stay open.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1/");
            LoginForm form = new LoginForm();
            Assert.Equal(new[] { "Error occurred while connecting to Solbenia server!" }, SignIn(form, "active@example.com", "active_1"));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void ForgottenPasswordIsAnswered()
        {
            // The password box is left empty, which forget does not check; an unknown email gets
            // the same message as at sign-in.
            Assert.Equal(new[] { "A mail with your password is on its way to active@example.com." },
                         SignIn(new LoginForm(), "active@example.com", "", "button_forget"));
            Assert.Equal(new[] { "This email does not exist! Please confirm." },
                         SignIn(new LoginForm(), "nobody@example.com", "", "button_forget"));
        }

        [Fact]
        public void NewAccountRegistersOnceAndSignsInAfterActivation()
        {
            Messages(() => Click(Field<Button>(new LoginForm(), "button_register")));
            // The RegisterForm from the click is not returned, so it is looked up among the open
            // forms by its name.
            RegisterForm register = (RegisterForm)Application.OpenForms["RegisterForm"];
            Assert.Equal(new[] { "Acme Electronics", "Blue Harbor Devices", "Northwind Toys" }, Field<ComboBox>(register, "comboBox_company").Items.Cast<string>());
            // Index 1 picks the second company, which the new account is expected to record by its
            // code C02, not its name.
            Field<ComboBox>(register, "comboBox_company").SelectedIndex = 1;
            Field<TextBox>(register, "textBox_name").Text = "Nell New";
            Assert.Equal(new[] { "Please click the link in the activation email to complete the registration!" },
                         SignIn(register, "new@example.com", "new_1", "button_send"));
            Assert.Contains("Company=\"C02\" Status=\"inactive\"", File.ReadAllText(Path.Combine(DataDir, "portal.xml")));

            RegisterForm again = new RegisterForm();
            Field<TextBox>(again, "textBox_name").Text = "Nell New";
            // A second registration of the same email is refused, while resend still gives the
            // activation prompt.
            Assert.Equal(new[] { "Email already registered!" }, SignIn(again, "new@example.com", "new_1", "button_send"));
            Assert.Equal(new[] { "Please click the link in the activation email to complete the registration!" },
                         SignIn(again, "new@example.com", "new_1", "button_resend"));

            string email = "new@example.com", pswd = "new_1";
            // The code is read from portal.xml after the stored password, which relies on Code
            // following Password in the saved element.
            string code = Regex.Match(File.ReadAllText(Path.Combine(DataDir, "portal.xml")), "new_1\"[^>]*Code=\"(\\w+)\"").Groups[1].Value;
            Assert.Equal("Account activated.", new WebClient().DownloadString("http://www.notifier-portal.example/activate.php?email=new%40example.com&code=" + code));
            // After activation the same credentials must log in with OK.
            Assert.Equal(WebServiceMgr.WSReturnCode.OK, LoginManager.LoginWS(ref email, ref pswd, LoginManager.RequestAction.Login));
        }
    }
}
