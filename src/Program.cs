using System;
using System.Windows.Forms;

namespace RenvaBex
{
    static class Program
    {
        /// <summary>
        /// The login form comes first; the main window starts only after a successful sign-in.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (LoginForm loginForm = new LoginForm())
            {
                if (loginForm.ShowDialog() != DialogResult.OK)
                    return;
            }
            Application.Run(new Form3());
        }
    }
}
