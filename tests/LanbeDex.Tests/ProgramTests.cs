using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace LanbeDex.Tests
{
    /// <summary>
    /// Runs the built program as a user does, with stubs/BulbStandIn as the bulbs. The tests of
    /// this class run one at a time: the stand-in holds UDP port 56700.
    /// </summary>
    public class ProgramTests
    {
        private static Process Start(string project, params string[] args)
        {
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            // Swaps tests/LanbeDex.Tests for the project's folder in this test's output path, so
            // each project must be built to the same configuration and framework folder beneath
            // it.
            string built = AppContext.BaseDirectory.Replace(Path.Combine("tests", "LanbeDex.Tests"), project);
            info.ArgumentList.Add(Path.Combine(built, Path.GetFileName(project) + ".dll"));
            foreach (string arg in args)
            {
                info.ArgumentList.Add(arg);
            }

            return Process.Start(info);
        }

        private static string Run(params string[] args)
        {
            using var program = Start(Path.Combine("src", "LanbeDex"), args);
            // Standard error is added after standard output so that usage and parse errors appear
            // in the returned text.
            string output = program.StandardOutput.ReadToEnd() + program.StandardError.ReadToEnd();
            program.WaitForExit();
            return output;
        }

        private static string Bulb(string label, string mac, string colour)
        {
            return "Label: " + label + Environment.NewLine + "127.0.0.1 - MAC: " + mac + " - [ " + colour + " ]";
        }

        private sealed class StandIn : IDisposable
        {
            private readonly Process process = Start(Path.Combine("stubs", "BulbStandIn"), "Kitchen", "Lounge");

            public StandIn()
            {
                process.StandardOutput.ReadLine();
            }

            public void Dispose()
            {
                process.Kill();
                process.WaitForExit();
            }
        }

        [Fact]
        public void ListShowsEveryBulbOrSaysNoneWasFound()
        {
            Assert.Contains("No bulbs found on network.", Run("--list"));

            using var bulbs = new StandIn();
            string output = Run("--list");
            Assert.Contains("Found 2 bulbs", output);
            Assert.Contains(Bulb("Kitchen", "D0-5A-1B-00-00-01", "H:0 S:0 B:65535 K:3500"), output);
            Assert.Contains(Bulb("Lounge", "D0-5A-1B-00-00-02", "H:0 S:0 B:65535 K:3500"), output);
        }

        [Fact]
        public void NameSetsTheColourOfBulbsByAddressOrLabel()
        {
            using var bulbs = new StandIn();
            Assert.Contains("Setting '127.0.0.1' to [ H:43680 S:65535 B:32768 K:3500 ]", Run("--name", "127.0.0.1", "--rgb", "0,0,255"));
            Assert.Contains(Bulb("Kitchen", "D0-5A-1B-00-00-01", "H:43680 S:65535 B:32768 K:3500"), Run("--list"));

            Assert.Contains("Setting 'Kitchen' to [ H:0 S:65535 B:32768 K:3500 ]", Run("--name", "Kitchen", "--colour", "Red", "--transition", "300"));
            // The comma splits the names, and lowercase kitchen still finds Kitchen. The final
            // list shows hue and saturation kept from Red, while brightness becomes 32767 (half of
            // 65535, rounded down) and kelvin becomes 4000.
            string output = Run("--name", "Nope,kitchen", "--brightness", "50%", "--kelvin", "4000");
            Assert.Contains("Bulb 'Nope' not found!", output);
            Assert.DoesNotContain("Setting 'Nope'", output);

            output = Run("--list");
            Assert.Contains(Bulb("Kitchen", "D0-5A-1B-00-00-01", "H:0 S:65535 B:32767 K:4000"), output);
            Assert.Contains(Bulb("Lounge", "D0-5A-1B-00-00-02", "H:0 S:0 B:65535 K:3500"), output);
        }

        [Fact]
        public void PollListsTheBulbsEveryFiveSeconds()
        {
            using var bulbs = new StandIn();
            using var program = Start(Path.Combine("src", "LanbeDex"), "--poll");
            var clock = Stopwatch.StartNew();
            TimeSpan first = TimeSpan.Zero;
            for (int polls = 0; polls < 2;)
            {
                string line = program.StandardOutput.ReadLine();
                // Null means the program ended before two polls.
                Assert.NotNull(line);
                if (line == "Polling Zalbeno Bulbs..")
                {
                    // Only the first poll line records its time; the second ends the loop, and the
                    // gap between them must be about five seconds.
                    first = polls++ == 0 ? clock.Elapsed : first;
                }
            }

            Assert.InRange((clock.Elapsed - first).TotalSeconds, 4.5, 6);
            Assert.Contains("Found 2 bulbs", program.StandardOutput.ReadLine() + program.StandardOutput.ReadLine());
            program.Kill();
        }

        [Fact]
        public void HelpAndBadArgumentsPrintUsageAndSetNothing()
        {
            using var bulbs = new StandIn();
            string output = Run("--name", "Kitchen", "--help");
            Assert.Contains("-c, --colour", output);
            Assert.Contains("Set a bulb(s) to a System.Drawing Color e.g. AliceBlue.", output);
            Assert.DoesNotContain("Setting", output);

            output = Run("--name", "Kitchen", "--rgb", "0,0,255", "--colour", "Red");
            // The parser refuses --rgb and --colour together because they share a mutually
            // exclusive set.
            Assert.Contains("--rgb, --colour can't be given together", output);
            Assert.DoesNotContain("Setting", output);

            output = Run("--name", "Kitchen", "--transition", "abc");
            Assert.Contains("'--transition' can't take 'abc'", output);
            Assert.DoesNotContain("Setting", output);

            Assert.Contains("Setting 'Kitchen' to [ H:100 S:200 B:65535 K:3500 ]", Run("--name", "Kitchen", "--hue", "100", "--saturation", "200"));
        }
    }
}
