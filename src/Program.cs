/*
 * Starts the program by creating the shared MessageExterne in Parametre, enabling visual styles
 * and running the login form as the main window.
 */
using System;
using System.Windows.Forms;
using VelmeTia.Utilitaires;

namespace VelmeTia
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Parametre.mExtern = new MessageExterne();
            Application.EnableVisualStyles();
            Parametre.frmLogin = new FormLogin();
            Application.Run(Parametre.frmLogin);
        }
    }
}
