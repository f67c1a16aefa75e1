using System;
using System.Windows.Forms;

namespace DFU
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Blocks running the message loop; the program ends when this form closes.
            Application.Run(new DfuMainForm());
        }
    }
}
