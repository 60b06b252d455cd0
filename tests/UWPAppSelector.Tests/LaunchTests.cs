/*
 * Runs the built program under mono with UWP_PACKAGE_ROOT set to the sample folder and compares
 * what the started apps printed. One test instead loads the shared UWPAPPLoader list in this
 * process, so tests run one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using UWPAppSelector.AppSelector;
using Xunit;

// The app list is one shared instance.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UWPAppSelector.Tests
{
    public class LaunchTests
    {
        /// <summary>
        /// CallerFilePath supplies this source file's path at compile time, so this resolves to the
        /// stubs/sample folder two levels above this file's folder.
        /// </summary>
        internal static readonly string Sample = Path.GetFullPath(Path.Combine(SourceFolder(), "../../stubs/sample"));

        static string SourceFolder([CallerFilePath] string file = "")
        {
            return Path.GetDirectoryName(file);
        }

        // Runs the built program on the sample and answers what the apps it started printed.
        static string Run(string command, string id)
        {
            string exe = typeof(UWPAppSelectorDialog).Assembly.Location;
            ProcessStartInfo start = new ProcessStartInfo("mono", $"\"{exe}\" {command} \"{id}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables["UWP_PACKAGE_ROOT"] = Sample;
            using (Process program = Process.Start(start))
            {
                // Reading all output before WaitForExit keeps a full pipe from blocking the child.
                string output = program.StandardOutput.ReadToEnd();
                program.WaitForExit();
                // Every case expects exit code 0, even when nothing is started.
                Assert.Equal(0, program.ExitCode);
                return output;
            }
        }

        [Theory]
        [InlineData("-LaunchApp", "Contoso.Notes_h91ms92gdsmmt!QuickNote", "Quick Note started\n")]
        [InlineData("-LaunchVCT", "Fabrikam.Paint_wn9km9v5nsj30!Paint", "Fabrikam Paint started\n")]
        public void LaunchStartsTheAppWithThatId(string command, string id, string output)
        {
            Assert.Equal(output, Run(command, id));
        }

        [Theory]
        [InlineData("Contoso.Notes_h91ms92gdsmmt")]
        [InlineData("Contoso.Notes_h91ms92gdsmmt!quicknote")]
        [InlineData("Contoso.Runtime_h91ms92gdsmmt!Host")]
        public void LaunchStartsNothingWithoutAnExactIdOfAnAppPackage(string id)
        {
            // Ids must match exactly, so a family name alone or a differently cased app name
            // starts nothing.
            Assert.Equal("", Run("-LaunchApp", id));
        }

        [Fact]
        public async Task ListHoldsTheEntriesOfAppPackagesOnlyInOrder()
        {
            Environment.SetEnvironmentVariable("UWP_PACKAGE_ROOT", Sample);
            await UWPAPPLoader.Instance.GetUWPAppList();
            // Loading a second time must not add entries again, so the list still holds each app
            // once.
            await UWPAPPLoader.Instance.GetUWPAppList();
            string[] expected = { "Contoso.Notes_h91ms92gdsmmt!App", "Contoso.Notes_h91ms92gdsmmt!QuickNote", "Fabrikam.Paint_wn9km9v5nsj30!Paint" };
            Assert.Equal(expected, UWPAPPLoader.Instance.AppList.Select(app => app.AppUserModelId));
        }
    }
}
