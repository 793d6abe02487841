/*
 * Turns the raw startup argument array into flags and an optional instance name, then checks the
 * combination. The public constructor runs two passes in a fixed order: Parse sets properties from
 * each argument, and Validate inspects the final state. Either pass throws ArgumentException, so a
 * constructed object has always passed both.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SolriMex.Application
{
    public class LaunchArgs
    {
        public LaunchArgs(String[] args, Boolean allowInstanceName)
            : this()
        {
            Args = args;
            AllowInstanceName = allowInstanceName;
            // Validate must come after Parse, because it checks flags and names gathered from all
            // arguments together.
            Parse(args);
            Validate();
        }

        private Regex m_instanceNameRegex = new Regex(CommandLineArgs.INSTANCENAME_REGEX);

        /// <summary>
        /// Sets the defaults that the public constructor chains to before it assigns its own
        /// values.
        /// </summary>
        private LaunchArgs()
        {
            InstallService = false;
            UninstallService = false;
            AllowInstanceName = false;
        }

        public bool AllowInstanceName { get; }

        public IReadOnlyCollection<String> Args { get; set; }

        public Boolean InstallService { get; private set; }

        public String InstanceName { get; private set; }

        public Boolean UninstallService { get; private set; }

        public Boolean Verbose { get; set; }

        private void Parse(String[] args)
        {
            foreach (String eachArg in args)
            {
                // Arguments without a leading dash are skipped silently. A "--" argument also
                // starts with "-", so both kinds enter this branch.
                if (eachArg.StartsWith(CommandLineArgs.COMMAND_PREFIX) || eachArg.StartsWith(CommandLineArgs.ARGUMENT_PREFIX))
                {
                    if (eachArg.Equals($"{CommandLineArgs.COMMAND_PREFIX}{CommandLineArgs.INSTALL_COMMAND}", StringComparison.OrdinalIgnoreCase))
                    {
                        InstallService = true;
                    }
                    else if (eachArg.Equals($"{CommandLineArgs.COMMAND_PREFIX}{CommandLineArgs.UNINSTALL_COMMAND}", StringComparison.OrdinalIgnoreCase))
                    {
                        UninstallService = true;
                    }
                    else if (eachArg.StartsWith($"{CommandLineArgs.ARGUMENT_PREFIX}{CommandLineArgs.INSTANCENAME}", StringComparison.OrdinalIgnoreCase))
                    {
                        // Skips the dash, the keyword and one separator character of any kind. For
                        // example, "-INSTANCENAME=Node_1" gives "Node_1". A later instance
                        // argument replaces an earlier one.
                        InstanceName = eachArg.Substring(CommandLineArgs.ARGUMENT_PREFIX.Length + CommandLineArgs.INSTANCENAME.Length + 1).Trim();
                    }
                    else if (eachArg.StartsWith($"{CommandLineArgs.ARGUMENT_PREFIX}{CommandLineArgs.VERBOSE}", StringComparison.OrdinalIgnoreCase))
                    {
                        Verbose = true;
                    }
                    else
                    {
                        throw new ArgumentException($"Invalid startup argument '{eachArg}'.");
                    }
                }
            }
        }

        private void Validate()
        {
            // Repeating the same command is accepted. Only the install and uninstall pair together
            // is rejected.
            if (InstallService && UninstallService)
            {
                throw new ArgumentException("Only one command allowed.");
            }
            // A name that trims to empty is not checked here at all, so it is left as an empty
            // string.
            if (!String.IsNullOrEmpty(InstanceName))
            {
                if (!AllowInstanceName)
                {
                    throw new ArgumentException("Name for instance is not allowed.");
                }
                if (!m_instanceNameRegex.IsMatch(InstanceName))
                {
                    throw new ArgumentException(String.Concat("Invalid name of instance ('", InstanceName, "'), not matching '", CommandLineArgs.INSTANCENAME_REGEX, "'."));
                }
            }
        }
    }
}
