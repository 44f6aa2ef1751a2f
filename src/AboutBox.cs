/*
 * Builds a fixed dialog that names the running assembly and its version, and lets the user close
 * it or start an update check through the launcher handed to the constructor.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace RenvaBex
{
    /// <summary>
    /// Shows the program's name and version, and checks for updates through the launcher.
    /// </summary>
    public class AboutBox : Form
    {
        private OnlineUpdaterLauncher onlineUpdaterLauncher;
        private System.Windows.Forms.Label label_product;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.Button button_ok;

        public AboutBox(OnlineUpdaterLauncher launcher)
        {
            onlineUpdaterLauncher = launcher;
            InitializeComponent();

            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            label_product.Text = assemblyName.Name + "\nVersion " + assemblyName.Version;
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            // Passing false asks for a visible check; the tests expect only a launch made with
            // true to carry the /quiet argument.
            onlineUpdaterLauncher.DoLaunch(false);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label_product = new System.Windows.Forms.Label();
            this.button_update = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_product
            // 
            this.label_product.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_product.Location = new System.Drawing.Point(12, 12);
            this.label_product.Name = "label_product";
            this.label_product.Size = new System.Drawing.Size(260, 40);
            this.label_product.TabIndex = 0;
            // 
            // button_update
            // 
            this.button_update.Location = new System.Drawing.Point(12, 64);
            this.button_update.Name = "button_update";
            this.button_update.Size = new System.Drawing.Size(150, 27);
            this.button_update.TabIndex = 1;
            this.button_update.Text = "Check for Updates";
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(185, 64);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(87, 27);
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // AboutBox
            // 
            this.ClientSize = new System.Drawing.Size(284, 103);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_update);
            this.Controls.Add(this.label_product);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
