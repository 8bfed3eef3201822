using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace tests
{
    public class ProgramTests
    {
        // Console.ReadKey throws on redirected input, so the program runs in a pseudo-terminal;
        // closing the test's own standard input answers the key.
        static string Run(string name, string folder = null)
        {
            string dll = Path.Combine(AppContext.BaseDirectory, name + ".dll");
            var info = new ProcessStartInfo("script", new[] { "-qec", "dotnet \"" + dll + "\"", "/dev/null" })
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = folder ?? AppContext.BaseDirectory,
            };
            using var process = Process.Start(info);
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            Assert.Contains("Press any key", output);
            return output;
        }

        static double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);

        [Fact]
        public void EquationRoot_FindsTheOneBracketOfXSquaredMinus36()
        {
            // Step 10 from 0: only [0, 10] holds a sign change, around the root X = 6.
            var roots = Regex.Matches(Run("001_equetionroot"), @"Корiнь: X= (\S+)");
            Assert.Equal("0", Assert.Single(roots).Groups[1].Value);
        }

        [Fact]
        public void Integral_OfXSquaredFrom3To10_Is973Over3()
        {
            // (10³ - 3³) / 3 = 324.3333...; the trapezoid error with h = 0.0001 is far below 1e-4.
            Assert.Contains("Iнтеграл = 324.3333", Run("002_Integral"));
        }

        [Fact]
        public void Derivative_PrintsOneLinePerWholeX()
        {
            var lines = Regex.Matches(Run("003_derivative"), @"X= (\S+)     dF/dX= (\S+)");
            Assert.Equal(Enumerable.Range(0, 100).Select(x => x.ToString()), lines.Select(m => m.Groups[1].Value));
            // ((X + h)³ - X³) / h = 3X² + 3Xh + h² = 12 + 0.012 + 0.000004 at X = 2.
            Assert.Equal("12.012", lines[2].Groups[2].Value);
        }

        [Fact]
        public void Petard_PrintsHeightDistanceAndTimeOfFlight()
        {
            string output = Run("004_petard");
            foreach (string label in new[] { "Max Y =", "Max X =", "time of flight =" })
                Assert.True(Number(Regex.Match(output, Regex.Escape(label) + @"(\S+)").Groups[1].Value) > 0, label);
        }

        [Fact]
        public void Unharmonic_MirroredPendulumsComeWithinTheirPivotsHeightAndRewriteTheDataFile()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            try
            {
                // a1 = -a2 with equal arms: the bobs are mirror images about X = 0.3, always 0.4
                // apart in height, and level with each other when sin(alpha1) = 0.3.
                double lmin = Number(Regex.Match(Run("005_unharmonic", folder), @"\d+\.\d+").Value);
                Assert.InRange(lmin, 0.4, 0.401);

                string file = Path.Combine(folder, "data.xls");
                string[] rows = File.ReadAllLines(file);
                // 1000 steps of 0.01 s, every 10th written.
                Assert.InRange(rows.Length, 99, 101);
                Assert.All(rows, row => Assert.Equal(4, row.Split('\t').Length));
                Assert.All(rows, row => Assert.True(Number(row.Split('\t')[3]) >= 0.4, row));

                Run("005_unharmonic", folder);
                Assert.Equal(rows.Length, File.ReadAllLines(file).Length);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
