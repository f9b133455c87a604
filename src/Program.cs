using System;

namespace Alnenex.Ikey
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Blocks until the form closes, then the application ends.
            System.Windows.Forms.Application.Run(new Form1());
        }
    }
}
