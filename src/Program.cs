/*
 * Starts the program on a single-threaded apartment thread and runs FormGestionClientes as the
 * main window until it closes.
 */
using GestionClientes.View;
using System;
using System.Windows.Forms;

namespace GestionClientes
{
    public class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormGestionClientes());
        }
    }
}
