/*
 * Collects an email and password and runs three account actions through LoginManager: login,
 * forgotten password and registration. Login checks the trimmed email and then the password format
 * locally, asks the server, and only on an OK answer writes the account into the program's config
 * and closes with DialogResult.OK. A refusal shows no message from this form; it only puts the
 * focus back on the field to correct and leaves the form open.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace RenvaBex
{
    public class LoginForm : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_email;
        private System.Windows.Forms.TextBox textBox_pswd;
        private System.Windows.Forms.Button button_login;
        private System.Windows.Forms.Button button_forget;
        private System.Windows.Forms.Button button_register;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void button_login_Click(object sender, EventArgs e)
        {
            string email = textBox_email.Text.Trim();
            if (!LoginManager.IsValidEmail(email))
            {
                textBox_email.Focus();
                return;
            }

            string pswd = textBox_pswd.Text;
            if (!LoginManager.IsValidPassword(pswd))
            {
                textBox_pswd.Focus();
                return;
            }

            // Both values go by ref, so what is saved below is whatever LoginWS leaves in them,
            // not necessarily the text as typed.
            WebServiceMgr.WSReturnCode err = LoginManager.LoginWS(ref email, ref pswd, LoginManager.RequestAction.Login);
            if (err != WebServiceMgr.WSReturnCode.OK)
            {
                textBox_email.Focus();
                return;
            }

            //WebServiceMgr reads the account from the program's config in this same run
            Configuration config = LoginManager.OpenConfig();
            config.AppSettings.Settings["UserEmail"].Value = email;
            // The password is stored only after ToSecureString and EncryptString; LoginTests reads
            // it back through DecryptString and ToInsecureString.
            config.AppSettings.Settings["UserPswd"].Value = LoginManager.EncryptString(LoginManager.ToSecureString(pswd));
            config.Save(ConfigurationSaveMode.Modified);

            this.DialogResult = DialogResult.OK;   //Program.Main starts the main window
        }

        private void button_forget_Click(object sender, EventArgs e)
        {
            string email = textBox_email.Text.Trim();
            if (!LoginManager.IsValidEmail(email))
            {
                textBox_email.Focus();
                return;
            }

            // The password is sent unchecked here, so an empty box does not stop the request.
            string pswd = textBox_pswd.Text;
            WebServiceMgr.WSReturnCode err = LoginManager.LoginWS(ref email, ref pswd, LoginManager.RequestAction.ForgetPassword);
            if (err == WebServiceMgr.WSReturnCode.OK)
            {
                MessageBox.Show("A mail with your password is on its way to " + email + ".",
                    "Forgot Password", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void button_register_Click(object sender, EventArgs e)
        {
            new RegisterForm();   //shows itself, or tells of the server error and closes
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_email = new System.Windows.Forms.TextBox();
            this.textBox_pswd = new System.Windows.Forms.TextBox();
            this.button_login = new System.Windows.Forms.Button();
            this.button_forget = new System.Windows.Forms.Button();
            this.button_register = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Symbol", 14F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(135, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "Login";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "E-mail : ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "Password : ";
            // 
            // textBox_email
            // 
            this.textBox_email.Location = new System.Drawing.Point(87, 51);
            this.textBox_email.Name = "textBox_email";
            this.textBox_email.Size = new System.Drawing.Size(229, 22);
            this.textBox_email.TabIndex = 2;
            // 
            // textBox_pswd
            // 
            this.textBox_pswd.Location = new System.Drawing.Point(87, 82);
            this.textBox_pswd.MaxLength = 15;
            this.textBox_pswd.Name = "textBox_pswd";
            this.textBox_pswd.PasswordChar = '*';
            this.textBox_pswd.Size = new System.Drawing.Size(229, 22);
            this.textBox_pswd.TabIndex = 4;
            // 
            // button_login
            // 
            this.button_login.Location = new System.Drawing.Point(120, 118);
            this.button_login.Name = "button_login";
            this.button_login.Size = new System.Drawing.Size(87, 27);
            this.button_login.TabIndex = 5;
            this.button_login.Text = "Login";
            this.button_login.UseVisualStyleBackColor = true;
            this.button_login.Click += new System.EventHandler(this.button_login_Click);
            // 
            // button_forget
            // 
            this.button_forget.Location = new System.Drawing.Point(18, 158);
            this.button_forget.Name = "button_forget";
            this.button_forget.Size = new System.Drawing.Size(140, 23);
            this.button_forget.TabIndex = 6;
            this.button_forget.Text = "Forgot password";
            this.button_forget.UseVisualStyleBackColor = true;
            this.button_forget.Click += new System.EventHandler(this.button_forget_Click);
            // 
            // button_register
            // 
            this.button_register.Location = new System.Drawing.Point(176, 158);
            this.button_register.Name = "button_register";
            this.button_register.Size = new System.Drawing.Size(140, 23);
            this.button_register.TabIndex = 7;
            this.button_register.Text = "Register";
            this.button_register.UseVisualStyleBackColor = true;
            this.button_register.Click += new System.EventHandler(this.button_register_Click);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.button_login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 195);
            this.Controls.Add(this.button_register);
            this.Controls.Add(this.button_forget);
            this.Controls.Add(this.button_login);
            this.Controls.Add(this.textBox_pswd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_email);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
