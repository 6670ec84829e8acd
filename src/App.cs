using System.Diagnostics;

namespace AppShareLibrary
{
    public class App
    {
        /// <summary>
        /// Whether another copy of the app is already running
        /// </summary>
        public static bool IsAlreadyRunning()
        {
            Process currentProcess = Process.GetCurrentProcess();

            // The count includes this process itself, so a result above one means another process
            // with the same name is running.
            if (Process.GetProcessesByName(currentProcess.ProcessName).Length > 1)
            {
                return true;
            }

            return false;
        }
    }
}
