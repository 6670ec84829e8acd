/*
 * Checks App.IsAlreadyRunning by starting a second process that carries this test process's name,
 * using a copy of /bin/sleep, so it needs a Unix-like system.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AppShareLibrary.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Another process under this process's name counts as another copy
        /// </summary>
        [Fact]
        public void IsAlreadyRunning_SeesAnotherProcessOfTheSameName()
        {
            Assert.False(App.IsAlreadyRunning());

            // A random folder keeps the copy apart. The finally block kills the copy and waits for
            // it to exit before deleting the folder, and the 30 second argument otherwise limits
            // how long it lives.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string copy = Path.Combine(folder, Process.GetCurrentProcess().ProcessName);
            File.Copy("/bin/sleep", copy);
            using (Process other = Process.Start(copy, "30"))
            {
                try
                {
                    Assert.True(App.IsAlreadyRunning());
                }
                finally
                {
                    other.Kill();
                    other.WaitForExit();
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
