using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.controller
{
    /// <summary>
    /// NORRORIX-MHU depth gauge over Modbus RTU. One worker thread polls the gauge and raises the events.
    /// Register layout: holding registers 0-1 = depth as a signed 32-bit value, high word first, in 0.1 mm;
    /// writing 1 to register 2 zeroes the gauge at its current position.
    /// </summary>
    public class ModbusController
    {
        public delegate void DeviceStatusEventHandler(bool online);
        public delegate void DataUpdatedEventHandler(double value);

        public event DeviceStatusEventHandler DeviceStatusUpdated;
        public event DataUpdatedEventHandler DeviceDataUpdated;

        public class PortInfo
        {
            public int DeviceId { get; private set; }
            public string PortName { get; private set; }
            public int BaudRate { get; private set; }
            public Parity Parity { get; private set; }
            public int DataBits { get; private set; }
            public StopBits StopBits { get; private set; }
            public int Timeout { get; private set; }

            public PortInfo(int deviceId, string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, int timeout) {
                DeviceId = deviceId;
                PortName = portName;
                BaudRate = baudRate;
                Parity = parity;
                DataBits = dataBits;
                StopBits = stopBits;
                Timeout = timeout;
            }
        }

        private const int POLL_INTERVAL = 100;
        private readonly object sync = new object();
        private PortInfo info;
        private SerialPort port;
        private Thread monitor;
        private volatile bool stop;
        private bool? online;
        private bool hasLast;
        private double lastValue;

        public bool isStarted { get; private set; }
        /// <summary>
        /// First movement since the last reset (NONE until the depth moves).
        /// </summary>
        public HeightDirection MeasureDirection { get; set; }
        /// <summary>
        /// Movement between the last two readings.
        /// </summary>
        public HeightDirection CurrentDirection { get; private set; }
        /// <summary>
        /// Time of the last reading that changed the depth.
        /// </summary>
        public DateTime LastUpdateTime { get; private set; }
        /// <summary>
        /// False while the depth moves against the measured direction.
        /// </summary>
        public bool validDirection
        {
            get {
                return !((MeasureDirection == HeightDirection.UPSIDE && CurrentDirection == HeightDirection.DOWNSIDE)
                    || (MeasureDirection == HeightDirection.DOWNSIDE && CurrentDirection == HeightDirection.UPSIDE));
            }
        }

        public ModbusController() {
            MeasureDirection = HeightDirection.NONE;
            CurrentDirection = HeightDirection.NONE;
        }

        public void Start(PortInfo port) {
            info = port;
            this.port = new SerialPort(port.PortName, port.BaudRate, port.Parity, port.DataBits, port.StopBits);
            this.port.ReadTimeout = port.Timeout;
            this.port.WriteTimeout = port.Timeout;
            stop = false;
            isStarted = true;
            monitor = new Thread(new ThreadStart(run));
            monitor.IsBackground = true;
            monitor.Start();
        }

        /// <summary>
        /// Does not wait for the worker: it may be blocked in a handler that Invokes onto the calling UI thread.
        /// </summary>
        public void Stop() {
            stop = true;
            lock (sync) {
                port.Close();
            }
            isStarted = false;
        }

        public void ResetDepth() {
            lock (sync) {
                try {
                    request(6, 2, 1, 8);
                    hasLast = false;
                    MeasureDirection = HeightDirection.NONE;
                    CurrentDirection = HeightDirection.NONE;
                } catch (Exception ex) {
                    Console.WriteLine(String.Format("ResetDepth Exception : {0}", ex.Message));
                }
            }
        }

        private void run() {
            while (!stop) {
                bool ok = false, changed = false;
                double value = 0;
                lock (sync) {
                    if (stop) break;
                    try {
                        if (!port.IsOpen) port.Open();
                        byte[] res = request(3, 0, 2, 9);
                        value = ((res[3] << 24) | (res[4] << 16) | (res[5] << 8) | res[6]) / 10.0;
                        ok = true;
                        changed = !hasLast || value != lastValue;
                        if (hasLast) {
                            CurrentDirection = (value > lastValue) ? HeightDirection.UPSIDE : (value < lastValue) ? HeightDirection.DOWNSIDE : HeightDirection.NO_MOVE;
                            if (MeasureDirection == HeightDirection.NONE && CurrentDirection != HeightDirection.NO_MOVE) MeasureDirection = CurrentDirection;
                        }
                        if (changed) LastUpdateTime = DateTime.Now;
                        hasLast = true;
                        lastValue = value;
                    } catch (Exception ex) {
                        // A timeout or a broken port; the port is reopened on the next poll.
                        hasLast = false;
                        if (!(ex is TimeoutException)) port.Close();
                    }
                }
                if (stop) break;
                if (online != ok) {
                    online = ok;
                    if (DeviceStatusUpdated != null) DeviceStatusUpdated(ok);
                }
                if (changed && DeviceDataUpdated != null) DeviceDataUpdated(value);
                Thread.Sleep(POLL_INTERVAL);
            }
        }

        /// <summary>
        /// Sends one request (function, register, value) and returns the checked answer of the given length.
        /// </summary>
        private byte[] request(byte function, int register, int value, int length) {
            byte[] req = new byte[] { (byte)info.DeviceId, function, (byte)(register >> 8), (byte)register, (byte)(value >> 8), (byte)value, 0, 0 };
            ushort crc = crc16(req, 6);
            req[6] = (byte)crc;
            req[7] = (byte)(crc >> 8);
            port.DiscardInBuffer();
            port.Write(req, 0, req.Length);
            byte[] res = new byte[length];
            for (int n = 0; n < length; ) {
                int read = port.Read(res, n, length - n);
                if (read <= 0) throw new IOException("Port closed");
                n += read;
            }
            crc = crc16(res, length - 2);
            if (res[0] != req[0] || res[1] != function || res[length - 2] != (byte)crc || res[length - 1] != (byte)(crc >> 8)) {
                throw new IOException("Bad answer");
            }
            return res;
        }

        private static ushort crc16(byte[] data, int length) {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++) {
                crc ^= data[i];
                for (int b = 0; b < 8; b++) {
                    crc = (ushort)(((crc & 1) != 0) ? ((crc >> 1) ^ 0xA001) : (crc >> 1));
                }
            }
            return crc;
        }
    }
}
