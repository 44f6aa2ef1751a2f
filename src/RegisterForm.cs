/*
 * Registration dialog that loads the company list from the server while it is being built and
 * shows itself only if that load succeeds. Send checks email, password and name in that order,
 * maps the chosen company name to its ID, and calls RegisterWS. Resend checks only email and
 * password and asks LoginWS to resend the activation mail. Either request closes the dialog on
 * success; on any failed check, the matching box gets focus and nothing more happens here.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RenvaBex
{
    public class RegisterForm : Form
    {
        /// <summary>
        /// Parallel lists filled by GetCompanyList: entry i of companyIDList is the ID for entry i
        /// of companyNameList, and button_send_Click depends on that pairing.
        /// </summary>
        ArrayList companyNameList;
        ArrayList companyIDList;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_send;
        private System.Windows.Forms.TextBox textBox_pswd;
        private System.Windows.Forms.TextBox textBox_email;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_company;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Button button_resend;

        public RegisterForm()
        {
            InitializeComponent();

            companyNameList = new ArrayList();
            companyIDList = new ArrayList();
            
            // Only on success is the name list bound to the combo box and the form shown;
            // otherwise the user is warned and the form closes itself.
            WebServiceMgr.WSReturnCode err = LoginManager.GetCompanyList(ref companyNameList, ref companyIDList);
            if (err == WebServiceMgr.WSReturnCode.OK)
            {
                comboBox_company.DataSource = companyNameList;
                this.Show();
                this.Focus();
            }
            else
            {
                MessageBox.Show("Connect to ELMERIA server failed! Please try again!", "Please Retry", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
        }

        /// <summary>
        /// Each failed check moves focus to the offending box and returns at once, so only the
        /// first invalid field is pointed out.
        /// </summary>
        private void button_send_Click(object sender, EventArgs e)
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

            //in addition to 'email', 'password', also needs 'company' and 'name'
            string name = textBox_name.Text.Trim();
            if (!LoginManager.IsValidName(name))
            {
                textBox_name.Focus();
                return;
            }

            string company = comboBox_company.Text;
            // The combo box is a DropDownList bound to companyNameList, so its Text is one of
            // those names and its position gives the matching ID. With an empty list, IndexOf
            // gives -1 and the indexer throws ArgumentOutOfRangeException.
            int index = companyNameList.IndexOf(company);
            string companyID = (string)(companyIDList[index]);

            WebServiceMgr.WSReturnCode err = LoginManager.RegisterWS(ref email, ref pswd, ref companyID, ref name);
            if (err != WebServiceMgr.WSReturnCode.OK)
            {
                textBox_email.Focus();
                return;
            }
            else
            {
                MessageBox.Show("Please click the link in the activation email to complete the registration!",
                    "Register", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();   //pops-back to login form
                return;
            }
        }

        /// <summary>
        /// Uses the same email and password checks as Send but skips name and company, because
        /// LoginWS with the ResendActivationMail action needs only the credentials.
        /// </summary>
        private void button_resend_Click(object sender, EventArgs e)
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

            WebServiceMgr.WSReturnCode err = LoginManager.LoginWS(ref email, ref pswd,
                                                                LoginManager.RequestAction.ResendActivationMail);
            if (err != WebServiceMgr.WSReturnCode.OK)
            {
                textBox_email.Focus();
                return;
            }
            else
            {
                MessageBox.Show("Please click the link in the activation email to complete the registration!",
                                "Resend", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();   //pops-back to login form
                return;
            }
        }

        /// <summary>
        /// Disposes designer-created components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The password box's MaxLength of 15 matches the "At most 15 characters"
        /// hint, the DropDownList style stops free text in the company box, and both button
        /// handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button_send = new System.Windows.Forms.Button();
            this.textBox_pswd = new System.Windows.Forms.TextBox();
            this.textBox_email = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_company = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.button_resend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(19, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 14);
            this.label5.TabIndex = 18;
            this.label5.Text = "* At most 15 characters";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(19, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(209, 14);
            this.label3.TabIndex = 17;
            this.label3.Text = "* Only accept alphabets, numbers, _";
            // 
            // button_send
            // 
            this.button_send.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button_send.Location = new System.Drawing.Point(120, 213);
            this.button_send.Name = "button_send";
            this.button_send.Size = new System.Drawing.Size(87, 27);
            this.button_send.TabIndex = 16;
            this.button_send.Text = "Send";
            this.button_send.UseVisualStyleBackColor = true;
            this.button_send.Click += new System.EventHandler(this.button_send_Click);
            // 
            // textBox_pswd
            // 
            this.textBox_pswd.Location = new System.Drawing.Point(87, 82);
            this.textBox_pswd.MaxLength = 15;
            this.textBox_pswd.Name = "textBox_pswd";
            this.textBox_pswd.PasswordChar = '*';
            this.textBox_pswd.Size = new System.Drawing.Size(229, 22);
            this.textBox_pswd.TabIndex = 15;
            // 
            // textBox_email
            // 
            this.textBox_email.Location = new System.Drawing.Point(87, 51);
            this.textBox_email.Name = "textBox_email";
            this.textBox_email.Size = new System.Drawing.Size(229, 22);
            this.textBox_email.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.Location = new System.Drawing.Point(15, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 13;
            this.label4.Text = "Password : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(15, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "E-mail : ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Symbol", 14F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(119, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 25);
            this.label1.TabIndex = 11;
            this.label1.Text = "Register";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 14);
            this.label6.TabIndex = 19;
            this.label6.Text = "Company :";
            // 
            // comboBox_company
            // 
            this.comboBox_company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_company.FormattingEnabled = true;
            this.comboBox_company.Location = new System.Drawing.Point(87, 147);
            this.comboBox_company.Name = "comboBox_company";
            this.comboBox_company.Size = new System.Drawing.Size(229, 22);
            this.comboBox_company.TabIndex = 20;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 178);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 14);
            this.label7.TabIndex = 21;
            this.label7.Text = "Name :";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(87, 178);
            this.textBox_name.MaxLength = 100;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(229, 22);
            this.textBox_name.TabIndex = 22;
            // 
            // button_resend
            // 
            this.button_resend.Location = new System.Drawing.Point(87, 253);
            this.button_resend.Name = "button_resend";
            this.button_resend.Size = new System.Drawing.Size(155, 23);
            this.button_resend.TabIndex = 23;
            this.button_resend.Text = "Resend Activation Mail";
            this.button_resend.UseVisualStyleBackColor = true;
            this.button_resend.Click += new System.EventHandler(this.button_resend_Click);
            // 
            // RegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 288);
            this.Controls.Add(this.button_resend);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBox_company);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_send);
            this.Controls.Add(this.textBox_pswd);
            this.Controls.Add(this.textBox_email);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Name = "RegisterForm";
            this.Text = "Register";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
