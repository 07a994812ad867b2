using System;
using System.Windows.Forms;

namespace DispenseInterHost
{
    static class Program
    {
        /// <summary>
        /// The optional argument is the driver file; without it the demo machine is used.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmHost(args.Length > 0 ? args[0] : null));
        }
    }
}
