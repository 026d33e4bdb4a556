using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.controller;
using Xunit;

namespace AdvRtMonitor.Tests
{
    /// <summary>
    /// The NORRORIX-MHU depth monitor. Needs stubs/ptyserial.so preloaded (test.sh does it): Mono's SerialPort cannot
    /// open a pseudo-terminal without it.
    /// </summary>
    public class DepthMonitorTests
    {
        private static ModbusController.PortInfo port(string path)
        {
            // As frmLiveCamera passes the configuration's defaults.
            return new ModbusController.PortInfo(1, path, 38400, Parity.None, 8, StopBits.Two, 200);
        }

        private static bool waitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end) Thread.Sleep(20);
            return condition();
        }

        [Fact]
        public void StandInGaugeShowsDepthResetsToZeroAndGoesOffline()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "mhu-gauge.py"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            ProcessStartInfo psi = new ProcessStartInfo("python3", "-u " + Path.Combine(dir, "stubs", "mhu-gauge.py"));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process gauge = Process.Start(psi);
            ModbusController modbus = new ModbusController();
            try {
                Task<string> line = gauge.StandardOutput.ReadLineAsync();
                Assert.True(line.Wait(5000), "the stand-in printed no pty path");
                bool? online = null;
                int values = 0;
                double last = double.NaN;
                modbus.DeviceStatusUpdated += delegate (bool on) { online = on; };
                modbus.DeviceDataUpdated += delegate (double value) { last = value; values++; };
                modbus.Start(port(line.Result.Trim()));
                Assert.True(modbus.isStarted);
                Assert.True(waitFor(() => values >= 3), "no depth values");
                Assert.True(online == true);

                modbus.ResetDepth();
                Assert.Equal(HeightDirection.NONE, modbus.MeasureDirection);
                Assert.Equal(HeightDirection.NONE, modbus.CurrentDirection);
                int after = values;
                Assert.True(waitFor(() => values > after));
                // The stand-in moves at most about 10 mm/s; the first value after the reset is within one poll of zero.
                Assert.InRange(last, -3.0, 3.0);

                gauge.Kill();
                Assert.True(waitFor(() => online == false), "not offline after the gauge stopped");
            } finally {
                if (modbus.isStarted) modbus.Stop();
                if (!gauge.HasExited) gauge.Kill();
            }
            Assert.False(modbus.isStarted);
        }

        [Fact]
        public void DirectionFollowsConsecutiveValuesAndSilenceIsOffline()
        {
            using (ScriptedGauge gauge = new ScriptedGauge(100, 200, 150)) {
                ModbusController modbus = new ModbusController();
                string seen = "";
                bool? online = null;
                modbus.DeviceStatusUpdated += delegate (bool on) { online = on; };
                // Raised on the worker before its next poll, so the directions belong to this value.
                modbus.DeviceDataUpdated += delegate (double value) {
                    seen += String.Format("{0} {1} {2} {3};", value, modbus.CurrentDirection, modbus.MeasureDirection, modbus.validDirection);
                };
                modbus.Start(port(gauge.Path));
                try {
                    Assert.True(waitFor(() => modbus.CurrentDirection == HeightDirection.NO_MOVE), seen);
                    Assert.Equal("10 NONE NONE True;20 UPSIDE UPSIDE True;15 DOWNSIDE UPSIDE False;", seen);
                    Assert.Equal(HeightDirection.UPSIDE, modbus.MeasureDirection);

                    // After a reset the measured direction stays NONE while the depth does not move.
                    modbus.ResetDepth();
                    Assert.True(waitFor(() => modbus.CurrentDirection == HeightDirection.NO_MOVE));
                    Assert.Equal(HeightDirection.NONE, modbus.MeasureDirection);
                    Assert.True(modbus.validDirection);

                    // A gauge that stops answering (read timeout, port still open) is offline, and online again when it answers.
                    gauge.Silent = true;
                    Assert.True(waitFor(() => online == false));
                    gauge.Silent = false;
                    Assert.True(waitFor(() => online == true));
                } finally {
                    modbus.Stop();
                }
            }
        }

        /// <summary>
        /// A gauge on a pseudo-terminal (a short python script, as stubs/mhu-gauge.py) that answers depth reads with the
        /// given raw values (0.1 mm) in turn, then the last one again, and echoes writes.
        /// </summary>
        private class ScriptedGauge : IDisposable
        {
            private const string SCRIPT = @"
import os, struct, sys, tty
def crc(d):
    c = 0xFFFF
    for b in d:
        c ^= b
        for _ in range(8):
            c = (c >> 1) ^ 0xA001 if c & 1 else c >> 1
    return struct.pack('<H', c)
values = [int(v) for v in sys.argv[1:]]
m, s = os.openpty()
tty.setraw(s)
print(os.ttyname(s), flush=True)
n = 0
while True:
    req = b''
    while len(req) < 8:
        req += os.read(m, 8 - len(req))
    if req[1] == 3:
        res = bytes([req[0], 3, 4]) + struct.pack('>i', values[min(n, len(values) - 1)])
        os.write(m, res + crc(res))
        n += 1
    else:
        os.write(m, req)
";
            private readonly Process process;
            public string Path { get; private set; }

            public ScriptedGauge(params int[] values)
            {
                ProcessStartInfo psi = new ProcessStartInfo("python3", "-c \"" + SCRIPT.Replace("\"", "\\\"") + "\" " + String.Join(" ", values));
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                process = Process.Start(psi);
                Task<string> line = process.StandardOutput.ReadLineAsync();
                if (!line.Wait(5000)) throw new TimeoutException("no pty path");
                Path = line.Result.Trim();
            }

            /// <summary>
            /// Stops (SIGSTOP) or resumes (SIGCONT) the gauge; a stopped gauge keeps its pty open but does not answer.
            /// </summary>
            public bool Silent
            {
                set { Process.Start("kill", (value ? "-STOP " : "-CONT ") + process.Id).WaitForExit(); }
            }

            public void Dispose()
            {
                Silent = false;
                process.Kill();
            }
        }
    }
}
