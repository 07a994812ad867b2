/*
 * Drives a dispenser controller over one serial port, held in a lazily created singleton.
 * SetComInfo opens the port with fixed settings. The Transmitted* methods write command strings
 * and read terminator-delimited replies, matching each against the CmddeFiniens tokens HandACK,
 * HandResend, HandBusy, HandDOF and HandDone. Several send paths wrap their writes in a HandSYN
 * and a HandBYE handshake and resend on a Resend reply a bounded number of times. The shared
 * isEventRead flag decides who consumes incoming bytes: while it is false the sending method reads
 * replies itself with ReadLine, and while it is true comPort_DataReceived forwards them through
 * DataReceived. A second flag, ackState, holds TransmittedCCorJSCommand back while another send
 * waits for its reply, and failures come back as numeric codes or as PortException with a message
 * from the DriverLanguage chosen through LanguageID.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using SollaTra.Systems.Function;
using SollaTra.Language;
using SollaTra.Drivers;
using SollaTra.Systems.Configuration;

namespace SollaTra.Drivers
{
    ///<summary>
    ///此类为驱动类，对小龙控制器发送命令等操作
    ///</summary>
    ///驱动类
    internal class Port : IPort
    {
        /// <summary>
        /// Passed as the source of the PortException objects this class throws.
        /// </summary>
        private const string className = "SollaTra.Driver.Port";
        /// <summary>
        /// One SerialPort, created unopened by the constructor and reused for the life of the
        /// singleton; SetComInfo reconfigures and reopens it.
        /// </summary>
        private SerialPort comPort;
        /// <summary>
        /// Stays null until LanguageID is set, and every path that builds a PortException message
        /// reads from it, so LanguageID has to be set before any send.
        /// </summary>
        private DriverLanguage lang;  //语言类
        private string serialCode;
        /// <summary>
        /// 事件接收状态（判断是否发送了事件类命令）
        /// </summary>
        private bool isEventRead; //事件是否接收数据、
        /// <summary>
        /// Only used to fill the DispenserBusy message text; it can be set through ID but is never
        /// read back out.
        /// </summary>
        private string id;
        private static object syncRoot = new Object();
        /// <summary>
        /// Volatile so that the unlocked null check in Instance sees a fully constructed object
        /// once another thread has assigned it.
        /// </summary>
        private static volatile Port driver;// 用于线程安全的实例化该类
        /// <summary>
        /// 延时参数
        /// </summary>
        private DelayParameters delayParameters;
        /// <summary>
        /// 下位机应答状态（0：未接收，1：已接收）; no command is awaited before the first send
        /// </summary>
        private int ackState = 1;

        /// <summary>
        /// 出现对话框（外部可以访问的事件句柄）
        /// </summary>
        public event DialogShowEvent DialogShow;

        /// <summary>
        /// 关闭对话框（外部可以访问的事件句柄）
        /// </summary>
        public event DialogCloseEvent DialogClose;
        /// <summary>
        /// 事件接收事件的处理
        /// </summary>
        public event SerialDataReceivedEventHandler DataReceived;
        /// <summary>
        /// 下位机上传的数据的处理
        /// </summary>
        public event SerialDataReceivedEventHandler DriverReceived;
        public event SerialDataReceivedEventHandler TestReceived;
        public event SerialDataReceivedEventHandler OtherReceived;

        /// <summary>
        /// 取得驱动的实例
        /// </summary>
        /// <param name="PortName">端口名</param>
        /// <returns>驱动实例</returns>
        /// <remarks></remarks>
        public static Port Instance(string PortName)
        {
            // The first call creates the port for its PortName; every later call returns that same
            // object and ignores its argument. The outer check skips the lock once the instance
            // exists, and the inner one stops two threads that both saw null from each creating a
            // port.
            if (driver == null)
            {
                lock (syncRoot)
                {
                    if (driver == null)
                    {
                        driver = new Port(PortName);
                    }
                }
                return driver;
            }
            else
            {
                return driver;
            }
        }

        /// <summary>
        /// 设置COM的属性
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public Int32 SetComInfo()
        {
            // Returns 0 when the port opened, otherwise a code for the exception caught: 1
            // InvalidOperationException, 2 ArgumentOutOfRangeException, 3 ArgumentException, 4
            // IOException, 5 UnauthorizedAccessException. FindConnectDispenserSerialPort treats
            // only 0 as success.
            try
            {
                // SerialPort throws InvalidOperationException when PortName is changed on an open
                // port, so the port is closed before the name from serialCode is applied.
                if (comPort.IsOpen)
                {
                    comPort.Close();
                }
                comPort.PortName = serialCode;
                // Taken off first, so a second call (each StartInit makes one) keeps one handler.
                comPort.DataReceived -= new SerialDataReceivedEventHandler(comPort_DataReceived);
                comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
                comPort.Disposed -= new EventHandler(comPort_Disposed);
                comPort.Disposed += new EventHandler(comPort_Disposed);
                // Fixed framing of 9600 baud, 8 data bits, one stop bit and even parity; the
                // controller has to use the same settings for replies to be read.
                comPort.BaudRate = 9600;
                comPort.DataBits = 8;
                comPort.StopBits = StopBits.One;
                comPort.Parity = Parity.Even;
                // Every ReadLine in this class returns the text up to this terminator and blocks
                // until the terminator arrives or ReadTimeout runs out.
                comPort.NewLine = ConvertcFunction.Chrs(3);
                // 8000 ms is the default for both directions; TransmittedStepCommand raises
                // ReadTimeout for its run and puts 8000 back in its finally.
                comPort.WriteTimeout = 8000;
                comPort.ReadTimeout = 8000; //8秒

                if (comPort.IsOpen)
                {
                    comPort.Close();
                }
                // Open throws IOException for a port name that is not present and
                // UnauthorizedAccessException for a port already held elsewhere, giving codes 4
                // and 5. After a successful open the port starts in event mode.
                comPort.Open();
                //判断是否设置成功，是否成功打开端口
                isEventRead = true;
                return 0;
            }
            catch (InvalidOperationException)
            {
                return 1;
            }
            catch (ArgumentOutOfRangeException)
            {
                // ArgumentOutOfRangeException derives from ArgumentException, so it has to be
                // caught first; in the reverse order the compiler rejects the later clause as
                // unreachable.
                return 2;
            }
            catch (ArgumentException)
            {
                return 3;
            }
            catch (System.IO.IOException)
            {
                return 4;
            }
            catch (UnauthorizedAccessException)
            {
                return 5;
            }
        }
        /// <summary>
        /// Disposed handler, attached in SetComInfo, that closes the port if it is still open when
        /// the SerialPort is disposed.
        /// </summary>
        private void comPort_Disposed(object sender, EventArgs e)
        {
            if (this.comPort.IsOpen)
            {
                this.comPort.Close();
            }
        }

        /// <summary>
        /// 获取计算机端口的状态
        /// </summary>
        public static string[] PortNames
        {
            // Lists the port names present on the machine now, without checking whether a
            // controller answers on any of them.
            get { return SerialPort.GetPortNames(); }
        }
        //*************支持语言、端口、是否只有操作端口*****************//

        /// <summary>
        /// 驱动构造函数
        /// </summary>
        /// <param name="PortName"></param>
        /// <remarks></remarks>
        private Port(string PortName)
        {
            // Only stores the name and creates an unopened SerialPort. SetComInfo has to run
            // before any send: the IsOpen guards return false first, and a Write on a closed port
            // throws InvalidOperationException.
            this.serialCode = PortName;
            this.comPort = new SerialPort();
        }

        /// <summary>
        /// 设置事件处理接收
        /// </summary>
        private void EventReadCom()
        {
            // Event mode: comPort_DataReceived forwards incoming data to DataReceived subscribers.
            // Every send method calls this in its finally.
            isEventRead = true;
        }

        /// <summary>
        /// 设置为下位机数据会话接收
        /// </summary>
        /// <remarks></remarks>
        private void DirectRecordingCom()
        {
            // Direct mode: comPort_DataReceived leaves incoming bytes alone, so the calling send
            // method can read the controller's replies itself with ReadLine.
            isEventRead = false;
        }

        /// <summary>
        /// 获取小龙错误信息
        /// </summary>
        /// <param name="ErrorInfo"></param>
        /// <param name="ErrorCode"></param>
        /// <param name="ErrorText"></param>
        private void GetErrorInfo(string ErrorInfo, out int ErrorCode, out string ErrorText)
        {
            // Maps an error name reported by the controller to a code and localized text through
            // CmddeFiniens.ErrorInfoAnalyze. The initial E11 is always overwritten by the parse.
            DispenserError tempErrorInfo = DispenserError.E11;
            ErrorCode = 0;
            ErrorText = "";
            // The parse ignores case, so "e12" gives E12 and the DispenserDoorOpen text. A name
            // that is not in DispenserError makes Enum.Parse throw ArgumentException, which
            // reaches the caller's catch for Exception.
            tempErrorInfo = (DispenserError)Enum.Parse(typeof(DispenserError), ErrorInfo, true);
            switch (tempErrorInfo)
            {
                case DispenserError.E11:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.StopButtionDown, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E12:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.DispenserDoorOpen, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E16:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.TemperatureLow, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E18:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.CanSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E31:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.ValveSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E32:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.MotorSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E33:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.OriginSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E34:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.CanisterSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E35:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.EncoderSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E36:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.EncoderNumverError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E37:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.CanisterPostionError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E38:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.PumpUpError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E39:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.NoRepositionError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E40:
                    CmddeFiniens.ErrorInfoAnalyze(this.lang.ElectromagnetismNoAction, out ErrorCode, out ErrorText);
                    break;
                // E41, and any parsed value without a case of its own, leaves ErrorCode at 0 and
                // ErrorText empty.
                case DispenserError.E41:
                    break;
            }
        }

        /// <summary>
        /// 查找与本机和相应设备连接的端口（调试）
        /// </summary>
        /// <returns></returns>
        public string FindConnectDispenserSerialPort()
        {
            // Tries every port name in order, closing the current port first, and returns the
            // first name that both opens and acknowledges HandSYN. serialCode is overwritten on
            // each pass, so after a full failure it holds the last name tried, and after a success
            // the port stays open on the returned name.
            string[] portCode = System.IO.Ports.SerialPort.GetPortNames();
            int i;
            for (i = 0; i < portCode.Length; i++)
            {
                if (comPort.IsOpen)
                {
                    comPort.Close();
                }
                serialCode = portCode[i];
                // The && makes the handshake run only on a port that opened. A port whose handshake
                // throws (Busy or timeout) is passed over, and the search moves on to the next port.
                try
                {
                    if ((SetComInfo() == 0 && TransmittedHandshakeProtocol(CmddeFiniens.HandSYN)))
                    {
                        return serialCode;
                    }
                }
                catch (PortException)
                {
                }
            }
            // Empty string when no port answered, including when the machine has no ports.
            return "";
        }

        /// <summary>
        /// 发送命令组
        /// </summary>
        /// <param name="commandList"></param>
        /// <returns></returns>
        public bool TransmittedCommandGroup(List<string> commandList)
        {
            // Sends commands in list order: a HandSYN handshake, then each command until it is
            // acknowledged, then a HandBYE handshake. Returns true only when the BYE handshake is
            // acknowledged too.
            int i;
            int num = commandList.Count;
            //清空缓存，检测数据是否发送成功的标志
            int n; string str1;
            bool result = false;
            i = 0; //for+n
            n = 0;
            // n and CommErrCount form one Resend budget for the whole group, not one per command.
            // With CommErrCount 3, Resend replies raise n to 1, 2 and 3, each time writing the
            // same command again, and a fourth Resend anywhere in the group returns false.
            int CommErrCount = 3; //原来3，改成1，改至3有修改。
            // This return and the handshake return below happen before the try, so on these paths
            // commandList is not cleared and the finally does not run.
            if (!comPort.IsOpen)
            {
                return result;
            }
            // Drops unread bytes so that the handshake's first ReadLine sees a reply to this
            // HandSYN rather than earlier traffic.
            comPort.DiscardInBuffer();
            //握手
            if (!TransmittedHandshakeProtocol(CmddeFiniens.HandSYN))
            {
                return result;
            }
            // The handshake's own finally switches back to event mode, so direct mode is set again
            // before the commands are written.
            DirectRecordingCom();
            try
            {
                //发送，发送一次或连续发送3次
                while (i < num)
                {
                    this.ackState = 0;                                                                              //设置为未接收到下位机返回的响应数据0
                    comPort.Write(commandList[i].Trim());
                    // Each written command, and below the ConvertcFunction.Ord value of each
                    // reply, is appended with a timestamp to 2.log under the configured
                    // DispenserPath.
                    SollaTra.Systems.Log.ApplicationLog.WriteLog(SollaTra.Systems.PublicManager.ConfigurationMain.DispenserPath + "\\2.log", DateTime.Now.ToString(), commandList[i].Trim());
                    bool acked = false;
                    do
                    {
                        // Reads reply lines until one is HandACK (move to the next command),
                        // HandBusy (throw) or HandResend (leave the inner loop); any other line is
                        // skipped and the next one read. A read that waits longer than ReadTimeout
                        // throws TimeoutException, reported as PortCommunicationsOvertime.
                        str1 = CmddeFiniens.GetProtocolCommand(this.comPort.ReadLine());
                        SollaTra.Systems.Log.ApplicationLog.WriteLog(SollaTra.Systems.PublicManager.ConfigurationMain.DispenserPath + "\\2.log", DateTime.Now.ToString(), ConvertcFunction.Ord(str1).ToString());
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            i++;
                            this.ackState = 1;     //把接收状态修成1
                            acked = true;
                            break;
                        }
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            throw new PortException(className, string.Format(this.lang.DispenserBusy, this.id));
                        }
                    }
                    while (str1 != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend));
                    if (acked)
                    {
                        continue;
                    }
                    // On a Resend, i is not advanced, so the loop writes the same command again
                    // while the shared budget lasts.
                    if (CommErrCount > n)
                    {
                        n++;
                    }
                    else
                    {
                        return result;
                    }
                }
                // Every command has been acknowledged; the group only counts as sent if the
                // closing HandBYE is acknowledged as well.
                if (TransmittedHandshakeProtocol(CmddeFiniens.HandBYE))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(this.lang.PortAlreadyOpened, this.serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, this.lang.PortCommunicationsOvertime);
            }
            catch (PortException exception2)
            {
                // A PortException raised inside the try, such as the Busy one, is rethrown as a
                // new PortException with the same Source and Message.
                throw new PortException(exception2.Source, exception2.Message);
            }
            catch (Exception exception1)
            {
                throw new PortException(className, this.lang.UnbeknownError + "\r\n" + exception1.TargetSite.ToString() + "\r\n" + exception1.Message);
            }
            finally
            {
                this.EventReadCom();
                // Whatever the outcome, no reply is awaited any more.
                this.ackState = 1;
                // Runs on every exit from the try, so the caller's list comes back empty and has
                // to be rebuilt before any resend.
                commandList.Clear();
            }
        }

        /// <summary>
        /// 发送指定步骤的命令
        /// </summary>
        /// <param name="commandList"></param>
        /// <returns></returns>
        public bool TransmittedStepCommand(List<string> commandList)
        {
            // Runs one dispensing step: HandSYN, every command, HandBYE, then waits for the
            // controller's completion lines and turns any error line into a PortException. Returns
            // true only after HandDone is read.
            int i;
            int num = commandList.Count;
            //清空缓存，检测数据是否发送成功的标志
            int n; string str1;
            bool result = false;
            // Each ReadLine below, including the wait for completion lines, may block for up to
            // 120000 ms (two minutes) before a TimeoutException.
            comPort.ReadTimeout = 120000;
            i = 0; //for+n
            n = 0;
            int CommErrCount = 3; //原来3，改成1，改至3有修改。
            if (!comPort.IsOpen)
            {
                return result;
            }
            // The opening handshake runs inside the try, so its failures are wrapped and the
            // finally puts ReadTimeout back.
            try
            {
                //和xmlport重复的命令1，握手
                i = 0;
                n = 0;
                isEventRead = false;
                // The HandSYN retries are bounded by the number of commands, not by CommErrCount.
                // With two commands, Resend replies move i from 0 to 1 to 2, and the third Resend
                // ends the loop with false, so HandSYN is written at most three times. With an
                // empty list the first Resend fails.
                while (true)
                {
                    comPort.Write(CmddeFiniens.HandSYN);
                    bool handshakeAcked = false;
                    do
                    {
                        str1 = CmddeFiniens.GetProtocolCommand(this.comPort.ReadLine());
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            handshakeAcked = true;
                            break;
                        }
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            throw new PortException(className, this.lang.DispenserBusy);
                        }
                    }
                    while (str1 != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend));
                    if (handshakeAcked)
                    {
                        result = true;
                        break;
                    }
                    if (i >= num)
                    {
                        result = false;
                        break;
                    }
                    else
                    {
                        i++;
                        str1 = "";
                    }
                }
                //发送，发送一次或连续发送3次
                str1 = "";
                // i is reset so that it indexes commands again after serving as the handshake
                // retry counter.
                i = 0;
                if (!result)
                {
                    return result;
                }
                while (i < num)
                {
                    comPort.Write(commandList[i].Trim());
                    bool commandAcked = false;
                    do
                    {
                        str1 = CmddeFiniens.GetProtocolCommand(this.comPort.ReadLine());
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            i++;
                            commandAcked = true;
                            break;
                        }
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            throw new PortException(className, string.Format(this.lang.DispenserBusy, this.id));
                        }
                    }
                    while (str1 != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend));
                    if (commandAcked)
                    {
                        continue;
                    }
                    // Same shared budget as in TransmittedCommandGroup: up to three Resend replies
                    // across all commands, then false.
                    if (CommErrCount > n)
                    {
                        n++;
                    }
                    else
                    {
                        return result;
                    }
                }
                str1 = "";
                // The HandBYE loop reuses i as its retry counter, with the same bound of the
                // command count as the opening handshake.
                i = 0;
                //和xmlport重复的命令，结束
                while (true)
                {
                    comPort.Write(CmddeFiniens.HandBYE);
                    bool byeAcked = false;
                    do
                    {
                        str1 = CmddeFiniens.GetProtocolCommand(this.comPort.ReadLine());
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            byeAcked = true;
                            break;
                        }
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            throw new PortException(className, this.lang.DispenserBusy);
                        }
                    }
                    while (str1 != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend));
                    if (byeAcked)
                    {
                        result = true;
                        break;
                    }
                    if (i >= num)
                    {
                        result = false;
                        break;
                    }
                    else
                    {
                        i++;
                        str1 = "";
                    }
                }
                if (!result)
                {
                    return result;
                }
                // After BYE the controller sends progress lines until HandDone. Each line read
                // through CmddeFiniens.GetCommand whose state from GetReturnCmdState starts with
                // "E" ends the step with an error.
                string test = "";
                test = CmddeFiniens.GetCommand(comPort.ReadLine());
                while (test != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandDone))
                {
                    if (CmddeFiniens.GetReturnCmdState(test).Substring(0, 1) == "E")
                    {
                        int ErrorCode;
                        string ErrorText;
                        // The error number from GetPerformErrorNumber becomes a message of the
                        // form code:text with source "StepDispense"; the PortException catch below
                        // then rethrows it as a new PortException.
                        GetErrorInfo(CmddeFiniens.GetPerformErrorNumber(test), out ErrorCode, out ErrorText);
                        throw new PortException("StepDispense", ErrorCode.ToString() + ":" + ErrorText);
                    }
                    test = CmddeFiniens.GetCommand(comPort.ReadLine());
                }
                result = true;
                return result;
            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(this.lang.PortAlreadyOpened, this.serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, this.lang.PortCommunicationsOvertime);
            }
            catch (PortException exception2)
            {
                throw new PortException(exception2.Source, exception2.Message);
            }
            catch (Exception exception1)
            {
                throw new PortException(className, this.lang.UnbeknownError + "\r\n" + exception1.TargetSite.ToString() + "\r\n" + exception1.Message);
            }
            finally
            {
                // Puts back the 8000 ms default that SetComInfo sets, whether the step succeeded
                // or threw.
                comPort.ReadTimeout = 8000;
                commandList.Clear();
                this.EventReadCom();
            }
        }

        /// <summary>
        ///发送命令组(带有事件返回) 
        /// </summary>
        /// <param name="commandList"></param>
        /// <returns></returns>
        public bool TransmittedCommandGroupNoEvent(List<string> commandList)
        {
            // Returns true without touching the port or the list, so the list is not cleared as it
            // is by the other group methods.
            return true;
        }

        /// <summary>
        /// 发送命令组(不接应答)
        /// </summary>
        /// <param name="commandList"></param>
        /// <returns></returns>
        public bool TransmittedCommandGroupNoAck(List<string> commandList)
        {
            // Writes every command back to back without reading any reply. Returns false only when
            // the port is closed, and in that case the list is left as it was.
            int i;
            int num = commandList.Count;
            bool result = false;
            i = 0;
            if (!comPort.IsOpen)
            {
                return result;
            }

            DirectRecordingCom();
            try
            {
                while (i < num)
                {
                    comPort.Write(commandList[i].Trim());
                    i++;
                }
                // A 20 ms pause followed by a discard, so replies to these writes are not read by
                // a later method's ReadLine.
                System.Threading.Thread.Sleep(20);
                comPort.DiscardInBuffer();
                result = true;
                return result;
            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(this.lang.PortAlreadyOpened, this.serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, this.lang.PortCommunicationsOvertime);
            }
            catch (Exception exception1)
            {
                throw new PortException(className, this.lang.UnbeknownError + "\r\n" + exception1.TargetSite.ToString() + "\r\n" + exception1.Message);
            }
            finally
            {
                // The list is cleared once the try has been entered, whether or not the writes
                // succeeded.
                commandList.Clear();
                this.EventReadCom();
            }
        }

        /// <summary>
        /// 设备工作状态
        /// </summary>
        /// <returns></returns>
        public int IsLine()
        {
            // Probes the controller with HandSYN and returns a status code: 0 for HandACK, 1 for
            // HandDOF or a second Busy, -1 when Resend comes back too often, -2 on a read or write
            // timeout, -3 on UnauthorizedAccessException, -4 on InvalidOperationException.
            int n = 1;
            int CommErrCount = 3; //原来3，改成1，改至3有修改。
            int abortSent = 0;
            this.DirectRecordingCom();
            try
            {
                while (true)
                {
                    comPort.Write(CmddeFiniens.HandSYN);
                    string temp;
                    bool resend = false;
                    do
                    {
                        temp = CmddeFiniens.GetProtocolCommand(this.comPort.ReadLine());
                        if (temp == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            return 0;
                        }
                        if (temp == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            // n starts at 1 and CommErrCount is 3, so two Resend replies each
                            // cause a new HandSYN (n becomes 2, then 3) and the third Resend
                            // returns -1.
                            if (n < CommErrCount)
                            {
                                n++;
                                resend = true;
                                break;
                            }
                            return -1;
                        }
                        if (temp == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            // On the first Busy it writes CmddeFiniens.AbortCommand, waits 20 ms,
                            // reads one line if bytes are waiting, discards the rest and sends
                            // HandSYN again. A second Busy returns 1.
                            if (abortSent == 0)
                            {
                                comPort.Write(CmddeFiniens.AbortCommand);
                                System.Threading.Thread.Sleep(20);
                                if (this.comPort.BytesToRead > 0)
                                {
                                    this.comPort.ReadLine();
                                }
                                this.comPort.DiscardInBuffer();
                                abortSent = 1;
                                resend = true;
                                break;
                            }
                            return 1;
                        }
                    }
                    while (temp != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandDOF));
                    // HandDOF ends the inner loop without a resend request, so the outer loop
                    // stops and 1 is returned.
                    if (!resend)
                    {
                        break;
                    }
                }
                return 1;
            }
            catch (InvalidOperationException)
            {
                return -4;
            }
            catch (TimeoutException)
            { //访问超时
                return -2;
            }
            catch (UnauthorizedAccessException)
            { //没有操作的权限
                return -3;
            }
            catch (Exception exception1)
            {
                throw new PortException(className, this.lang.UnbeknownError + "\r\n" + exception1.TargetSite.ToString() + "\r\n" + exception1.Message);
            }
            finally
            {
                this.EventReadCom();
            }

        }


        /// <summary>
        /// 发送CMD命令
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public bool TransmittedCommand(string cmd)
        {
            // Sends one command between a HandSYN and a HandBYE handshake. Returns true when the
            // command and the BYE are both acknowledged, false when either handshake is refused.
            string str1;
            bool result = false;

            if (!this.TransmittedHandshakeProtocol(CmddeFiniens.HandSYN))
            {
                return false;
            }
            DirectRecordingCom();
            int num2 = 0;
            try
            {
                while (true)
                {
                    ackState = 0;   //未接受到//发送之前设置状态为没有接收
                    comPort.Write(cmd);
                    bool resend = false;
                    do
                    {
                        str1 = CmddeFiniens.GetProtocolCommand(this.comPort.ReadLine());
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {

                            result = true;
                            ackState = 1;   //已接收
                            if (!this.TransmittedHandshakeProtocol(CmddeFiniens.HandBYE))
                            {
                                result = false;
                            }
                            return result;
                        }
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            // num2 allows three resends (num2 goes 0, 1, 2 and then 3), so the
                            // command is written at most four times; a fourth Resend throws
                            // ResendDataError.
                            if (num2 >= 3)
                            {
                                throw new PortException(className, this.lang.ResendDataError);
                            }
                            num2++;
                            resend = true;
                            break;
                        }
                    }
                    while (str1 != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy));
                    // The inner loop also ends on HandBusy, in which case resend stays false and
                    // the method throws DispenserBusy after the outer loop.
                    if (!resend)
                    {
                        break;
                    }
                }
                throw new PortException(className, string.Format(this.lang.DispenserBusy, this.id));
            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(this.lang.PortAlreadyOpened, this.serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, this.lang.PortCommunicationsOvertime);
            }
            catch (Exception exception1)
            {
                throw new PortException(className, this.lang.UnbeknownError + "\r\n" + exception1.TargetSite.ToString() + "\r\n" + exception1.Message);
            }
            finally
            {
                EventReadCom();
                ackState = 1;
            }
        }



        /// <summary>
        /// Like TransmittedCommand but without the SYN and BYE handshakes. It discards buffered
        /// input first and writes only while ackState shows that no other send is waiting for a
        /// reply.
        /// </summary>
        public bool TransmittedCCorJSCommand(string cmd, int type)
        {
            string str1;
            bool result = false;
            DirectRecordingCom();
            comPort.DiscardInBuffer();  //先丢弃缓存数据

            int num2 = 0;
            try
            {
                while (true)
                {
                    // With type 0, each pass of the outer loop waits 500 ms first, including the
                    // passes that only poll ackState; with any other type the loop polls ackState
                    // with no pause.
                    if (type == 0)
                        System.Threading.Thread.Sleep(500);
                    // Writes only while ackState is 1: TransmittedCommand, TransmittedCommandGroup
                    // and this method set it to 0 while they wait for a reply, and back to 1 when
                    // they end.
                    if (this.ackState == 1)//确定下位机已经接收数据
                    {
                        ackState = 0;   //未接收到下位机设置成未接收//发送之前设置状态为没有接收
                        comPort.Write(cmd);
                        bool resend = false;
                        do
                        {

                            str1 = CmddeFiniens.GetProtocolCommand(this.comPort.ReadLine());
                            if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                            {

                                result = true;
                                ackState = 1;   //已接收
                                return result;
                            }
                            if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                            {
                                if (num2 >= 3)
                                {
                                    throw new PortException(className, this.lang.ResendDataError);
                                }
                                num2++;
                                resend = true;
                                break;
                            }
                        }
                        while (str1 != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy));
                        if (!resend)
                        {
                            break;
                        }
                    }
                }
                // Reached only after a HandBusy reply ends the inner loop.
                throw new PortException(className, string.Format(this.lang.DispenserBusy, this.id));
            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(this.lang.PortAlreadyOpened, this.serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, this.lang.PortCommunicationsOvertime);
            }
            catch (Exception exception1)
            {
                throw new PortException(className, this.lang.UnbeknownError + "\r\n" + exception1.TargetSite.ToString() + "\r\n" + exception1.Message);
            }
            finally
            {
                this.EventReadCom();
                ackState = 1;
            }
        }

        /// <summary>
        /// 发送CMD命令,不接收返回数据
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public bool TransmittedCommandNoAck(string cmd)
        {
            // Writes one command without waiting for an acknowledgement. After a 20 ms pause it
            // reads one reply line if bytes are already waiting, then discards whatever is left.
            bool result = false;
            this.DirectRecordingCom();
            try
            {
                comPort.Write(cmd);
                result = true;
                System.Threading.Thread.Sleep(20);
                if (this.comPort.BytesToRead > 0)
                {
                    // If bytes have arrived without the terminator, this ReadLine blocks until
                    // ReadTimeout, and the TimeoutException is reported as
                    // PortCommunicationsOvertime.
                    this.comPort.ReadLine();
                }
                this.comPort.DiscardInBuffer();
                return result;
            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(this.lang.PortAlreadyOpened, this.serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, this.lang.PortCommunicationsOvertime);
            }
            catch (Exception exception1)
            {
                throw new PortException(className, this.lang.UnbeknownError + "\r\n" + exception1.TargetSite.ToString() + "\r\n" + exception1.Message);
            }
            finally
            {
                this.EventReadCom();
            }
        }

        ///小龙协议握手确认(89-90-Di0) 功能代码：SYN 
        /// <summary>
        /// 握手
        /// </summary>
        public bool TransmittedHandshakeProtocol(string cmd)
        {

            // Writes cmd (HandSYN or HandBYE in this class) and waits for a verdict. n starts at 1
            // with CommErrCount 3, so two Resend replies cause two rewrites, and the third Resend
            // leaves resend false and ends with false.
            int n = 1;
            int CommErrCount = 3; //原来3，改成1，改至3有修改。
            string str1;
            bool result = false;
            DirectRecordingCom();
            try
            {
                bool resend;
                do
                {
                    comPort.Write(cmd);
                    resend = false;
                    do
                    {
                        str1 = CmddeFiniens.GetProtocolCommand(this.comPort.ReadLine());
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            result = true;
                            break;
                        }
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            // Busy becomes a PortException that the PortException catch below
                            // rethrows with className as its source.
                            throw new PortException(className, this.lang.DispenserBusy);
                        }
                        if (str1 == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            if (n < CommErrCount)
                            {
                                n++;
                                resend = true;
                            }
                            break;
                        }
                    }
                    while (str1 != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandDOF));
                }
                while (resend);
                // Only an ACK succeeds; DOF, or Resend past the retries, returns false.
                return result;
            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(this.lang.PortAlreadyOpened, this.serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, this.lang.PortCommunicationsOvertime);
            }
            catch (PortException exception2)
            {
                throw new PortException(className, exception2.Message);
            }
            catch (Exception exception1)
            {
                throw new PortException(className, this.lang.UnbeknownError + "\r\n" + exception1.TargetSite.ToString() + "\r\n" + exception1.Message);
            }
            finally
            {
                this.EventReadCom();
            }
        }

        /// <summary>
        /// 从下位机读取数据处理(n60)
        /// </summary>
        protected void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Raised by SerialPort on a thread of its own, not the sender's. A line is logged to
            // 事件.log on every call, before the mode check.
            SollaTra.Systems.Log.ApplicationLog.WriteLog(SollaTra.Systems.PublicManager.ConfigurationMain.DispenserPath + "\\事件.log", DateTime.Now.ToString(), "我被触发了");
            // In direct mode nothing is consumed here, so the bytes stay for the sending method's
            // ReadLine. In event mode the handler only forwards when bytes are actually waiting.
            if (!isEventRead)
                return;
            if (comPort.BytesToRead <= 0)
                return;
            if (DataReceived != null)
            {
                DataReceived(this, e);
            }
        }

        /// <summary>
        /// 设置保存COM 端口号
        /// </summary>
        public string SerialCode
        {
            // Setting the name does not reopen the port; it takes effect on the next SetComInfo.
            get { return this.serialCode; }
            set { this.serialCode = value; }
        }

        /// <summary>
        /// 设置ID号
        /// </summary>
        public string ID
        {
            set { this.id = value; }
        }

        //*****************其他********************//
        /// <summary>
        /// 端口
        /// </summary>
        public SerialPort SerialPort
        {
            // Gives callers the underlying port. Reads and writes made through it bypass
            // isEventRead and ackState.
            get { return this.comPort; }
        }

        /// <summary>
        /// 读一个完整行
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ReadLine()
        {
            // Blocks until the NewLine terminator arrives or ReadTimeout runs out, then throws
            // TimeoutException; no mode switch is made here.
            return comPort.ReadLine();
        }

        /// <summary>
        /// 语言ID
        /// </summary>
        public int LanguageID
        {
            set
            {
                // Replaces the message set used by every PortException built afterwards.
                this.lang = DriverLanguage.Instance(value);
            }
        }

        /// <summary>
        /// 延时参数
        /// </summary>
        public DelayParameters DelayParameter
        {
            // Only stored and returned here; nothing in this class reads it.
            get { return delayParameters; }
            set { delayParameters = value; }
        }

        /// <summary>
        /// 出现对话框（通过本驱动可以对外部发出事件信号）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="DialogId"></param>
        /// <param name="MsgId"></param>
        /// <param name="MsgText"></param>
        /// <param name="Buttions"></param>
        /// <param name="Icon"></param>
        /// <remarks></remarks>
        private void DoDialogShow(object sender, int DialogId, int MsgId, string MsgText, object Buttions, MessageIcon Icon)
        {
            // Builds DialogShowEventArgs and raises DialogShow only when a handler is attached.
            if (DialogShow != null)
            {
                //触发驱动，处理好的事件
                DialogShowEventArgs e = new DialogShowEventArgs(DialogId, MsgId, MsgText, Buttions, Icon);
                this.DialogShow(sender, e);
            }

        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="DialogId"></param>
        /// <remarks></remarks>
        private void DoDialogClose(object sender, int DialogId)
        {
            // Raises DialogClose with the dialog id only when a handler is attached.
            if (DialogClose != null)
            {
                DialogCloseEventArgs e = new DialogCloseEventArgs(DialogId);
                this.DialogClose(sender, e);
            }
        }

        #region 实验站驱动参考增加的协议通讯方式
        /// <summary>
        /// 向下位机发送命令
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public bool TransmittedHWProtocol(string cmd)
        {
            // One write and one reply read through CmddeFiniens.GetHCProtocolCommand; true only
            // for "ACK". Any exception, a timeout included, gives false. isEventRead is not
            // changed.
            string str1;
            bool result = false;
            try
            {
                comPort.Write(cmd);
                str1 = CmddeFiniens.GetHCProtocolCommand(this.comPort.ReadLine());
                if (str1 == "ACK")
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// 往下位机发送命令临时用
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public string TransmittedHRProtocol(string cmd)
        {
            // Returns the reply after a leading "SSK", so "SSK123" gives "123". Any other prefix
            // gives "read error", and so does a reply shorter than three characters, because
            // Substring throws and the catch answers.
            string str1;
            string str2 = "";
            try
            {
                comPort.Write(cmd);
                str1 = CmddeFiniens.GetHRProtocolCommand(this.comPort.ReadLine());
                if (str1.Substring(0, 3) == "SSK")
                {
                    str2 = str1.Substring(3);
                }
                else
                {
                    str2 = "read error";
                }
            }
            catch (Exception)
            {
                return "read error";
            }
            return str2;
        }

        /// <summary>
        /// 发送CMD命令
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public int TransmittedHCCommand(string cmd)
        {
            // Returns 0 for an "SHC" reply, 1 for "EHC", and 2 for any other reply, a timeout or
            // another error.
            string str1;
            int result = -1;
            this.DirectRecordingCom();
            comPort.DiscardInBuffer();
            try
            {
                comPort.Write(cmd);
                str1 = CmddeFiniens.GetHCProtocolCommand(this.comPort.ReadLine());
                if (str1 == "SHC")
                {
                    result = 0;
                }
                else if (str1 == "EHC")
                {
                    result = 1;
                }
                else
                {
                    result = 2;
                }
                return result;
            }
            catch (InvalidOperationException)
            {
                // Only a closed port (InvalidOperationException) becomes a PortException; every
                // other failure is folded into the code 2.
                throw new PortException(className, string.Format(this.lang.PortAlreadyOpened, this.serialCode));
            }
            catch (TimeoutException)
            {
                return 2;
            }
            catch (Exception)
            {
                return 2;
            }
        }

        /// <summary>
        /// 发送查数指令
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public bool TransmittedHYCommand(string cmd)
        {
            // Writes without reading any reply; false only when the write itself throws.
            try
            {
                comPort.Write(cmd);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool TransmittedHSCommand(string cmd)
        {
            string str1;
            bool result = false;
            DirectRecordingCom();
            try
            {
                comPort.Write(cmd);
                // Reply lines other than "SHS" are skipped with no count limit; the loop ends only
                // on "SHS" or when a read times out, and the timeout makes the method return
                // false.
                do
                {
                    str1 = CmddeFiniens.GetHCProtocolCommand(this.comPort.ReadLine());
                }
                while (str1 != "SHS");
                result = true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                EventReadCom();
            }
            return result;
        }


        #endregion
    }

}
