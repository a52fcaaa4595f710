// Stand-in for SQLEXPR_x86_ENU.exe, the self-extracting package: /X:<folder> copies setup.exe there.
using System;
using System.IO;

/// <summary>
/// Expands %temp% and backslashes in each /X: folder and ignores all other arguments.
/// </summary>
class Package
{
    static void Main(string[] args)
    {
        foreach (var arg in args)
        {
            if (!arg.StartsWith("/X:")) continue;
            var folder = arg.Substring(3).Replace("%temp%", Path.GetTempPath()).Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(folder);
            var setup = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup.exe");
            File.Copy(setup, Path.Combine(folder, "setup.exe"), true);
        }
    }
}
