using System;
using System.Collections.Generic;
using System.Threading;

namespace SollaTra.Drivers
{
    /// <summary>
    /// 虚拟串口设备(仅用来模拟通信)
    /// The machine as the drivers see it over the serial line: SYN opens a session and is
    /// answered ACK, each command frame of the session is answered ACK (RESEND on a bad
    /// checksum) and kept, BYE is answered ACK and the kept commands run one after another, each
    /// answered S&lt;cmd&gt; (if it is a reply the drivers know) after its delay from the driver
    /// file's SimulationDelays (milliseconds),
    /// then TaskDone. A can sensor check answers "can placed", and the run ends with "can
    /// removed". CC aborts the run, JS is acknowledged, HC/HY/HS drive the mixers.
    /// Answers to the frames just written are read first (ReadLine); lines of a run are raised
    /// through DataReceived until one is read, and not while a session is open.
    /// </summary>
    class VirtualSerialPort
    {
        public delegate void DataReceiveHandle(string reciveData);
        private static object syncRoot = new object();

        public event DataReceiveHandle DataReceived;

		/// <summary>
		/// The commands received in the current or last session.
		/// </summary>
		public List<string> listCommand = new List<string>();

        private Thread td;

        /// <summary>
        /// Answers to the frames written, read before the lines of a run.
        /// </summary>
        private Queue<string> replies = new Queue<string>();
        /// <summary>
        /// Lines of a run, in the order the machine sends them.
        /// </summary>
        private Queue<string> runLines = new Queue<string>();
        private long runLinesRead;
        private bool inSession;
        private bool sessionMixer;
        /// <summary>
        /// Raised by an abort: runs of an older generation stop or never start.
        /// </summary>
        private volatile int generation;
        /// <summary>
        /// Sessions received and not yet run; one worker runs them in turn.
        /// </summary>
        private Queue<List<string>> batches = new Queue<List<string>>();
        private bool running;
        /// <summary>
        /// A run since the last TaskDone asked for the can sensor: the can is taken away after.
        /// </summary>
        private bool canChecked;
        private Dictionary<string, DateTime> mixerBusyUntil = new Dictionary<string, DateTime>();
        private Dictionary<string, int> parameters = new Dictionary<string, int>();

        private bool isOpen = true;
        public bool IsOpen
        {
            get { return isOpen; }
        }

        private int readTimeout = 8000;
        public int ReadTimeout
        {
            set { readTimeout = value; }
        }

        public int BytesToRead
        {
            get
            {
                lock (syncRoot)
                {
                    return replies.Count + runLines.Count;
                }
            }
        }

        public VirtualSerialPort(string PortName)
        {
        }

        public void ClearCommandList()
        {
            try
            {
                ListCommand.Clear();
            }
            catch (System.Exception)
            {

            }            
        }

        public List<string> ListCommand
        {
            get
            {
                List<string> result;

                lock (syncRoot)
                {
                    result = listCommand;
                }

                return result;
            }
        }

        /// <summary>
        /// The next line, answers first; waits up to ReadTimeout, then throws TimeoutException as
        /// SerialPort does. The line is given without its ETX, as SerialPort.ReadLine gives it.
        /// </summary>
        public string ReadLine()
        {
            return Read(false);
        }

        /// <summary>
        /// The next line of a run, for the DataReceived handler.
        /// </summary>
        public string ReadEventLine()
        {
            return Read(true);
        }

        private string Read(bool runOnly)
        {
            DateTime end = DateTime.Now.AddMilliseconds(readTimeout);
            lock (syncRoot)
            {
                while (true)
                {
                    if (!runOnly && replies.Count > 0)
                    {
                        return replies.Dequeue();
                    }
                    if (runLines.Count > 0)
                    {
                        runLinesRead++;
                        Monitor.PulseAll(syncRoot);
                        return runLines.Dequeue();
                    }
                    TimeSpan left = end - DateTime.Now;
                    if (left <= TimeSpan.Zero)
                    {
                        throw new TimeoutException();
                    }
                    Monitor.Wait(syncRoot, left);
                }
            }
        }
        
        private DelayParameters delayParameters = new DelayParameters();
        public DelayParameters DelayParameter
        {
            get { return delayParameters; }
            set { delayParameters = value; }
        }        

        /// <summary>
        /// Queues an answer to the frame being written.
        /// </summary>
        private void Reply(string line)
        {
            lock (syncRoot)
            {
                replies.Enqueue(line);
                Monitor.PulseAll(syncRoot);
            }
        }
        
        public void Write(string serialData)
        {
            try
            {

                if (serialData == CmddeFiniens.AbortCommand)
                {
                    try
                    {
                        lock (syncRoot)
                        {
                            generation++;
                            batches.Clear();
                            canChecked = false;
                            runLinesRead += runLines.Count;
                            runLines.Clear();
                            Monitor.PulseAll(syncRoot);
                        }
                        Reply(CmddeFiniens.HandACK.Substring(0, 2));
                        ListCommand.Clear();
                    }
                    catch (System.Threading.ThreadAbortException)
                    {

                    }
                    catch  (System.Exception)
                    {

                    }                    
                    return;
                }
                if (serialData.Substring(1, 2) == "HC")///cmd[3, 4]是类容机号。
                {
                    string mixerCode = serialData.Substring(3, 3);
                    sessionMixer = true;
                    Reply((IsMixing(mixerCode) ? "\u0002EHC" : "\u0002SHC") + mixerCode);
                    return;
                }
                
                if (serialData.Substring(1, 2) == "HY")
                {
                    //HY（搅拌/以重量搅拌）: code, seconds, weight
                    string mixerCode = serialData.Substring(3, 3);
                    int seconds = int.Parse(serialData.Substring(6, 4));
                    sessionMixer = true;
                    lock (syncRoot)
                    {
                        mixerBusyUntil[mixerCode] = DateTime.Now.AddSeconds(seconds);
                    }
                    return;
                }
                if (serialData.Substring(1, 2) == "HS")
                {
                    //HS（停止搅拌）
                    string mixerCode = serialData.Substring(3, 3);
                    lock (syncRoot)
                    {
                        mixerBusyUntil.Remove(mixerCode);
                    }
                    Reply("\x02SHS" + mixerCode);
                    return;
                }
                if (serialData == "")
                {
                    return;
                }
                else if (serialData == CmddeFiniens.HandSYN)
                {
                    lock (syncRoot)
                    {
                        inSession = true;
                        sessionMixer = false;
                        listCommand.Clear();
                    }
                    Reply(CmddeFiniens.HandACK.Substring(0, 2));
                }
                else if (serialData == CmddeFiniens.HandBYE)//3 自检
                {
                    lock (syncRoot)
                    {
                        Reply(CmddeFiniens.HandACK.Substring(0, 2));
                        // A session that only talked to the mixers runs nothing.
                        if (!inSession || (listCommand.Count == 0 && sessionMixer))
                        {
                            inSession = false;
                            return;
                        }
                        inSession = false;
                        batches.Enqueue(new List<string>(listCommand));
                        if (!running)
                        {
                            running = true;
                            td = new Thread(RunBatches);
                            td.IsBackground = true;
                            td.Start();
                        }
                    }
                }
                else if (serialData.Length < 3 || serialData.Substring(1, serialData.Length - 2).Length <= 1)
                {
                    // Other handshake bytes (DOF, Done, ACK) are acknowledged.
                    Reply(CmddeFiniens.HandACK.Substring(0, 2));
                }
                else 
                {
                    // STX payload checksum(2) ETX: a frame whose checksum does not match is
                    // asked for again.
                    string payload = serialData.Substring(1, serialData.Length - 4);
                    string parity = serialData.Substring(serialData.Length - 3, 2);
                    if (CmddeFiniens.CalParityBit("\x02" + payload + "\x03") != parity)
                    {
                        Reply(CmddeFiniens.HandResend.Substring(0, 2));
                        return;
                    }
                    lock (syncRoot)
                    {
                        if (inSession)
                        {
                            listCommand.Add(serialData);
                        }
                    }
                    Reply(CmddeFiniens.HandACK.Substring(0, 2));
                }

            }
            catch (Exception)
            { }
        }

        private bool IsMixing(string mixerCode)
        {
            lock (syncRoot)
            {
                DateTime until;
                return mixerBusyUntil.TryGetValue(mixerCode, out until) && until > DateTime.Now;
            }
        }

        /// <summary>
        /// Waits the given milliseconds; false when an abort came meanwhile.
        /// </summary>
        private bool Delay(int milliseconds, int batchGeneration)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (generation != batchGeneration)
                {
                    return false;
                }
                System.Threading.Thread.Sleep(Math.Max(1, Math.Min(20, (int)(end - DateTime.Now).TotalMilliseconds)));
            }
            return generation == batchGeneration;
        }

        /// <summary>
        /// Sends one line of a run and raises DataReceived until it has been read. Lines wait
        /// while a session is open, so they never come between a frame and its answer.
        /// </summary>
        private bool Emit(string line, int batchGeneration)
        {
            long mine;
            lock (syncRoot)
            {
                while (inSession && generation == batchGeneration)
                {
                    Monitor.Wait(syncRoot, 20);
                }
                if (generation != batchGeneration)
                {
                    return false;
                }
                runLines.Enqueue(line);
                mine = runLinesRead + runLines.Count;
                Monitor.PulseAll(syncRoot);
            }
            DateTime end = DateTime.Now.AddSeconds(30);
            while (true)
            {
                bool notify;
                lock (syncRoot)
                {
                    if (runLinesRead >= mine || generation != batchGeneration)
                    {
                        return generation == batchGeneration;
                    }
                    notify = !inSession;
                }
                DataReceiveHandle handler = DataReceived;
                if (notify && handler != null)
                {
                    handler.Invoke(line);
                }
                lock (syncRoot)
                {
                    if (runLinesRead < mine && generation == batchGeneration)
                    {
                        Monitor.Wait(syncRoot, 20);
                    }
                }
                if (DateTime.Now > end)
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Runs the sessions in the order received. A session that comes while another runs is
        /// run after it, and only the last one reports TaskDone.
        /// </summary>
        private void RunBatches()
        {
            while (true)
            {
                List<string> batch;
                int batchGeneration;
                lock (syncRoot)
                {
                    if (batches.Count == 0)
                    {
                        running = false;
                        return;
                    }
                    batch = batches.Dequeue();
                    batchGeneration = generation;
                }
                BeginParse(batch, batchGeneration);
            }
        }

        private void BeginParse(List<string> batch, int batchGeneration)
        {
            try
            {
                bool FeedBackDone = false;
                // The machine takes a moment to start the run.
                if (!Delay(20, batchGeneration))
                {
                    return;
                }
                for (int i = 0; i < batch.Count; i++)
                {
                    string serialData = batch[i].Substring(1, 2);
                    string data = string.Empty;
                    bool sent = true;
                    switch (serialData)
                    {
                        case "VI":// Valve Init
                            sent = Delay(delayParameters.ValveInitDelay, batchGeneration) && Emit("\x02SVI", batchGeneration);
                            break;
                        case "BI":// Stepping Motor Init
                            sent = Delay(delayParameters.SteppingMotorInitDelay, batchGeneration) && Emit("\x02SBI", batchGeneration);
                            break;
                        case "GI":// Tabel Init
                            sent = Delay(delayParameters.GIInitDelay, batchGeneration) && Emit("\x02SGI", batchGeneration);
                            break;
                        case "SS":
                            // Sensor n answers state 0 (for the can sensor 3: can placed) as
                            // SSS followed by n*2+state in two digits.
                            data = (int.Parse(batch[i].Substring(3, 2)) * 2).ToString("00");
                            if (data == "06")
                            {
                                canChecked = true;
                            }
                            sent = Delay(delayParameters.SensorStateDelay, batchGeneration) && Emit("\x02SSS" + data, batchGeneration);
                            break;
                        case "GT":
                            sent = Delay(DelayParameter.GoToTablePositionDelay, batchGeneration) && Emit("\x02SGT" + batch[i].Substring(3, 2), batchGeneration);
                            break;
                        case "MS":// Step Moter Init
                            sent = Delay(DelayParameter.StepperHomeDelay, batchGeneration) && Emit("\x02SMS", batchGeneration);
                            break;
                        case "YS":
                            // The delay asked for, in milliseconds.
                            sent = Delay(int.Parse(batch[i].Substring(3, 3)), batchGeneration) && Emit("\x02SYS", batchGeneration);
                            break;
                        case "VO":// Open Valve
                            sent = Delay(delayParameters.OpenValveDelay, batchGeneration) && Emit("\x02SVO", batchGeneration);
                            break;
                        case "VC":// Close Valve
                            sent = Delay(delayParameters.CloseValveDelay, batchGeneration) && Emit("\x02SVC", batchGeneration);
                            break;
                        case "BP":// 瞬时参数: number(2) value(4 hex)
                        case "XC":
                            lock (syncRoot)
                            {
                                parameters[batch[i].Substring(3, 2)] = int.Parse(batch[i].Substring(5, 4), System.Globalization.NumberStyles.HexNumber);
                            }
                            sent = Emit("\x02S" + serialData, batchGeneration);
                            break;
                        case "RC":// 读参数: SRC number value(4 hex)
                            int value;
                            lock (syncRoot)
                            {
                                parameters.TryGetValue(batch[i].Substring(3, 2), out value);
                            }
                            sent = Emit("\x02SRC" + batch[i].Substring(3, 2) + value.ToString("X4"), batchGeneration);
                            break;
                        case "DW":// Dispense(\DW10000015000010000)
                            FeedBackDone = true;
                            sent = Emit("\x02SDW", batchGeneration);
                            break;
                        default:
                            // The machine reports only the commands the drivers know a reply of
                            // (ReturnValue); others (WM, DS, MR, GR, ...) are done silently.
                            if (CmddeFiniens.ConvertReturnValueEnum("S" + serialData) != ReturnValue.NoState)
                            {
                                sent = Emit("\x02S" + serialData, batchGeneration);
                            }
                            break;
                    }
                    if (!sent)
                    {
                        return;
                    }
                }

                lock (syncRoot)
                {
                    if (batches.Count > 0)
                    {
                        return;
                    }
                }
                if (!Emit(CmddeFiniens.HandDone.Substring(0, 2), batchGeneration))
                {
                    return;
                }
                // After a run that placed the can the operator takes it away; a shutdown
                // run has no can.
                if (canChecked && !FeedBackDone)
                {
                    canChecked = false;
                    if (Delay(delayParameters.SensorStateDelay, batchGeneration))
                    {
                        Emit("\x02SSS07", batchGeneration);
                    }
                }
            }
            catch (System.Exception)
            {}
        }

        public void DiscardInBuffer()
        {
            lock (syncRoot)
            {
                replies.Clear();
                runLinesRead += runLines.Count;
                runLines.Clear();
                Monitor.PulseAll(syncRoot);
            }
        }
    }
}
