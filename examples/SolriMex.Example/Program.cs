/*
 * Parses the command-line arguments and prints the commands, verbose flag, instance name and
 * derived log file name, returning 0; a parsing ArgumentException goes to standard error and
 * yields exit code 1.
 */
using System;
using SolriMex.Application;

namespace SolriMex.Example
{
    public static class Program
    {
        public static Int32 Main(String[] args)
        {
            try
            {
                // Passing true permits an instance name option, which would otherwise be rejected.
                LaunchArgs launchArgs = new LaunchArgs(args, true);
                Console.WriteLine($"Install: {launchArgs.InstallService}");
                Console.WriteLine($"Uninstall: {launchArgs.UninstallService}");
                Console.WriteLine($"Verbose: {launchArgs.Verbose}");
                Console.WriteLine($"Instance name: {launchArgs.InstanceName}");
                Console.WriteLine($"Log file: {new ApplicationFileNameBuilder(launchArgs.InstanceName).GetFileName("SolriMex", "log")}");
                return 0;
            }
            catch (ArgumentException exception)
            {
                Console.Error.WriteLine(exception.Message);
                return 1;
            }
        }
    }
}
