/*
 * Checks the Zadanie program end to end. It runs the assembly under mono with piped standard input
 * in a fresh temporary folder, then inspects the rez.txt and debug.txt left there. It also calls
 * metodi.proc directly.
 */
using System.Diagnostics;
using System.IO;
using Xunit;
using Zadanie;

namespace Tests
{
    public class ZadanieTests
    {
        // Starts Zadanie.exe under mono in a new folder, with the given standard input; returns the folder.
        private static string Run(string input)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            var start = new ProcessStartInfo("mono", "\"" + typeof(metodi).Assembly.Location + "\"")
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process p = Process.Start(start))
            {
                p.StandardInput.Write(input);
                // Closing standard input marks the end of input for the program.
                p.StandardInput.Close();
                // Draining standard output keeps the program from blocking on a full pipe; the
                // text is discarded.
                p.StandardOutput.ReadToEnd();
                // Fails the test if the program runs longer than 30 seconds.
                Assert.True(p.WaitForExit(30000));
            }
            return dir;
        }

        [Fact]
        public void DepositWritesItsRateToRez()
        {
            string dir = Run("12000\n3\n");
            Assert.Equal("0.02", File.ReadAllText(Path.Combine(dir, "rez.txt")));
        }

        [Fact]
        public void InputThatIsNoNumberWritesDebugAndNoRez()
        {
            string dir = Run("abc\n");
            Assert.True(File.Exists(Path.Combine(dir, "debug.txt")));
            Assert.False(File.Exists(Path.Combine(dir, "rez.txt")));
        }

        [Fact]
        public void ProcGivesTheRateOfTheDepositsTier()
        {
            var m = new metodi();
            Assert.Equal(0.01, m.proc(7000, 1));
            Assert.Equal(0.05, m.proc(32000, 1));
            // Expected rates rise with the amount, from 0.01 at 7000 to 0.2 at 119999, while
            // 150000 yields 0.
            Assert.Equal(0.2, m.proc(119999, 1));
            Assert.Equal(0.02, m.proc(10000, 1));
            Assert.Equal(0.03, m.proc(17000, 1));
            Assert.Equal(0.06, m.proc(37000, 1));
            Assert.Equal(0.08, m.proc(52000, 1));
            Assert.Equal(0, m.proc(150000, 1));
        }
    }
}
