using System.Drawing;
using System.Windows.Forms;

namespace RenvaBex
{
    /// <summary>
    /// A small borderless window, centred and on top, shown while Form3 queries the web services.
    /// </summary>
    public class FormLoading : Form
    {
        public FormLoading()
        {
            Label label_loading = new Label();
            label_loading.Dock = DockStyle.Fill;
            label_loading.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
            label_loading.Text = "Loading, please wait...";
            label_loading.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(label_loading);
            this.BackColor = Color.LightYellow;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.Size = new Size(240, 60);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }
    }
}
