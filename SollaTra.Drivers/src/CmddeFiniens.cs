using System;
using System.Text;
using SollaTra.Systems.Function;
using SollaTra.Systems.Log;

namespace SollaTra.Drivers
{
    /// <summary>
    /// <para>CmddeFiniens Class</para>
    /// <para>芬尼对铸Dispenser命令解析类</para>
    /// </summary>
    public class CmddeFiniens
    {
        private const byte Head = 0x02;
        private const byte Cauda = 0x03;
        private const byte DOF = 0x05;
        private const byte SYN = 0x16;
        private const byte ACK = 0x06;
        private const byte BUSY = 0x07;
        private const byte RESEND = 0x08;
        private const byte LF = 0x0A;
        private const byte LowCritical = 0x01;
        private const byte HightCritical = 0x07;
        private const byte BYE = 0x09;
        private const byte Done = 0x04;

        private const string AgitationActionStop = "0";
        private const string AgitationActionBegin = "1";

        private const string OrientationAscend = "0";
        private const string OrientationDescend = "1";

        private const string WriteState = "1";
        private const string ReadState = "0";

        /// <summary>
        /// <para>Motor Ascend</para>
        /// <para>步进电机升</para>
        /// </summary>
        private const int MotorAscend = 0;
        /// <summary>
        /// <para>Motor Descend</para>
        /// <para>步进电机降</para>
        /// </summary>
        private const int MotorDescend = 1;
        /// <summary>
        /// <para>Dispenser Number Read</para>
        /// <para>读DispenserNumber参数</para>
        /// </summary>
        private const int NumberRead = 0;
        /// <summary>
        /// <para>Dispenser Number Write</para>
        /// <para>写DispenserNumber参数</para>
        /// </summary>
        private const int NumberWrite = 1;
        /// <summary>
        /// <para>Agitation</para>
        /// <para>摇摆动作</para>
        /// </summary>
        private enum Agitation
        {
            /// <summary>
            /// <para>Action Stop</para>
            /// <para>停止摇动</para>
            /// </summary>
            ActionStop = 0,
            /// <summary>
            /// <para>Action Begin</para>
            /// <para>开始摇动</para>
            /// </summary>
            ActionBegin = 1
        }
        /// <summary>
        /// <para>Motor Orientation</para>
        /// <para>步进电机方向</para>
        /// </summary>
        private enum MotorOrientation
        {
            /// <summary>
            /// <para>Orientation Ascend</para>
            /// <para>方向上升</para>
            /// </summary>
            Ascend = 0,
            /// <summary>
            /// <para>Orientation Descend</para>
            /// <para>方向下降</para>
            /// </summary>
            Descend = 1
        }
        /// <summary>
        /// <para>Dispenser Number</para>
        /// <para>读写参数</para>
        /// </summary>
        private enum DispenserNumber
        {
            /// <summary>
            /// <para>Number Read</para>
            /// <para>读DispenserNumber</para>
            /// </summary>
            Read = 0,
            /// <summary>
            /// <para>Number Write</para>
            /// <para>写DispenserNumber</para>
            /// </summary>
            Write = 1
        }

        /// <summary>
        /// The private constructor stops instances from being created. Every member is static.
        /// </summary>
        private CmddeFiniens()
        {
        }

        /// <summary>
        /// <para>Error Info Analyze</para>
        /// <para>分析出错码和出错原因</para>
        /// </summary>
        /// <param name="ErrorInfo">
        /// <para>ErrorInfo</para>
        /// <para>出错信息</para></param>
        /// <param name="ErrorCode">
        /// <para>ErrorCode</para>
        /// <para>错误码</para>
        /// </param>
        /// <param name="ErrorText">
        /// <para>ErrorText</para>
        /// <para>错误代码</para>
        /// </param>
        public static void ErrorInfoAnalyze(string ErrorInfo, out int ErrorCode, out string ErrorText)
        {
            // The text is expected as "<code>:<text>", split at the first colon only, so any later
            // colons stay in ErrorText. ErrorInfo must not be null.
            int Index = ErrorInfo.IndexOf(":");
            if (Index == -1)
            {
                // Without a colon the whole string becomes the text and the code is -1.
                ErrorCode = -1;
                ErrorText = ErrorInfo;
                return;
            }
            // int.Parse throws FormatException when the part before the colon is empty or not
            // numeric, for example ":abc".
            ErrorCode = int.Parse(ErrorInfo.Substring(0, Index));
            ErrorText = ErrorInfo.Substring(Index + 1);
        }

        #region building command

        /// <summary>
        /// <para>Build Command</para>
        /// <para>生成出带奇偶校验位的命令串</para>
        /// </summary>
        /// <param name="Cmd">
        /// <para>Cmd</para>
        /// <para>命令</para>
        /// </param>
        /// <returns>
        /// <para>return component</para>
        /// <para>带校验位的命令串</para>
        /// </returns>
        private static string BuildCmd(string Cmd)
        {
            // The checksum is computed on the already framed string, because CalParityBit expects
            // the framing bytes at both ends and skips them. StuffString then places the two hex
            // digits just before Cauda, giving Head + Cmd + checksum + Cauda.
            string External = ConvertcFunction.Chr(Head) + Cmd + ConvertcFunction.Chr(Cauda);
            return StuffString(External, CalParityBit(External));
        }

        /// <summary>
        /// <para>Build No Parity Cmd</para>
        /// <para>生成出不带校验位的命令串</para>
        /// </summary>
        /// <param name="Cmd">
        /// <para>Cmd</para>
        /// <para>命令</para>
        /// </param>
        /// <returns>
        /// <para>return component</para>
        /// <para>不带校验位的命令串</para>
        /// </returns>
        private static string BuildNoParityCmd(byte Cmd)
        {
            // Handshake frames carry no checksum: Head, one control byte, Cauda, three characters
            // in all.
            return ConvertcFunction.Chr(Head).ToString() + ConvertcFunction.Chr(Cmd).ToString() + ConvertcFunction.Chr(Cauda).ToString();
        }

        /// <summary>
        /// <para>Build Command</para>
        /// <para>生成出带奇偶校验位的命令串</para>
        /// </summary>
        /// <param name="Cmd">
        /// <para>Cmd</para>
        /// <para>命令</para>
        /// </param>
        /// <returns>
        /// <para>return component</para>
        /// <para>带校验位的命令串</para>
        /// </returns>
        private static string BuildCmd(byte Cmd)
        {
            // Same frame as the string overload, with a single control byte as the payload.
            string External = ConvertcFunction.Chr(Head).ToString() + ConvertcFunction.Chr(Cmd).ToString() + ConvertcFunction.Chr(Cauda).ToString();
            return StuffString(External, CalParityBit(External));
        }

        /// <summary>
        /// <para>Stuff String</para>
        /// <para>安奇偶位</para>
        /// </summary>
        /// <param name="Cmd">
        /// <para>Cmd</para>
        /// <para>命令</para>
        /// </param>
        /// <param name="ParityBit">
        /// <para>Parity Bit</para>
        /// <para>奇偶位</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>返回命令和安入奇偶位后的命令</para>
        /// </returns>
        private static string StuffString(string Cmd, string ParityBit)
        {
            // Inserts before the last character, which must be the Cauda terminator. The result
            // ends with the checksum followed by Cauda.
            return Cmd.Insert(Cmd.Length - 1, ParityBit);
        }


        /// <summary>
        /// <para>Cal Parity Bit</para>
        /// <para>算命令中的奇偶位</para>
        /// </summary>
        /// <param name="Cmd">
        /// <para>Cmd</para>
        /// <para>命令</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>返回奇偶位</para>
        /// </returns>
        public static string CalParityBit(string Cmd)
        {
            // Checksum over everything between the first and last character, so the Head and Cauda
            // framing bytes never count. The sum is taken modulo 256 and then two's-complemented,
            // so adding the checksum byte to the summed payload gives zero modulo 256. For
            // example, the payload "VO" sums to 0x56 + 0x4F = 0xA5, and the result is "5B" because
            // 0xA5 + 0x5B = 0x100.
            byte[] ByteCmd = new byte[Cmd.Length];
            ByteCmd = System.Text.Encoding.ASCII.GetBytes(Cmd);
            byte ByteBit;
            int IntBit = 0;
            // Index 0 and the last index are skipped, so the input must still carry both framing
            // bytes. A string of fewer than three characters sums nothing and yields "00".
            for (int i = 1; i < ByteCmd.Length - 1; i++)
            {
                IntBit += ByteCmd[i];
            }
            // The modulo only matters once the sum passes one byte. The cast to byte below would
            // keep the same low eight bits anyway.
            if (IntBit > 255)
            {
                IntBit %= 256;
            }
            ByteBit = (byte)IntBit;
            // ~ promotes the byte to int, so the value goes negative before the +1. The cast back
            // to byte keeps the low eight bits, which gives 0x00 for a zero sum rather than 0x100.
            ByteBit = (byte)(~ByteBit + 0x01);
            // Always two upper-case hex digits, so a frame built by BuildCmd is exactly two
            // characters longer than its unchecked form.
            return ByteBit.ToString("X2");
        }


        #endregion

        #region Get Protocol Command

        /// <summary>
        /// <para>Get Return Cmd State</para>
        /// <para>得到返回命令的执行情况</para>
        /// </summary>
        /// <param name="ReturnValue">
        /// <para>ReturnValue</para>
        /// <para>返回值</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>返回值状态</para>
        /// </returns>
        public static string GetReturnCmdState(string ReturnValue)
        {
            // The first three characters of the reply are taken as its state. The reply must be at
            // least three characters long or Substring throws.
            string State = ReturnValue.Substring(0, 3);
            return State;
        }

        /// <summary>
        /// <para>Get Perform Error Number</para>
        /// <para>得到返回命令的错误码</para>
        /// </summary>
        /// <param name="ReturnValue">
        /// <para>ReturnValue</para>
        /// <para>返回值</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>操作错误号</para>
        /// </returns>
        public static string GetPerformErrorNumber(string ReturnValue)
        {
            // Joins character 0 with characters 3 and 4, skipping characters 1 and 2. For example,
            // "E01" followed by "23" gives "E23". The reply needs at least five characters.
            string Result1 = ReturnValue.Substring(0, 1);
            string Result2 = ReturnValue.Substring(3, 2);
            return Result1 + Result2;
        }

        /// <summary>
        /// <para>Get Protocol Command</para>
        /// <para>得到返回的命令</para>
        /// </summary>
        /// <param name="value">
        /// <para>value</para>
        /// <para>返回值</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>替回的命令</para>
        /// </returns>
        public static string GetProtocolCommand(string value)
        {
            // Character 1 is the first one after the leading framing byte.
            return value.Substring(1, 1);
        }

        /// <summary>
        /// <para>Get Command</para>
        /// <para>返回命令功能码</para>
        /// </summary>
        /// <param name="value">
        /// <para>value</para>
        /// <para>返回值</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>返回命令功能码</para>
        /// </returns>
        public static string GetCommand(string value)
        {
            // Drops only the first character. Anything that follows, such as a trailing
            // terminator, stays in the result.
            return value.Substring(1);
        }

        /// <summary>
        /// <para>Get No Parity Bit Command</para>
        /// <para>得到不带校验位的命令</para>
        /// </summary>
        /// <param name="Value">
        /// <para>Value</para>
        /// <para>返回命令</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>不带校验位的命令</para>
        /// </returns>
        public static string GetNoParityBitCommand(string Value)
        {
            string Cmd = GetCommand(Value);
            // Removes the last two characters from what GetCommand returns. This is the checksum
            // only when the terminator is no longer present in Value.
            return Cmd.Substring(0, Cmd.Length - 2);
        }

        /// <summary>
        /// <para>Get Parity Bit</para>
        /// <para>得到命令的奇偶位</para>
        /// </summary>
        /// <param name="Cmd">
        /// <para>Cmd</para>
        /// <para>命令</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>奇偶位</para>
        /// </returns>
        public static string GetParityBit(string Cmd)
        {
            // Returns the final two characters, so Cmd must have its terminator already stripped
            // for this to be the checksum.
            return Cmd.Substring(Cmd.Length - 2);
        }

        /// <summary>
        /// <para>Get Sensor Statge</para>
        /// <para>得到传感器状态</para>
        /// </summary>
        /// <param name="ReturnCommand">
        /// <para>Return Command</para>
        /// <para>返回命令</para>
        /// </param>
        /// <param name="SensorId">
        /// <para>SensorId</para>
        /// <para>传感器编号</para>
        /// </param>
        /// <param name="SensorState">
        /// <para>SensorState</para>
        /// <para>传感器状态</para>
        /// </param>
        public static void GetSensorStatge(string ReturnCommand, ref int SensorId, ref int SensorState)
        {
            // Characters 3 and 4 form a decimal number that packs the sensor and its state. Even
            // numbers give state 0, odd numbers give state 1, and the id is the number halved. For
            // example, "07" gives id 3 and state 1.
            string CmdInfo = ReturnCommand.Substring(3, 2);
            // int.Parse throws if the two characters are not decimal digits.
            SensorId = int.Parse(CmdInfo) / 2;
            SensorState = int.Parse(CmdInfo) % 2;
        }
        #endregion

        #region build handshake command

        /// <summary>
        /// <para>Build Hand SYN</para>
        /// <para>生成握手同步命令</para>
        /// </summary>
        public static string HandSYN
        {
            get
            {
                return BuildNoParityCmd(SYN);
            }
        }

        /// <summary>
        /// <para>Build Hand ACK</para>
        /// <para>生成握手正确应答命令</para>
        /// </summary>
        public static string HandACK
        {
            get
            {
                return BuildNoParityCmd(ACK);
            }
        }

        /// <summary>
        /// <para>Build Hand Resend</para>
        /// <para>生成握手重送应答命令</para>
        /// </summary>
        public static string HandResend
        {
            get
            {
                return BuildNoParityCmd(RESEND);
            }
        }

        /// <summary>
        /// <para>Build Hand Busy</para>
        /// <para>生成握手忙应答命令</para>
        /// </summary>
        public static string HandBusy
        {
            get
            {
                return BuildNoParityCmd(BUSY);
            }
        }

        /// <summary>
        /// <para>Build Hand BYE</para>
        /// <para>生成握手结束命令</para>
        /// </summary>
        public static string HandBYE
        {
            get
            {
                return BuildNoParityCmd(BYE);
            }
        }

        /// <summary>
        /// <para>Build Hand DOF</para>
        /// <para>生成握手通信中断命令</para>
        /// </summary>
        public static string HandDOF
        {
            get
            {
                return BuildNoParityCmd(DOF);
            }
        }

        /// <summary>
        /// <para>Done</para>
        /// <para>通信中断完成</para>
        /// </summary>
        public static string HandDone
        {
            get
            {
                return BuildNoParityCmd(Done);
            }
        }

        /// <summary>
        /// <para>Build Channel Interval</para>
        /// <para>缸间通勤命令</para>
        /// </summary>
        public static string ChannelInterval
        {
            get { return BuildNoParityCmd(LF); }
        }
        #endregion

        #region build disepener command

        /// <summary>
        /// <para>Build Dispenser Command</para>
        /// <para> Dispenser</para>
        /// </summary>
        /// <param name="AscendSpeed">
        /// <para>Ascend Speed</para>
        /// <para>上升速度</para>
        /// </param>
        /// <param name="DescendSpeed">
        /// <para>Descend Speed</para>
        /// <para>下降速度</para>
        /// </param>
        /// <param name="Step">
        /// <para>Step</para>
        /// <para>步进步数</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>返回生成的命令</para>
        /// </returns>
        public static string DispenserCommand(int AscendSpeed, int DescendSpeed, int Step)
        {
            // The speeds are written without padding, so they take a fixed width only while each
            // one is a single digit. The step count is passed to BuildString with width 7.
            return BuildCmd("DS" + AscendSpeed.ToString() + DescendSpeed.ToString() + ConvertcFunction.BuildString(Step.ToString(), 7));
        }

        /// <summary>
        /// <para>Build Recirculation Command</para>
        /// <para>循环</para>
        /// </summary>
        /// <param name="Gress">
        /// <para>Gress</para>
        /// <para>进出次数</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>返回循环命令</para>
        /// </returns>
        public static string RecirculationCommand(int Gress)
        {
            // Field widths in these builders come from the second argument to BuildString, 2 here.
            return BuildCmd("HL" + ConvertcFunction.BuildString(Gress.ToString(), 2));
        }
        #endregion

        #region build grail motor command
        /// <summary>
        /// <para>Build Canister To Position</para>
        /// <para>玻片转动命令</para>
        /// </summary>
        /// <param name="CanisterID">
        /// <para>Canister ID</para>
        /// <para>玻片ID</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>返回玻片转动命令</para>
        /// </returns>
        public static string CanisterToPosition(int CanisterID)
        {
            return BuildCmd("GT" + ConvertcFunction.BuildString(CanisterID.ToString(), 2));
        }

        /// <summary>
        /// <para>Build Grail Circlumotate</para>
        /// <para>玻片机连续转动命令</para>
        /// </summary>
        public static string GrailCircumrotate
        {
            get { return BuildCmd("GR"); }

        }

        /// <summary>
        /// <para>Build Grail Motor Ascend</para>
        /// <para>玻片机上升命令</para>
        /// </summary>
        /// <param name="Speed">
        /// <para>Speed</para>
        /// <para>速度</para>
        /// </param>
        /// <param name="Step">
        /// <para>Step</para>
        /// <para>步数</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>完整玻片机上升命令</para>
        /// </returns>
        public static string StepMotorAscend(int Speed, int Step)
        {
            // MotorAscend adds "0" as the direction digit, followed by the speed and then the step
            // count at width 5.
            return BuildCmd("MS" + MotorAscend.ToString() + Speed.ToString() + ConvertcFunction.BuildString(Step.ToString(), 5));
        }

        /// <summary>
        /// <para>Build Grail Motor Descend</para>
        /// <para>玻片机下降命令</para>
        /// </summary>
        /// <param name="Speed">
        /// <para>Speed</para>
        /// <para>速度</para>
        /// </param>
        /// <param name="Step">
        /// <para>Step</para>
        /// <para>步数</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>完整玻片车下降命令</para>
        /// </returns>
        public static string StepMotorDescend(int Speed, int Step)
        {
            // Same layout as StepMotorAscend with direction digit "1".
            return BuildCmd("MS" + MotorDescend.ToString() + Speed.ToString() + ConvertcFunction.BuildString(Step.ToString(), 5));
        }
        #endregion

        #region build sersor command
        /// <summary>
        /// <para>Initialize Step Motor</para>
        /// <para>初始化步进电机</para>
        /// </summary>
        public static string InitializeStepMotor
        {
            get
            {
                return BuildCmd("BI");
            }
        }

        /// <summary>
        /// <para>Build Check Sensor Command</para>
        /// <para>检查感应器状态命令</para>
        /// </summary>
        /// <param name="Number">
        /// <para>Number</para>
        /// <para>感应器编号</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>返回感应器状态命令</para>
        /// </returns>
        public static string CheckSensor(int Number)
        {
            // The sensor number goes into the frame at width 2 and is the value the sensor-check
            // properties below pass in.
            return BuildCmd("SS" + ConvertcFunction.BuildString(Number.ToString(), 2));
        }

        /// <summary>
        /// <para>Build Valve Open Speed Command</para>
        /// <para>阀门开速度命令</para>
        /// </summary>
        /// <param name="Speed">
        /// <para>Speed</para>
        /// <para>速度</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>完整阀门开速度命令</para>
        /// </returns>
        public static string ValveOpenSpeed(int Speed)
        {
            // Always returns an empty string and never builds a frame, whatever Speed is.
            return "";
        }

        /// <summary>
        /// <para>Build Valve Close Speed Command</para>
        /// <para>阀门关速度命令</para>
        /// </summary>
        /// <param name="Speed">
        /// <para>Speed</para>
        /// <para>速度</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>完整的阀关开度命令</para>
        /// </returns>
        public static string ValveCloseSpeed(int Speed)
        {
            // Always returns an empty string, whatever Speed is.
            return "";
        }
        /// <summary>
        /// <para>Build Down Machine Command</para>
        /// <para>玻片机下降命令</para>
        /// </summary>
        public static string DownMachine
        {
            get
            {
                return BuildCmd("DW");
            }
        }
        /// <summary>
        /// <para>Check Stop Sensor</para>
        /// <para>传感机停止位状态检查</para>
        /// </summary>
        public static string CheckStopSensor
        {
            get
            {
                return CheckSensor(1);
            }
        }

        /// <summary>
        /// <para>Check Door Sensor</para>
        /// <para>检查舱门传感器</para>
        /// </summary>
        public static string CheckDoorSensor
        {
            get
            {
                return CheckSensor(2);
            }
        }

        /// <summary>
        /// <para>Check Can Sensor</para>
        /// <para>检查瓶状态传感器</para>
        /// </summary>
        public static string CheckCanSensor
        {
            get
            {
                return CheckSensor(3);
            }
        }

        /// <summary>
        /// <para>Check Valve Sensor</para>
        /// <para>检查阀状态传感器</para>
        /// </summary>
        public static string CheckValveSensor
        {
            get
            {
                return CheckSensor(4);
            }
        }

        /// <summary>
        /// <para>Check Postion Sensor</para>
        /// <para>检查机头传感器</para>
        /// </summary>
        public static string CheckPostionSensor
        {
            get
            {
                return CheckSensor(5);
            }
        }

        /// <summary>
        /// <para>Check Canister Origin</para>
        /// <para>检查玻片机原点传感器</para>
        /// </summary>
        public static string CheckCanisterOrigin
        {
            get
            {
                return CheckSensor(6);
            }
        }

        /// <summary>
        /// <para>Check Channel Origin</para>
        /// <para>玻片机位置原点传感器</para>
        /// </summary>
        public static string CheckChannelOrigin
        {
            get
            {
                return CheckSensor(7);
            }
        }

        /// <summary>
        /// <para>Open Valve Command</para>
        /// <para>开阀命令</para>
        /// </summary>
        public static string OpenValve
        {
            get
            {
                return BuildCmd("VO");
            }
        }

        /// <summary>
        /// <para>Close Valve Command</para>
        /// <para>关阀命令</para>
        /// </summary>
        public static string CloseValve
        {
            get
            {
                return BuildCmd("VC");
            }
        }

        /// <summary>
        /// <para>Initialize Valve</para>
        /// <para>初始化阀</para>
        /// </summary>
        public static string InitializeValve
        {
            get
            {
                return BuildCmd("VI");
            }
        }

        /// <summary>
        /// <para>Initialize Grail</para>
        /// <para>初始化玻片机</para>
        /// </summary>
        public static string InitializeGrail
        {
            // The trailing "1" is fixed in the payload, so this frame has no parameter.
            get { return BuildCmd("GI1"); }
        }

        /// <summary>
        /// <para>Abort</para>
        /// <para>停止请求</para>
        /// </summary>
        public static string AbortCommand
        {
            get { return BuildCmd("CC"); }
        }

        #endregion

        #region Build Instrument Command

        /// <summary>
        /// <para>Brush Rinse Valve</para>
        /// <para>刷轮和阀的冲洗命令</para>
        /// </summary>
        /// <param name="Time">
        /// <para>Time</para>
        /// <para>冲洗时间（）单位S</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>返回通信命令</para>
        /// </returns>
        public static string BrushRinseValve(int Time)
        {
            return BuildCmd("RB" + ConvertcFunction.BuildString(Time.ToString(), 2));
        }


        /// <summary>
        /// <para>Works Mode</para>
        /// <para>工作模式命令</para>
        /// </summary>
        /// <param name="State">
        /// <para>State</para>
        /// <para>Purge=2,Calibrator=1,Dispenser=0</para>
        /// </param>
        /// <returns>
        /// <para>Return Components</para>
        /// <para>返回通信命令</para>
        /// </returns>
        public static string WorksMode(int State)
        {
            // The state goes in as its decimal text at width 2. The hex literals used by the
            // properties below are only 0 to 2, so decimal and hex agree.
            return BuildCmd("WM" + ConvertcFunction.BuildString(State.ToString(), 2));
        }

        /// <summary>
        /// <para>Dispenser Works Mode</para>
        /// <para>染色机模式工作命令</para>
        /// </summary>
        public static string DispenserWorksMode
        {
            get
            {
                return WorksMode(0x00);
            }
        }

        /// <summary>
        /// <para>Purge Works Mode</para>
        /// <para>检漏模式工作命令</para>
        /// </summary>
        public static string PurgeWorksMode
        {
            get
            {
                return WorksMode(0x02);
            }
        }
        /// <summary>
        /// <para>Calbrator Works Mode</para>
        /// <para>校准器模式工作命令</para>
        /// </summary>
        public static string CalibratorWorksMode
        {
            get
            {
                return WorksMode(0x01);
            }
        }

        /// <summary>
        /// <para>Get Temperature</para>
        /// <para>检查温度信号命令</para>
        /// </summary>
        public static string GetTemperature
        {
            get { return BuildCmd("CT"); }
        }

        /// <summary>
        /// <para>Query Machine State</para>
        /// <para>机器状态查询命令</para>
        /// </summary>
        public static string QueryMachineState
        {
            get { return BuildCmd("FS"); }
        }

        /// <summary>
        /// <para>Begin Agitation</para>
        /// <para>开始摇动命令</para>
        /// </summary>
        public static string BeginAgitation
        {
            // A literal "a" follows the begin digit here, while AgitationComand puts a numeric
            // time in the same place.
            get { return BuildCmd("MR" + AgitationActionBegin + "a"); }
        }

        /// <summary>
        /// <para>Agitation Comand</para>
        /// <para>摇摆命令</para>
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string AgitationComand(int time)
        {
            return BuildCmd("MR" + AgitationActionBegin + ConvertcFunction.BuildString(time.ToString(), 3));
        }

        /// <summary>
        /// 停止摆动
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string AgitationStopComand(int time)
        {
            // "0" is the same stop digit as AgitationActionStop, written inline.
            return BuildCmd("MR0" + ConvertcFunction.BuildString(time.ToString(), 3));
        }

        /// <summary>
        /// <para>Stop Agistation</para>
        /// <para>停止摇动命令</para>
        /// </summary>
        public static string StopAgistation
        {
            // No time field at all, unlike AgitationStopComand.
            get { return BuildCmd("MR" + AgitationActionStop); }
        }

        /// <summary>
        /// <para>Quer Canister</para>
        /// <para>检查玻片机命令</para>
        /// </summary>
        public static string QuerCanister
        {
            get { return BuildCmd("QB"); }
        }

        /// <summary>
        /// <para>Task Done</para>
        /// <para>任务完成命令</para>
        /// </summary>
        public static string TaskDone
        {
            // Uses the byte overload, so this is the Done control byte with a checksum, unlike
            // HandDone, which sends the same byte without one.
            get { return BuildCmd(Done); }
        }

        /// <summary>
        /// <para>Canister To Empty Position</para>
        /// <para>空玻片机送回命令</para>
        /// </summary>
        public static string CanisterToEmptyPosition
        {
            get { return BuildCmd("GK"); }
        }

        /// <summary>
        /// <para>Continute Execute</para>
        /// <para>继续执行命令</para>
        /// </summary>
        public static string ContinueExecute
        {
            get { return BuildCmd("JS"); }
        }

        /// <summary>
        /// <para>Query Machine Type?</para>
        /// <para>机器是否正在运行切片命令</para>
        /// </summary>
        public static string QueryMachineType
        {
            get { return BuildCmd("QT"); }
        }

        /// <summary>
        /// <para>Query Work State</para>
        /// <para>传送当前机器状态命令</para>
        /// </summary>
        public static string QueryWorkState
        {
            get { return BuildCmd("SM"); }
        }

        /// <summary>
        /// <para>Debug Grail</para>
        /// <para>调试玻片机命令</para>
        /// </summary>
        public static string DebugGrail
        {
            get { return BuildCmd("TS"); }
        }

        /// <summary>
        /// <para>Read machine Serial Number</para>
        /// <para>机器号读取命令</para>
        /// </summary>
        public static string ReadMachineSerialNumber
        {
            // NumberRead and NumberWrite are ints, so these frames carry "0" and "1".
            get { return BuildCmd("MN" + NumberRead.ToString()); }
        }

        /// <summary>
        /// <para>Write machine Serial Number</para>
        /// <para>机器号写入命令</para>
        /// </summary>
        public static string WriteMachineSerialNumber
        {
            get { return BuildCmd("MN" + NumberWrite.ToString()); }
        }

        /// <summary>
        /// <para>Delay</para>
        /// <para>延时</para>
        /// </summary>
        /// <param name="DelayTime">延时时间</param>
        /// <returns></returns>
        public static string Delay(int DelayTime)
        {
            return BuildCmd("YS" + ConvertcFunction.BuildString(DelayTime.ToString(), 3));
        }

        /// <summary>
        /// <para>Read Version Number</para>
        /// <para>主板软件版本号读取命令</para>
        /// </summary>
        public static string ReadVersionNumber
        {
            get { return BuildCmd("VR"); }
        }

        #endregion

        #region Parameter Modification
        /// <summary>
        /// <para>Modification start up parameters</para>
        /// <para>瞬时参数修改命令</para>
        /// </summary>
        /// <param name="CmdNumber"></param>
        /// <param name="CmdValue"></param>
        /// <returns></returns>
        public static string ModificationStartupParameter(string CmdNumber, int CmdValue)
        {
            // The parameter number is passed through as given, while the value is turned into
            // upper-case hex with no "0x" before going to width 4. For example, 300 becomes "12C".
            // A negative int gives eight hex digits, more than the field width.
            return BuildCmd("BP" + ConvertcFunction.BuildString(CmdNumber, 2) + ConvertcFunction.BuildString(CmdValue.ToString("X"), 4));
        }

        /// <summary>
        /// <para>Modification dispenser parameter</para>
        /// <para>染色机参数控制命令</para>
        /// </summary>
        /// <param name="CmdNumber"></param>
        /// <param name="CmdValue"></param>
        /// <returns></returns>
        public static string ModificationDispenserParameter(string CmdNumber, int CmdValue)
        {
            // Same layout as ModificationStartupParameter with the "XC" prefix, so parameter
            // numbers are hex-like strings such as "0A" and "1A".
            return BuildCmd("XC" + ConvertcFunction.BuildString(CmdNumber, 2) + ConvertcFunction.BuildString(CmdValue.ToString("X"), 4));
        }

        /// <summary>
        /// <para>Read Dispenser Parameter</para>
        /// <para>染色机参数读取命令</para>
        /// </summary>
        /// <param name="CmdNumber"></param>
        /// <returns></returns>
        public static string ReadDispenserParameter(string CmdNumber)
        {
            // Read requests carry only the parameter number, with no value field.
            return BuildCmd("RC" + ConvertcFunction.BuildString(CmdNumber, 2));
        }

        /// <summary>
        /// <para>Modification Value Motor Open Speed</para>
        /// <para>修改阀步进电机开速度</para>
        /// </summary>
        /// <param name="OpenSpeed"></param>
        /// <returns></returns>
        public static string ModificationValueMotorOpenSpeed(int OpenSpeed)
        {
            return ModificationDispenserParameter("01", OpenSpeed);
        }

        /// <summary>
        /// <para>Read Value Motor Open Speed</para>
        /// <para>读取阀步进电机开速度</para>
        /// </summary>
        public static string ReadValueMotorOpenSpeed
        {
            get { return ReadDispenserParameter("01"); }
        }


        /// <summary>
        /// <para>Modification Value Motor Close Speed</para>
        /// <para>修改阀步进电机关速度</para>
        /// </summary>
        /// <param name="CloseSpeed"></param>
        /// <returns></returns>
        public static string ModificationValueMotorCloseSpeed(int CloseSpeed)
        {
            return ModificationDispenserParameter("02", CloseSpeed);
        }

        /// <summary>
        /// <para>Read Value Motor Close Speed</para>
        /// <para>读取阀步进电机关速度</para>
        /// </summary>
        public static string ReadValueMotorCloseSpeed
        {
            get { return ReadDispenserParameter("02"); }
        }


        /// <summary>
        /// <para>ModefictionRinseMotor Speed</para>
        /// <para>修改冲洗时通过阀的电机速度</para>
        /// </summary>
        /// <param name="RinseSpeed"></param>
        /// <returns></returns>
        public static string ModefictionRinseMotorSpeed(int RinseSpeed)
        {
            return ModificationDispenserParameter("03", RinseSpeed);
        }

        /// <summary>
        /// <para>Read Rinse Motor Speed</para>
        /// <para>读取冲洗时通过阀的电机速度</para>
        /// </summary>
        public static string ReadRinseMotorSpeed
        {
            get { return ReadDispenserParameter("03"); }
        }


        /// <summary>
        /// <para>Modefiction Grail Motor High Speed</para>
        /// <para>修改玻片机电机的高速</para>
        /// </summary>
        /// <param name="HighSpeed"></param>
        /// <returns></returns>
        public static string ModefictionGrailMotorHighSpeed(int HighSpeed)
        {
            return ModificationDispenserParameter("04", HighSpeed);
        }

        /// <summary>
        /// <para>Read Grail Motor High Speed</para>
        /// <para>读取玻片机电机的高速</para>
        /// </summary>
        public static string ReadGrailMotorHighSpeed
        {
            get { return ReadDispenserParameter("04"); }
        }


        /// <summary>
        /// <para>Modefiction Grail Motor Low Speed</para>
        /// <para>修改玻片机电机的低速</para>
        /// </summary>
        /// <param name="LowSpeed"></param>
        /// <returns></returns>
        public static string ModefictionGrailMotorLowSpeed(int LowSpeed)
        {
            return ModificationDispenserParameter("05", LowSpeed);
        }

        /// <summary>
        /// <para>Read Grail Motor Low Speed</para>
        /// <para>读取玻片机电机的低速</para>
        /// </summary>
        public static string ReadGrailMotorLowSpeed
        {
            get { return ReadDispenserParameter("05"); }
        }


        /// <summary>
        /// <para>Modefiction Grail Motor Interspace Speed</para>
        /// <para>修改玻片机电机的间隔速度</para>
        /// </summary>
        /// <param name="InterspaceSpeed"></param>
        /// <returns></returns>
        public static string ModeficationGrailMotorInterspaceSpeed(int InterspaceSpeed)
        {
            return ModificationDispenserParameter("06", InterspaceSpeed);
        }

        /// <summary>
        /// <para>Read Grail Motor Interspace Speed</para>
        /// <para>读取玻片机电机的间隔速度</para>
        /// </summary>
        public static string ReadGrailMotorInterspaceSpeed
        {
            get { return ReadDispenserParameter("06"); }
        }


        /// <summary>
        /// <para>Modification Grail Motor Add Sub Speed Time</para>
        /// <para>修改玻片机电机加减速时间</para>
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ModificationGrailMotorAddSubSpeedTime(int Time)
        {
            return ModificationDispenserParameter("07", Time);
        }

        /// <summary>
        /// <para>Read Grail Motor Add Sub Speed Time</para>
        /// <para>读取玻片机电机加减速时间</para>
        /// </summary>
        public static string ReadGrailMotorAddSubSpeedTime
        {
            get { return ReadDispenserParameter("07"); }
        }


        /// <summary>
        /// <para>Modification Agitation Motor Speed</para>
        /// <para>修改摇摆时的速度</para>
        /// </summary>
        /// <param name="Speed"></param>
        /// <returns></returns>
        public static string ModificationAgitationMotorSpeed(int Speed)
        {
            return ModificationDispenserParameter("08", Speed);
        }

        /// <summary>
        /// <para>Read Agitation Motor Speed</para>
        /// <para>读取摇摆时的速度</para>
        /// </summary>
        public static string ReadAgitationMotorSpeed
        {
            get { return ReadDispenserParameter("08"); }
        }


        /// <summary>
        /// <para>Modification Agitation Time</para>
        /// <para>修改摇摆时间</para>
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ModificationAgitationTime(int Time)
        {
            return ModificationDispenserParameter("09", Time);
        }

        /// <summary>
        /// <para>Read Agitation Time</para>
        /// <para>读取摇摆时间</para>
        /// </summary>
        public static string ReadAgitationTime
        {
            get { return ReadDispenserParameter("09"); }
        }


        /// <summary>
        /// <para>Modification Agitation IntervalTime</para>
        /// <para>修改摇摆时间隔时间</para>
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ModificationAgitationIntervalTime(int Time)
        {
            return ModificationDispenserParameter("0A", Time);
        }

        /// <summary>
        /// <para>Read Agitation Interval Time</para>
        /// <para>读取摇摆时间间隔时间</para>
        /// </summary>
        public static string ReadAgitationIntervalTime
        {
            get { return ReadDispenserParameter("0A"); }
        }


        /// <summary>
        /// <para>Modification Grail Magnet Power</para>
        /// <para>修改玻片机电机上升的力量</para>
        /// </summary>
        /// <param name="Power"></param>
        /// <returns></returns>
        public static string ModificationGrailMagnetPower(int Power)
        {
            return ModificationDispenserParameter("11", Power);
        }

        /// <summary>
        /// <para>Read Grial Magnet Power</para>
        /// <para>读取玻片机电机上升的力量</para>
        /// </summary>
        public static string ReadGrialMagnetPower
        {
            get { return ReadDispenserParameter("11"); }
        }


        /// <summary>
        /// <para>Modification Grail Turn Space Position Speed</para>
        /// <para>修改玻片机转动间隔速度</para>
        /// </summary>
        /// <param name="Speed"></param>
        /// <returns></returns>
        public static string ModificationGrailTurnSpacePositionSpeed(int Speed)
        {
            return ModificationDispenserParameter("12", Speed);
        }

        /// <summary>
        /// <para>Read Grail Turn Space Position Speed</para>
        /// <para>读取玻片机转动间隔速度</para>
        /// </summary>
        public static string ReadGrailTurnSpacePositionSpeed
        {
            get { return ReadDispenserParameter("12"); }
        }


        /// <summary>
        /// <para>Modification StepMotor TopDelayTime</para>
        /// <para>修改步进电机在最顶部停留时间</para>
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ModificationStepMotorTopDelayTime(int Time)
        {
            return ModificationDispenserParameter("0B", Time);
        }

        /// <summary>
        /// <para>Read Step Motor Top Delay</para>
        /// <para>读取步进电机在最顶部停留时间</para>
        /// </summary>
        public static string ReadStepMotorTopDelay
        {
            get { return ReadDispenserParameter("0B"); }
        }


        /// <summary>
        /// <para>Modification ValveDelayTime</para>
        /// <para>修改阀控制延时时间</para>
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ModificationValveDelayTime(int Time)
        {
            return ModificationDispenserParameter("0C", Time);
        }

        /// <summary>
        /// <para>Read Value Delay Time</para>
        /// <para>读取阀控制延时时间</para>
        /// </summary>
        public static string ReadValueDelayTime
        {
            get { return ReadDispenserParameter("0C"); }
        }


        /// <summary>
        /// <para>Modification Cleaning Contorl</para>
        /// <para>清洗控制</para>
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static string ModificationCleaningContorl(int Value)
        {
            return ModificationDispenserParameter("0D", Value);
        }

        /// <summary>
        /// <para>Read Cleaning Contorl</para>
        /// <para>读取清洗控制</para>
        /// </summary>
        public static string ReadCleaningContorl
        {
            get { return ReadDispenserParameter("0D"); }
        }

        /// <summary>
        /// <para>Modification Sensor State</para>
        /// <para>修改传感器状态</para>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ModificationSensorState(int value)
        {
            return ModificationDispenserParameter("1A", value);
        }

        /// <summary>
        /// <para>Read Sensor State</para>
        /// <para>读取传感器状态</para>
        /// </summary>
        public static string ReadSensorState
        {
            get { return ReadDispenserParameter("1A"); }
        }

        /// <summary>
        /// <para>Modification Clean Interval Time</para>
        /// <para>修改清洗间隔时间</para>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ModificationCleanIntervalTime(int value)
        {
            return ModificationDispenserParameter("20", value);
        }

        /// <summary>
        /// <para>Read Clean Interval Time</para>
        /// <para>读取清洗间隔时间</para>
        /// </summary>
        public static string ReadCleanIntervalTime
        {
            get { return ReadDispenserParameter("20"); }
        }


        /// <summary>
        /// <para>Modification Clean Number</para>
        /// <para>修改清洗次数</para>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ModificationCleanNumber(int value)
        {
            return ModificationDispenserParameter("21", value);
        }

        /// <summary>
        /// <para>Read Clean Number</para>
        /// <para>读取清洗次数</para>
        /// </summary>
        public static string ReadCleanNumber
        {
            get { return ReadDispenserParameter("21"); }
        }


        /// <summary>
        /// <para>Modification Start First Clean Time</para>
        /// <para>修改首次清洗时间</para>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ModificationStartFirstCleanTime(int value)
        {
            return ModificationDispenserParameter("22", value);
        }

        /// <summary>
        /// <para>Read start First Clean Time</para>
        /// <para>读取首次清洗时间</para>
        /// </summary>
        public static string ReadstartFirstCleanTime
        {
            get { return ReadDispenserParameter("22"); }
        }


        /// <summary>
        /// <para>Remit Cleaning Contorl</para>
        /// <para>瞬时清洗控制</para>
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static string RemitCleaningContorl(int Value)
        {
            // Goes through the "BP" startup path rather than "XC", with the same parameter number
            // "0D" used by ModificationCleaningContorl.
            return ModificationStartupParameter("0D", Value);
        }


        /// <summary>
        /// <para>Modification Startup Agitation Time</para>
        /// <para>修改瞬时摇摆时间</para>
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ModificationStartupAgitationTime(int Time)
        {
            return ModificationStartupParameter("09", Time);
        }

        /// <summary>
        /// <para>Read Startup Agitation Time</para>
        /// <para>读取瞬时摇摆时间</para>
        /// </summary>
        public static string ReadStartupAgitationTime
        {
            // There is no startup read command, so this reads parameter "09" through "RC", the
            // same frame as ReadAgitationTime.
            get { return ReadDispenserParameter("09"); }
        }


        /// <summary>
        /// <para>Modification Startup Agitation IntervalTime</para>
        /// <para>修改瞬时摇摆时间隔时间</para>
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ModificationStartupAgitationIntervalTime(int Time)
        {
            return ModificationStartupParameter("0A", Time);
        }

        /// <summary>
        /// <para>Read Startup Agitation Interval Time</para>
        /// <para>读取瞬时摇摆时间隔时间</para>
        /// </summary>
        public static string ReadStartupAgitationIntervalTime
        {
            // Same frame as ReadAgitationIntervalTime.
            get { return ReadDispenserParameter("0A"); }
        }


        #endregion

        #region 擦写染色机EEPROM
        /// <summary>
        /// <para>Write EEPROM</para>
        /// <para>EEPROM写入命令</para>
        /// </summary>
        public static string WriteEEPROM(byte[] Value)
        {
            // The bytes are turned into text by BytesToString before framing, and the checksum
            // covers that text.
            return BuildCmd("WE" + ConvertcFunction.BytesToString(Value));
        }

        /// <summary>
        /// <para>Read EEPROM</para>
        /// <para>EEPROM读取命令</para>
        /// </summary>
        public static string ReadEEPROM
        {
            get { return BuildCmd("RE"); }
        }
        #endregion

        #region Convert Enumeration
        /// <summary>
        /// <para>Convert Dispenser Error Enum</para>
        /// <para>将返回值转换为枚举类型</para>
        /// </summary>
        /// <param name="value">
        /// <para>value</para>
        /// <para>返回值</para>
        /// </param>
        internal static DispenserError ConvertDispenserErrorEnum(string value)
        {
            try
            {
                // Parsing ignores case. Enum.Parse also accepts numeric strings, so a number with
                // no named member still comes back as a cast value rather than NoKnow.
                return (DispenserError)Enum.Parse(typeof(DispenserError), value, true);
            }
            catch (ArgumentException)
            {
                // Null input throws ArgumentNullException, which is an ArgumentException, so it
                // lands here as well.
                return DispenserError.NoKnow;
            }
            catch (System.Exception)
            {
                // Any other failure also maps to NoKnow, so callers never see an exception from
                // this method.
                return DispenserError.NoKnow;
            }
        }

        /// <summary>
        /// <para>Convert Return Value Enum</para>
        /// <para>转换返回值</para>
        /// </summary>
        /// <param name="Value">
        /// <para>Value</para>
        /// <para>返回值</para>
        /// </param>
        internal static ReturnValue ConvertReturnValueEnum(string Value)
        {
            try
            {
                // Same rules as ConvertDispenserErrorEnum: case-insensitive, numeric strings pass
                // through, and every failure maps to NoState.
                return (ReturnValue)Enum.Parse(typeof(ReturnValue), Value, true);
            }
            catch (ArgumentException)
            {
                return ReturnValue.NoState;
            }
            catch (System.Exception)
            {
                return ReturnValue.NoState;
            }
        }
        #endregion

        #region 混匀仪命令

        /// <summary>
        /// <para>Mixer write code</para>
        /// <para>混匀仪号写入命令</para>
        /// </summary>
        public static string MixerWriteCode(string mixerCode)
        {
            return BuildCmd("HW" + ConvertcFunction.BuildString(mixerCode, 3));
        }

        /// <summary>
        /// <para>Mixer read code</para>
        /// <para>混匀仪号读取命令</para>
        /// </summary>
        public static string MixerReadCode()
        {
            return BuildCmd("HR");
        }

        /// <summary>
        /// <para>Mixer inquir</para>
        /// <para>混匀仪号信息查询命令</para>
        /// </summary>
        /// <param name="mixerCode">
        /// <para>"0": manufacturer; "1": version ; "2": type; "3":ID"</para>
        /// </param>
        public static string MixerInquire(string mixerCode)
        {
            return BuildCmd("HC" + ConvertcFunction.BuildString(mixerCode, 3));
        }

        /// <summary>
        /// <para>Mixer HY Code</para>
        /// <para>混匀控制命令</para>
        /// </summary>
        public static string MixerHYCode(string mixerCode, int mixWeight, int mixTime)
        {
            // The time field is written before the weight even though the parameters are declared
            // weight first. Widths are code 3, time 4 and weight 3.
            return BuildCmd("HY" + ConvertcFunction.BuildString(mixerCode, 3) + ConvertcFunction.BuildString(mixTime.ToString(), 4) + ConvertcFunction.BuildString(mixWeight.ToString(), 3));
        }

        /// <summary>
        /// <para>生成不含校验位的命令串</para>
        /// </summary>
        private static string BuildNoParityCmd(string Cmd)
        {
            // String form of the unchecked frame, with no checksum inserted.
            string External = ConvertcFunction.Chr(Head) + Cmd + ConvertcFunction.Chr(Cauda);
            return External;
        }

        /// <summary>
        /// <para>混匀仪返回命令</para>
        /// </summary>
        public static string GetHCProtocolCommand(string value)
        {
            // Takes three characters after the leading framing byte, so the reply needs at least
            // four characters.
            return value.Substring(1, 3);
        }

        /// <summary>
        /// <para>混匀仪返回命令</para>
        /// </summary>
        public static string GetHRProtocolCommand(string value)
        {
            // Takes six characters after the leading framing byte, so the reply needs at least
            // seven characters.
            return value.Substring(1, 6);
        }

        /// <summary>
        /// <para> 混匀仪号状态查询 </para>
        /// </summary>
        public static string MixerHSCmd(string mixerCode)
        {
            return BuildCmd("HS" + ConvertcFunction.BuildString(mixerCode, 3));
        }

        #endregion
    }
}
