/*
 * Checks that LaunchArgs reads commands and options regardless of case, keeps plain words in Args
 * and rejects bad input with exact ArgumentException messages, and that ApplicationFileNameBuilder
 * joins name, instance and extension with dots.
 */
using System;
using SolriMex.Application;
using Xunit;

namespace SolriMex.Tests
{
    public class LaunchArgsTests
    {
        [Fact]
        public void ReadsCommandsAndOptionsIgnoringCaseAndPassesOtherWords()
        {
            // 'service' has no leading dash, so it passes through to Args instead of being
            // rejected like the unknown '-nope' below.
            LaunchArgs launchArgs = new LaunchArgs(new[] { "--install", "-Verbose", "-instancename=blue", "service" }, true);

            Assert.True(launchArgs.InstallService);
            Assert.False(launchArgs.UninstallService);
            Assert.True(launchArgs.Verbose);
            Assert.Equal("blue", launchArgs.InstanceName);
            Assert.Contains("service", launchArgs.Args);
        }

        [Fact]
        public void ReadsUninstallCommand()
        {
            LaunchArgs launchArgs = new LaunchArgs(new[] { "--UNINSTALL" }, false);

            Assert.True(launchArgs.UninstallService);
            Assert.False(launchArgs.InstallService);
        }

        /// <summary>
        /// Each row gives allowInstanceName, the exact expected message, then the arguments.
        /// </summary>
        [Theory]
        [InlineData(true, "Invalid startup argument '-nope'.", "-nope")]
        [InlineData(true, "Only one command allowed.", "--INSTALL", "--UNINSTALL")]
        [InlineData(false, "Name for instance is not allowed.", "-INSTANCENAME=blue")]
        [InlineData(true, "Invalid name of instance ('bad-name'), not matching '^[a-zA-Z0-9_]+$'.", "-INSTANCENAME=bad-name")]
        public void RefusesBadArguments(Boolean allowInstanceName, String message, params String[] args)
        {
            ArgumentException exception = Assert.Throws<ArgumentException>(() => new LaunchArgs(args, allowInstanceName));

            Assert.Equal(message, exception.Message);
        }
    }

    public class ApplicationFileNameBuilderTests
    {
        [Fact]
        public void NamesInstanceFile()
        {
            Assert.Equal("SolriMex.blue.log", new ApplicationFileNameBuilder("blue").GetFileName("SolriMex", "log"));
        }

        /// <summary>
        /// Both null and empty instance names drop the middle segment, giving 'SolriMex.log' rather
        /// than 'SolriMex.blue.log'.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void NamesFileWithoutInstance(String instanceName)
        {
            Assert.Equal("SolriMex.log", new ApplicationFileNameBuilder(instanceName).GetFileName("SolriMex", "log"));
        }
    }
}
