/*
 * Holds the prefixes, keywords and pattern that the argument parser matches against.
 */
using System;

namespace SolriMex.Application
{
    public static class CommandLineArgs
    {
        public const String ARGUMENT_PREFIX = "-";
        public const String COMMAND_PREFIX = "--";
        public const String INSTALL_COMMAND = "INSTALL";
        public const String INSTANCENAME = "INSTANCENAME";
        /// <summary>
        /// Anchored at both ends, so the whole name must be one or more ASCII letters, digits or
        /// underscores.
        /// </summary>
        public const String INSTANCENAME_REGEX = "^[a-zA-Z0-9_]+$";
        public const String UNINSTALL_COMMAND = "UNINSTALL";
        public const String VERBOSE = "VERBOSE";
    }
}
