using System;
using System.Windows.Forms;
using AppShareLibrary;

namespace ScanList
{
    /// <summary>
    /// An example client program of AppShareLibrary
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Opens the scan list, unless another copy already runs
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (App.IsAlreadyRunning())
            {
                MessageBox.Show("ScanList is already running.", "ScanList");
                return;
            }

            Application.EnableVisualStyles();
            Application.Run(new ScanForm());
        }
    }
}
