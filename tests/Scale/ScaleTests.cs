/*
 * Runs each balance driver against a Python script that plays a balance on a pseudo-terminal,
 * whose path is set as the current scale's port. The script reads its weight from a file, so a
 * test changes the load by rewriting that file and then checks what the driver reads after zeroing
 * and taring.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SollaTra.Scale.Drivers;
using SollaTra.Systems.Configuration;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>013's balance drivers against the stand-in balance (stubs/ScaleBalance) on a socat pty.</summary>
    public class ScaleTests
    {
        /// <summary>The stand-in balance on a new pty, named as the current scale's port in Scale.xml.</summary>
        sealed class Balance : IDisposable
        {
            readonly Process process;
            readonly string weightFile;

            public Balance(ScaleType type, double grams)
            {
                // A random suffix gives each Balance its own port path and weight file.
                string port = "/tmp/SollaTraScale-" + Guid.NewGuid().ToString("N").Substring(0, 8);
                weightFile = port + ".weight";
                Load = grams;
                ScaleInfoConfig cfg = new ScaleInfoConfig();
                cfg.CurrentScale = type;
                cfg.PortName = port;
                process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(TestRoot.RepoRoot, "stubs/ScaleBalance/src/scale_balance.py") +
                    "\" " + port + " --weight-file " + weightFile) { UseShellExecute = false, RedirectStandardOutput = true });
                // Waits for the script's first output line, so the driver never opens the port
                // before it exists.
                Assert.StartsWith("balance ready", process.StandardOutput.ReadLine());
            }

            /// <summary>
            /// Written with the invariant culture, so the file always uses a dot as decimal
            /// separator, e.g. 25.25.
            /// </summary>
            public double Load { set { File.WriteAllText(weightFile, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); } }

            public void Dispose()
            {
                // Stops the script with kill and waits for it to exit before deleting its weight
                // file.
                Process.Start("kill", process.Id.ToString()).WaitForExit();
                process.WaitForExit();
                File.Delete(weightFile);
            }
        }

        [Fact]
        public void MettlerToledoOpensZeroesTaresAndWeighs()
        {
            string root = TestRoot.Path;
            using (Balance balance = new Balance(ScaleType.AS220Scale, 20.0))
            {
                IScale scale = new Mettler_ToledoScaleDriver();
                Assert.True(scale.OpenScale());
                Assert.True(scale.ClearZero());
                balance.Load = 25.25;
                // Zeroed at 20 g, a load of 25.25 reads 5.25. ThrowTare returns that same reading,
                // and after it 26.5 reads 1.25, measured from 25.25.
                Assert.Equal(5.25, scale.GetWeight(), 4);
                Assert.Equal(5.25, scale.ThrowTare(), 4);
                balance.Load = 26.5;
                Assert.Equal(1.25, scale.GetWeight(), 4);
                Assert.True(scale.CloseScale());
            }
        }

        [Fact]
        public void SartoriusOpensZeroesTaresAndWeighs()
        {
            string root = TestRoot.Path;
            using (Balance balance = new Balance(ScaleType.TE3202Scale, 100.0))
            {
                IScale scale = new Sartorius_ScaleDriver();
                Assert.True(scale.OpenScale());
                Assert.True(scale.ClearZero());
                Assert.Equal(0.0, scale.GetWeight());
                balance.Load = 112.5;
                Assert.Equal(12.5, scale.GetWeight(), 2);
                // Sartorius differs here: ThrowTare returns 0. Then 115.25 reads 2.75 from the
                // tare at 112.5, and 110 reads -2.5, so loads below the tare come back negative.
                Assert.Equal(0.0, scale.ThrowTare());
                Assert.Equal(0.0, scale.GetWeight());
                balance.Load = 115.25;
                Assert.Equal(2.75, scale.GetWeight(), 2);
                balance.Load = 110.0;
                Assert.Equal(-2.5, scale.GetWeight(), 2);
                Assert.True(scale.CloseScale());
            }
        }
    }
}
