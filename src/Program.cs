using System;
using System.Windows.Forms;

namespace GarminFootpodCalibration
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. A single argument is a .tcx file to open.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GarminFootpodCalibration(args));
        }
    }
}
