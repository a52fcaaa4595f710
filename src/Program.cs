/*
 * Unpacks a bundled SQL Server Express package into a SQLEXPRESS folder under the temp directory,
 * then runs the extracted setup.exe with this program's own arguments and returns its exit code.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Privifen.Nucleus.SQL2014
{
    internal class Program
    {
        private static int Main(string[] args)
        {
            // Extraction is awaited first, so setup.exe exists before it is launched.
            ExtractSQLInstaller();
            return InstallSQL2014(args);
        }

        private static void ExtractSQLInstaller()
        {
            var psi = new ProcessStartInfo();
            psi.FileName = "SQLEXPR_x86_ENU.exe";
            psi.Arguments = "/QS /X:%temp%\\SQLEXPRESS";
            psi.CreateNoWindow = true;
            psi.Verb = "runas";
            psi.WorkingDirectory = System.Environment.CurrentDirectory;

            using (var process = Process.Start(psi))
            {
                process.WaitForExit();
            }
        }

        private static int InstallSQL2014(string[] args)
        {
            var psi = new ProcessStartInfo();
            psi.FileName = "setup.exe";
            // Arguments with spaces are quoted, and a trailing backslash is doubled so it does not
            // escape the closing quote: C:\My Dir\ becomes "C:\My Dir\\".
            psi.Arguments = string.Join(" ", args.Select(a => a.Contains(" ") ? "\"" + a + (a.EndsWith("\\") ? "\\" : "") + "\"" : a));
            psi.CreateNoWindow = true;
            psi.Verb = "runas";
            // This must match the /X extraction target given in ExtractSQLInstaller.
            psi.WorkingDirectory = Path.Combine(Path.GetTempPath(), "SQLEXPRESS");

            using (var process = Process.Start(psi))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
