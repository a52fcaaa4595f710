// Stand-in for setup.exe, SQL Server setup: prints its parameters one a line, refuses without the licence terms.
using System;

class Setup
{
    static int Main(string[] args)
    {
        if (Array.IndexOf(args, "/IACCEPTSQLSERVERLICENSETERMS") < 0)
        {
            Console.WriteLine("/IACCEPTSQLSERVERLICENSETERMS is required.");
            return 1;
        }
        Console.WriteLine(string.Join("\n", args));
        return 0;
    }
}
