using System;
using System.Windows.Forms;

namespace LORVOTRO.ArabicBible.Windows
{
    static class Program
    {
        /// <summary>
        /// Creates the main window and its controller, loads the data and runs the window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormContainer container = new FormContainer();
            try
            {
                container.Controller = ObjectFactory.GetContainerController(container);
                container.Controller.InitializeView();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, container.Text);
                return;
            }
            Application.Run(container);
        }
    }
}
