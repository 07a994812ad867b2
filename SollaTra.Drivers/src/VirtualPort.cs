/*
 * Drives a device over a VirtualSerialPort with a line-based handshake. Callers share one
 * instance, wrap a command or command group in SYN and BYE control words, and read replies such as
 * ACK, Busy, Resend or DOF with ReadLine. While an exchange reads replies itself,
 * DirectRecordingCom stops comPort callbacks from being forwarded, and the exchange methods turn
 * forwarding back on in finally blocks through EventReadCom. Only then do lines reach DataReceived
 * subscribers, who fetch them with ReadLine. Failures are rethrown as PortException with text from
 * lang. Step dispensing also decodes status lines starting with "E" into an error code and text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using SollaTra.Language;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.Controls;

namespace SollaTra.Drivers
{
    /// <summary>
    /// Implements IPort on top of one VirtualSerialPort. It is meant to be obtained through
    /// Instance, so all callers share one port and one isEventRead flag.
    /// </summary>
    class VirtualPort : IPort
    {
        /// <summary>
        /// Source name for the PortExceptions this class builds, except the step-dispense error
        /// ("StepDispense") and PortExceptions that are rewrapped with their own Source.
        /// </summary>
        const string className = "SollaTra.Driver.VirtualPort";
        /// <summary>
        /// volatile so the unlocked first check in Instance sees a fully published instance created
        /// on another thread.
        /// </summary>
        volatile static VirtualPort driver;
        /// <summary>
        /// Guards singleton creation and is also taken by TransmittedHCCommand,
        /// TransmittedHYCommand and TransmittedHSCommand, so those three never overlap each other;
        /// the other exchange methods do not take it.
        /// </summary>
        static object syncRoot = new object();
        VirtualSerialPort comPort;
        DriverLanguage lang;
        /// <summary>
        /// When false, comPort_DataReceived drops callbacks. It starts false, so nothing is
        /// forwarded until the first exchange reaches its finally and sets it true.
        /// </summary>
        bool isEventRead = false;
        string id;
        string serialCode = string.Empty; //记录串口是否已经使用过,有的话则不能再重复被打开

        SerialDataReceivedEventArgs args;
        /// <summary>
        /// Raised by comPort_DataReceived only while isEventRead is true.
        /// </summary>
        public event SerialDataReceivedEventHandler DataReceived;
        public event SerialDataReceivedEventHandler DriverReceived;
        public event SerialDataReceivedEventHandler TestReceived;
        public event SerialDataReceivedEventHandler OtherReceived;
        #region Singleton 模式
        /// <summary>
        ///单子模式
        /// </summary>
        /// <returns>返回一个本类的实力</returns>
        public static VirtualPort Instance(string PortName)
        {
            // Double-checked locking. The outer test skips the lock once the instance exists, and
            // the inner test stops two threads that both saw null from creating two ports.
            // PortName matters only on the first call: Instance("COM3") followed by
            // Instance("COM5") returns the COM3 instance both times.
            if (driver == null)
            {
                lock (syncRoot)
                {
                    if (driver == null)
                    {
                        driver = new VirtualPort(PortName);
                    }
                }
            }
            return driver;
        }

        /// <summary>
        /// Must be called before events can fire. The handler is taken off first, so calling it
        /// again (each StartInit does) keeps one handler.
        /// </summary>
        public int SetComInfo()
        {
            comPort.DataReceived -= new VirtualSerialPort.DataReceiveHandle(comPort_DataReceived);
            comPort.DataReceived += new VirtualSerialPort.DataReceiveHandle(comPort_DataReceived);
            return 0;
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="PortName">设置COM</param>
        public VirtualPort(string PortName)
        {
            // comPort is created once here and never replaced; the name also seeds serialCode for
            // error messages.
            this.serialCode = PortName;
            comPort = new VirtualSerialPort(PortName);
        }
        #region 执行指令函数
        /// <summary>
        /// Sends the group inside one SYN…BYE exchange. Each command is written, then replies are
        /// read until ACK moves on to the next command; Busy throws and Resend writes the same
        /// command again. Replies matching none of these are skipped and the next line is read.
        /// Returns false if the port is closed, a handshake fails or resends run out, and true only
        /// after BYE is acknowledged.
        /// </summary>
        public bool TransmittedCommandGroup(List<string> commandList)
        {
            int i, Count = commandList.Count;
            // K caps Resend replies for the whole group, not per command, because j is never
            // reset. With K = 3 the group tolerates three resends in total, and the fourth returns
            // false.
            int j, K = 3;
            string cmdDesc = "";
            bool result = false;

            i = 0;
            j = 0;

            // Returning here, before the try, leaves commandList as it was; only paths that enter
            // the try clear it.
            if (!comPort.IsOpen)
            {
                return result;
            }

            if (!TransmittedHandshakeProtocol(CmddeFiniens.HandSYN))
            {
                return result;
            }

            // Must come after the SYN handshake, because TransmittedHandshakeProtocol turns
            // forwarding back on in its finally; without this call, forwarding would be on while
            // the command replies are read.
            DirectRecordingCom();

            try
            {
                //清除上次存留的信息
                comPort.ClearCommandList();

                while (i < Count)
                {
                    //通信命令
                    comPort.Write(commandList[i].Trim());
                    // Reads reply lines for the current command. Breaking without i++ (the Resend
                    // case) returns to the outer loop, which writes commandList[i] again.
                    while (true)
                    {
                        cmdDesc = CmddeFiniens.GetProtocolCommand(comPort.ReadLine());
                        //握手成功
                        if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            i++;
                            break;
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            // Thrown inside the try, so the PortException clause below rewraps it
                            // and the general clause does not see it.
                            throw new PortException(className, string.Format(lang.DispenserBusy, id));
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            if (j < K)
                            {
                                j++;
                                break;
                            }
                            else
                            {
                                return result;
                            }
                        }
                    }
                }
                // Even when every command was acknowledged, a failed BYE handshake leaves the
                // result false.
                if (!TransmittedHandshakeProtocol(CmddeFiniens.HandBYE))
                {
                    return result;
                }
                result = true;
                return result;
            }
            catch (InvalidOperationException)
            {
                // An InvalidOperationException from the port is reported as the port being already
                // in use, naming serialCode.
                throw new PortException(className, string.Format(lang.PortAlreadyOpened, serialCode));
            }
            catch (TimeoutException)
            {
                // A read that gets no line within ReadTimeout ends here with the timeout message.
                throw new PortException(className, lang.PortCommunicationsOvertime);
            }
            catch (PortException ex)
            {
                // Rewrapping keeps the original source and message, so busy errors do not get the
                // unknown-error text of the next clause.
                throw new PortException(ex.Source, ex.Message);
            }
            catch (Exception ex)
            {
                // Any other failure is reported as the unknown-error text, then the throwing
                // method, then the original message, each on its own line.
                throw new PortException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
            finally
            {
                // Once the try is entered, the caller's list is emptied whatever the outcome, so a
                // retry needs a rebuilt list.
                commandList.Clear();
                EventReadCom();
            }
        }

        /// <summary>
        /// Sends one control word such as SYN or BYE and waits for a verdict: ACK gives true, DOF
        /// or exhausted resends give false, Busy throws. j starts at 1 with K = 3, so two Resend
        /// replies each write cmd again and the third ends with false. Other replies are skipped.
        /// </summary>
        public bool TransmittedHandshakeProtocol(String cmd)
        {
            int j, K = 3;
            string cmdDesc;
            bool resend;

            bool result = false;

            j = 1;

            DirectRecordingCom();
            try
            {

                // Writes cmd again only when resend was set; every other outcome leaves resend
                // false and leaves the loop.
                while (true)
                {
                    resend = false;
                    //发送控制命令,自动附加命令的结束符
                    comPort.Write(cmd);
                    while (true)
                    {
                        //通过读取端口判断当前控制命令是否被应答
                        cmdDesc = CmddeFiniens.GetProtocolCommand(comPort.ReadLine());
                        //握手成功
                        if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            result = true;
                            break;
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            // Caught by the PortException clause below and rethrown with className
                            // as its source.
                            throw new PortException(className, lang.DispenserBusy);
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            if (j < K)
                            {
                                j++;
                                resend = true;
                                break;
                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandDOF))
                        {
                            // DOF ends the exchange with false without writing cmd again.
                            result = false;
                            break;
                        }
                    }
                    // Exhausted resends and DOF set result to false, and that value is returned
                    // to the caller.
                    if (!resend)
                    {
                        break;
                    }
                }


                return result;
            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(lang.PortAlreadyOpened, serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, lang.PortCommunicationsOvertime);
            }
            catch (PortException ex)
            {
                throw new PortException(className, ex.Message);
            }
            catch (Exception ex)
            {
                throw new PortException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
            finally
            {
                EventReadCom();
            }
        }
        /// <summary>
        /// Writes every command back to back without SYN/BYE and without waiting for ACK. Returns
        /// false only when the port is closed; failures during the writes surface as PortException.
        /// </summary>
        public bool TransmittedCommandGroupNoAck(List<string> commandList)
        {
            int i, Count = commandList.Count;
            bool result = false;

            i = 0;

            if (!comPort.IsOpen)
            {
                return result;
            }

            DirectRecordingCom();
            try
            {
                //清除上次存留的信息
                comPort.ClearCommandList();

                while (i < Count)
                {
                    //通信命令
                    comPort.Write(commandList[i].Trim());
                    i++;
                }

                // The pause lets replies to the writes arrive, so DiscardInBuffer drops them
                // instead of leaving them to be read later.
                Thread.Sleep(20);
                comPort.DiscardInBuffer();

                result = true;
                return result;
            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(lang.PortAlreadyOpened, serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, lang.PortCommunicationsOvertime);
            }
            catch (Exception ex)
            {
                throw new PortException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
            finally
            {
                commandList.Clear();
                EventReadCom();
            }
        }

        /// <summary>
        /// Stepped dispense: SYN handshake, then each command with ACK, then BYE, then reads status
        /// lines until Done, throwing on any status starting with "E". The read timeout is raised
        /// to 20000 ms for the long dispense and restored to 8000 ms in finally. Event forwarding
        /// is turned back on in finally.
        /// </summary>
        public bool TransmittedStepCommand(List<string> commandList)
        {
            int i, Count = commandList.Count;
            // K caps Resend replies in the command phase only, shared across all commands as in
            // TransmittedCommandGroup. The SYN and BYE phases count resends in i against Count
            // instead.
            int j, K = 3;
            string cmdDesc = "";
            bool result = false;
            bool resend;
            comPort.ReadTimeout = 20000;

            i = 0;
            j = 0;

            if (!comPort.IsOpen)
            {
                return result;
            }
            //步进指令第一阶段是握手
            i = 0;
            j = 0;
            // Turns off event forwarding for the whole dispense. The finally block below sets it
            // back; an exception from the SYN loop, outside the try, leaves it off.
            isEventRead = false;
            while (true)
            {
                resend = false;
                //通信命令
                comPort.Write(CmddeFiniens.HandSYN);
                while (true)
                {
                    cmdDesc = CmddeFiniens.GetProtocolCommand(comPort.ReadLine());
                    //握手成功
                    if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                    {
                        result = true;
                        break;
                    }
                    //分配器忙
                    else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                    {
                        // Thrown before the try, so this busy exception reaches the caller as
                        // built here, not through the clauses below.
                        throw new PortException(className, lang.DispenserBusy);
                    }
                    //重新发送
                    else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                    {
                        // In the SYN phase i counts resends and Count is the budget. With three
                        // commands, three Resend replies each write SYN again and a fourth gives
                        // false; with an empty list the first Resend fails the handshake.
                        if (i < Count)
                        {
                            i++;
                            resend = true;
                            break;
                        }
                        else
                        {
                            result = false;
                            break;
                        }
                    }
                }
                if (!resend)
                {
                    break;
                }
            }
            //握手成功后发送执行命令
            cmdDesc = "";
            // A failed SYN handshake sends no commands; the try below returns false at once.
            i = 0;

            try
            {
                if (!result)
                {
                    return result;
                }
                // Same per-command loop as TransmittedCommandGroup: ACK advances i, Resend writes
                // the same command again while j < K, and other replies are skipped.
                while (i < Count)
                {
                    //通信命令
                    comPort.Write(commandList[i].Trim());
                    while (true)
                    {
                        cmdDesc = CmddeFiniens.GetProtocolCommand(comPort.ReadLine());
                        //握手成功
                        if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            i++;
                            break;
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            throw new PortException(className, string.Format(lang.DispenserBusy, id));
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            if (j < K)
                            {
                                j++;
                                break;
                            }
                            else
                            {
                                return result;
                            }
                        }
                    }
                }
                cmdDesc = "";
                // i is reset so it can count BYE resends, giving BYE the same budget of Count
                // resends as SYN.
                i = 0;
                //执行完发送握手协议之后等待结束信息
                while (true)
                {
                    resend = false;
                    //通信命令
                    comPort.Write(CmddeFiniens.HandBYE);
                    while (true)
                    {
                        cmdDesc = CmddeFiniens.GetProtocolCommand(comPort.ReadLine());
                        //握手成功
                        if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            result = true;
                            break;
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            throw new PortException(className, lang.DispenserBusy);
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            if (i < Count)
                            {
                                i++;
                                resend = true;
                                break;
                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                    if (!resend)
                    {
                        break;
                    }
                }
                //获取最终状态
                string ss = "";
                // Status lines follow BYE. Each is reduced with GetCommand and compared with the
                // protocol form of HandDone, so the wait ends only on Done, on an error status or
                // on a failed read.
                ss = CmddeFiniens.GetCommand(comPort.ReadLine());
                while (ss != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandDone))
                {
                    // Only the first character of the state is tested. Any state starting with "E"
                    // is decoded through GetErrorInfo and thrown as "code:text", which the
                    // PortException clause rewraps. An empty state makes Substring throw, and the
                    // general clause reports that as an unknown error.
                    if (CmddeFiniens.GetReturnCmdState(ss).Substring(0, 1) == "E")
                    {
                        int ErrCode;
                        string ErrText;
                        GetErrorInfo(CmddeFiniens.GetPerformErrorNumber(ss), out ErrCode, out ErrText);
                        throw new PortException("StepDispense", ErrCode.ToString() + ":" + ErrText);
                    }
                    ss = CmddeFiniens.GetCommand(comPort.ReadLine());
                }
                result = true;
                return result;
            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(lang.PortAlreadyOpened, serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, lang.PortCommunicationsOvertime);
            }
            catch (PortException ex)
            {
                throw new PortException(ex.Source, ex.Message);
            }
            catch (Exception ex)
            {
                throw new PortException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
            finally
            {
                comPort.ReadTimeout = 8000;
                commandList.Clear();
                EventReadCom();
            }
        }
        /// <summary>
        /// Writes one command with no handshake and no wait for ACK. Returns true whenever the
        /// write and the cleanup do not throw; the reply's content is never inspected.
        /// </summary>
        public bool TransmittedCommandNoAck(string cmd)
        {
            bool result = false;
            DirectRecordingCom();

            try
            {
                comPort.ClearCommandList();
                comPort.Write(cmd);

                result = true;

                Thread.Sleep(20);
                // Skipping ReadLine when nothing has arrived avoids waiting on a device that has
                // not replied. Any line read here is dropped, and DiscardInBuffer clears the rest
                // so it is not read later.
                if (comPort.BytesToRead > 0)
                    comPort.ReadLine();
                comPort.DiscardInBuffer();

                return result;
            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(lang.PortAlreadyOpened, serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, lang.PortCommunicationsOvertime);
            }
            catch (Exception ex)
            {
                throw new PortException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
            finally
            {
                EventReadCom();
            }

        }
        /// <summary>
        /// Sends a single command between SYN and BYE. Up to three Resend replies write cmd again
        /// (j goes 0 to 3), and the fourth throws ResendDataError; Busy throws. Returns false if
        /// SYN fails, in which case nothing is written, or if BYE fails after the command was
        /// acknowledged.
        /// </summary>
        public bool TransmittedCommand(string cmd)
        {
            string cmdDesc;
            bool result = false;
            if (!TransmittedHandshakeProtocol(CmddeFiniens.HandSYN))
            {
                return result = false;
            }
            // Turns forwarding off again, because the SYN handshake's finally has just turned it
            // on.
            DirectRecordingCom();
            int j = 0;
            try
            {
                //清除上次存留的信息
                comPort.ClearCommandList();

                while (true)
                {
                    //通信命令
                    comPort.Write(cmd);
                    while (true)
                    {
                        cmdDesc = CmddeFiniens.GetProtocolCommand(comPort.ReadLine());
                        //握手成功
                        if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            result = true;
                            break;
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            if (j < 3)
                            {
                                j++;
                                break;
                            }
                            else
                            {
                                // There is no PortException clause in this method, so this and the
                                // busy exception leave through the general catch, with the
                                // unknown-error prefix and the throwing method added to their
                                // text.
                                throw new PortException(className, lang.ResendDataError);
                            }
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            throw new PortException(className, string.Format(lang.DispenserBusy, id));
                        }
                    }

                    // cmdDesc still holds the last reply. ACK ends the outer loop, while a Resend
                    // break falls through and the command is written again.
                    if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                    {
                        break;
                    }
                }

                // BYE runs its own DirectRecordingCom/EventReadCom pair; if it fails, an
                // acknowledged command still returns false.
                if (!TransmittedHandshakeProtocol(CmddeFiniens.HandBYE))
                {
                    result = false;
                }

                return result;

            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(lang.PortAlreadyOpened, serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, lang.PortCommunicationsOvertime);
            }
            catch (Exception ex)
            {
                throw new PortException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
            finally
            {
                EventReadCom();
            }
        }

        /// <summary>
        /// No SYN/BYE around the command, and type is unused. Each reply is read with ReadLine, so
        /// a silent device ends the wait with a timeout after ReadTimeout.
        /// </summary>
        public bool TransmittedCCorJSCommand(string cmd, int type)
        {
            string cmdDesc;
            bool result = false;

            DirectRecordingCom();
            int j = 0;
            try
            {
                // Same resend rule as TransmittedCommand (three resends, then ResendDataError),
                // but the port's command list is not cleared before the first write.
                while (true)
                {
                    //通信命令
                    comPort.Write(cmd);
                    while (true)
                    {
                        cmdDesc = CmddeFiniens.GetProtocolCommand(comPort.ReadLine());
                        //握手成功
                        if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            result = true;
                            break;
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            if (j < 3)
                            {
                                j++;
                                break;
                            }
                            else
                            {
                                throw new PortException(className, lang.ResendDataError);
                            }
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            throw new PortException(className, string.Format(lang.DispenserBusy, id));
                        }
                    }

                    // result becomes true only on ACK, so after a Resend break it is still false
                    // and the loop writes cmd again.
                    if (result)
                    {
                        break;
                    }
                }

                return result;

            }
            catch (InvalidOperationException)
            {
                throw new PortException(className, string.Format(lang.PortAlreadyOpened, serialCode));
            }
            catch (TimeoutException)
            {
                throw new PortException(className, lang.PortCommunicationsOvertime);
            }
            catch (Exception ex)
            {
                throw new PortException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
            finally
            {
                EventReadCom();
            }

        }
        public bool TransmittedCommandGroupNoEvent(List<string> commandList)
        {
            return true;
        }
        #region 分装Readline()实现直接获取数据
        public string ReadLine()
        {
            // Called from the DataReceived handlers: the next line the machine sent on its own.
            return comPort.ReadEventLine();
        }
        #endregion

        /// <summary>
        /// Probes the device with SYN and returns a status code instead of throwing for port
        /// errors: 0 on ACK, -1 when resends run out, 1 on DOF or a second Busy, -2 on timeout, -3
        /// on UnauthorizedAccessException, -4 on InvalidOperationException. Other exceptions become
        /// PortException.
        /// </summary>
        public int IsLine()
        {
            string cmdDesc;
            // j starts at 1 with K = 3, so two Resend replies write SYN again and the third
            // returns -1.
            int j = 1;
            int K = 3;

            // nState records whether an abort has been sent. The first Busy sends AbortCommand and
            // writes SYN again; a second Busy returns 1.
            int nState = 0;
            DirectRecordingCom();

            try
            {

                while (true)
                {
                    //发送控制命令,自动附加命令的结束符
                    comPort.Write(CmddeFiniens.HandSYN);
                    while (true)
                    {
                        //通过读取端口判断当前控制命令是否被应答
                        cmdDesc = CmddeFiniens.GetProtocolCommand(comPort.ReadLine());
                        //握手成功
                        if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            return 0;
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            if (j < K)
                            {
                                j++;
                                break;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            if (nState == 0)
                            {
                                // After the abort, at most one pending line is read and the rest
                                // discarded, so the abort's reply is not taken as the answer to
                                // the next SYN.
                                comPort.Write(CmddeFiniens.AbortCommand);
                                Thread.Sleep(20);
                                if (comPort.BytesToRead > 0)
                                    comPort.ReadLine();
                                comPort.DiscardInBuffer();
                                nState = 1;
                                break;
                            }
                            else
                            {
                                return 1;
                            }
                        }
                        else if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandDOF))
                        {
                            break;
                        }

                    }
                    // Only DOF ends the outer loop. Resend and the first Busy break the inner loop
                    // with another reply and come back here, so SYN is written again.
                    if (cmdDesc == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandDOF))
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
            {
                return -2;
            }
            catch (UnauthorizedAccessException)
            {
                return -3;
            }
            catch (Exception ex)
            {
                throw new PortException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
            }
            finally
            {
                EventReadCom();
            }
        }

        #endregion
        #region 获取监听器的结束符

        /// <summary>
        /// 启动监听口后激活COM中得DataReceived一次,用来重置
        /// </summary>
        private void EventReadCom()
        {
            // Each exchange method with a finally block calls this there, so callbacks are
            // forwarded again once it stops reading replies itself.
            isEventRead = true;
        }

        private void DirectRecordingCom()
        {
            // Called before an exchange reads replies with ReadLine, so comPort_DataReceived does
            // not raise DataReceived while the exchange runs.
            isEventRead = false;
        }
        #endregion

        #region COM  DataReceived
        /// <summary>
        /// Callback registered by SetComInfo. The cmd argument is ignored, and subscribers learn
        /// only that a line arrived and must fetch it through ReadLine. Callbacks that come while
        /// isEventRead is false are dropped, not queued.
        /// </summary>
        protected void comPort_DataReceived(string cmd)
        {
            if (!isEventRead)
                return;
            if (DataReceived != null)
            {
                DataReceived(this, args);
            }
        }
        #endregion


        /// <summary>
        /// Write-only. DriverLanguage.Instance supplies the text table behind every error message
        /// this class builds, so it has to be set before the first exchange can fail.
        /// </summary>
        public int LanguageID
        {
            set
            {
                lang = DriverLanguage.Instance(value);
            }
        }

        public string ID
        {
            set
            {
                id = value;
            }
        }


        #region IPort 成员


        /// <summary>
        /// Only read when a PortAlreadyOpened message is built; setting it does not move comPort to
        /// another port.
        /// </summary>
        public string SerialCode
        {
            get
            {
                return serialCode;
            }
            set
            {
                serialCode = value;
            }
        }

        /// <summary>
        /// No copy is kept here; both get and set go straight to comPort.
        /// </summary>
        public DelayParameters DelayParameter
        {
            get
            {
                return comPort.DelayParameter;
            }
            set
            {
                comPort.DelayParameter = value;
            }
        }

        #endregion

        #region 故障捕获

        /// <summary>
        /// Parses ErrorInfo as a DispenserError name, ignoring case, so "e12" and "E12" both give
        /// E12. CmddeFiniens.ErrorInfoAnalyze then splits the matching lang text into ErrorCode and
        /// ErrorText. E41 and any enum value without a case leave 0 and an empty text. A string
        /// that names no member makes Enum.Parse throw ArgumentException.
        /// </summary>
        private void GetErrorInfo(string ErrorInfo, out int ErrorCode, out string ErrorText)
        {

            DispenserError error = DispenserError.E11;
            ErrorCode = 0;
            ErrorText = "";
            error = (DispenserError)Enum.Parse(typeof(DispenserError), ErrorInfo, true);
            switch (error)
            {
                case DispenserError.E11:
                    CmddeFiniens.ErrorInfoAnalyze(lang.StopButtionDown, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E12:
                    CmddeFiniens.ErrorInfoAnalyze(lang.DispenserDoorOpen, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E16:
                    CmddeFiniens.ErrorInfoAnalyze(lang.TemperatureLow, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E18:
                    CmddeFiniens.ErrorInfoAnalyze(lang.CanSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E31:
                    CmddeFiniens.ErrorInfoAnalyze(lang.ValveSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E32:
                    CmddeFiniens.ErrorInfoAnalyze(lang.MotorSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E33:
                    CmddeFiniens.ErrorInfoAnalyze(lang.OriginSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E34:
                    CmddeFiniens.ErrorInfoAnalyze(lang.CanisterSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E35:
                    CmddeFiniens.ErrorInfoAnalyze(lang.EncoderSensorError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E36:
                    CmddeFiniens.ErrorInfoAnalyze(lang.EncoderNumverError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E37:
                    CmddeFiniens.ErrorInfoAnalyze(lang.CanisterPostionError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E38:
                    CmddeFiniens.ErrorInfoAnalyze(lang.PumpUpError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E39:
                    CmddeFiniens.ErrorInfoAnalyze(lang.NoRepositionError, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E40:
                    CmddeFiniens.ErrorInfoAnalyze(lang.ElectromagnetismNoAction, out ErrorCode, out ErrorText);
                    break;
                case DispenserError.E41:
                    break;
            }
        }
        #endregion


        #region IPort成员


        public bool TransmittedHWProtocol(string cmd)
        {
            return true;
        }

        public string TransmittedHRProtocol(string cmd)
        {
            return "";
        }


        /// <summary>
        /// Sends cmd between SYN and BYE and reads replies until "SHC" (returns 0) or "EHC"
        /// (returns 1), skipping other lines. Returns -1 when either handshake fails. The whole
        /// exchange runs under syncRoot.
        /// </summary>
        public int TransmittedHCCommand(string cmd)
        {
            string cmdDesc = "";
            int nResult;
            int mixerState = 0;
            lock (syncRoot)
            {
                if (!TransmittedHandshakeProtocol(CmddeFiniens.HandSYN))     //握手
                {
                    return nResult = -1;
                }
                // Needed after SYN for the same reason as in TransmittedCommandGroup: the
                // handshake's finally has turned forwarding back on.
                DirectRecordingCom();

                try
                {
                    //清除上次存留的信息
                    comPort.ClearCommandList();
                    comPort.Write(cmd);
                    while (true)
                    {
                        // Replies are reduced with GetHCProtocolCommand and compared with literal
                        // tags. This loop handles no Resend or Busy, so a line other than SHC or
                        // EHC ends it only through an exception such as a read timeout.
                        cmdDesc = CmddeFiniens.GetHCProtocolCommand(comPort.ReadLine());
                        //握手成功
                        if (cmdDesc == "SHC")
                        {
                            break;
                        }
                        else if (cmdDesc == "EHC")
                        {
                            // The mixer is busy, as Port reports it.
                            mixerState = 1;
                            break;
                        }
                    }
                    if (!TransmittedHandshakeProtocol(CmddeFiniens.HandBYE))
                    {
                        return nResult = -1;
                    }
                    return nResult = mixerState;
                }
                catch (InvalidOperationException)
                {
                    throw new PortException(className, string.Format(lang.PortAlreadyOpened, serialCode));
                }
                catch (TimeoutException)
                {
                    throw new PortException(className, lang.PortCommunicationsOvertime);
                }
                catch (Exception ex)
                {
                    throw new PortException(className, lang.UnbeknownError + "\r\n" + ex.TargetSite.ToString() + "\r\n" + ex.Message);
                }
                finally
                {
                    EventReadCom();
                }
            }
        }

        #endregion

        #region IPort成员


        /// <summary>
        /// Writes cmd between SYN and BYE without reading a reply to it; the ACK of the BYE
        /// handshake is the only confirmation. Exceptions inside the try are swallowed and give
        /// false. The SYN handshake is outside the try, so a PortException from it reaches the
        /// caller.
        /// </summary>
        public bool TransmittedHYCommand(string cmd)
        {
            bool result = false;

            lock (syncRoot)
            {
                if (!TransmittedHandshakeProtocol(CmddeFiniens.HandSYN))     //握手
                {
                    return result;
                }
                DirectRecordingCom();

                try
                {
                    //清除上次存留的信息
                    comPort.ClearCommandList();
                    comPort.Write(cmd);

                    if (!TransmittedHandshakeProtocol(CmddeFiniens.HandBYE))
                    {
                        return result;
                    }

                    return result = true;
                }
                catch (Exception)
                {
                }
                return result = false;
            }
        }

        #endregion

        #region IPort成员


        /// <summary>
        /// Writes cmd with no handshake and reads lines until one reduces to "SHS", then returns
        /// true. Any exception, including a read timeout, is swallowed and gives false. isEventRead
        /// is left unchanged, so forwarding stays as it was while these lines are read.
        /// </summary>
        public bool TransmittedHSCommand(string cmd)
        {
            string cmdDesc;
            bool result = false;
            lock (syncRoot)
            {
                try
                {
                    //发送控制命令,自动附加命令的结束符
                    comPort.ClearCommandList();
                    comPort.Write(cmd);
                    do
                    {
                        cmdDesc = CmddeFiniens.GetHCProtocolCommand(comPort.ReadLine());
                    }
                    while (cmdDesc != "SHS");
                    result = true;
                }
                catch (Exception)
                {
                }

                return result;
            }
        }

        #endregion
    }
}
