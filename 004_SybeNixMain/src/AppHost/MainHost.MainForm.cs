using System.Windows.Forms;
using SybeNix.Main.Main;

namespace SybeNix.Main.AppHost
{
    public partial class MainHost
    {
        public MainForm MainForm => (MainForm)_mainForm;

        /// <summary>
        /// Initializes the host and runs the main window until it closes; the window itself checks
        /// the licence as the program runs.
        /// </summary>
        public void Run()
        {
            Application.ThreadException += (sender, e) => NotifyAboutException(e.Exception);
            InitializeInstance();
            try
            {
                _mainForm = new MainForm();
                Application.Run(_mainForm);
            }
            finally
            {
                ExitInstance();
            }
        }
    }
}
