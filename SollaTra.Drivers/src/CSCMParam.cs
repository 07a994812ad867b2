/*
 * Reads and writes a set of numeric device parameters over a serial link. CmddeFiniens supplies
 * every command string, the caller sends them with TransmittedCommandGroup, and replies come back
 * through comPort_DataReceived. The handler parses each reply line, stores values from "SRC"
 * replies in private fields, and shows a localized failure box for "ERC" (read) and "EXC" (write)
 * replies. OpenPort must run before any send, because it creates comPort and attaches the handler.
 * The readorwrite field links the two sides: the last send sets it, and when the task-done line
 * arrives the handler reads it to pick the read or write completion message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SollaTra.Language;
using System.IO.Ports;
namespace SollaTra.Drivers
{
    /// <summary>
    /// 洗衣机参数类包
    /// </summary>
    public class CSCMParam
    {
        /// <summary>
        /// Stays null until OpenPort assigns it, and TransmittedCommandGroup and
        /// comPort_DataReceived both dereference it, so OpenPort has to be called first.
        /// </summary>
        private Port comPort;
        //语言包
        private SCMFrmMainLanguage sCMFrmMainLanguage;

        /// <summary>
        /// This field and the ones below it to startFirstCleanTimeValue are written only by
        /// comPort_DataReceived from "SRC" replies. Each one stays 0 until its first matching
        /// reply, and each later reply with the same code overwrites it.
        /// </summary>
        private int valveMotorOpenSpeedValue;//注水阀开电机速度 
        private int valveMotorCloseSpeedValue;//注水阀关电机速度    
        private int rinseMotorSpeedValue;//冲水电机速度
        private int grailMotorHighSpeedValue;//缸电机高转速
        private int grailMotorLowSpeedValue;//缸电机低转速
        private int grailMotorInterspaceSpeedValue;//缸电机间隔转速
        private int grailMotorAddSubSpeedTimeValue;//缸电机加减速时间
        private int agitationMotorTimeValue;//搅动电机时间
        private int agitationMotorIntervalTimeValue;//搅动电机间隔时间
        private int grailTurnSpacePositionSpeedValue;//缸转动定位速度
        private int stepMotorTopDelayValue;//步进电机顶下延时
        private int valveDelayTimeValue;//电磁阀延时时间
        private int cleaningContorlValue;//自清洁控制
        /// <summary>
        /// The five sensorStateBit fields hold 0 or 1. They are all written together from a single
        /// code "1A" reply, and the least significant bit goes to Bit0.
        /// </summary>
        private int sensorStateBit0Value;//当前状态BIT0
        private int sensorStateBit1Value;//当前状态BIT1
        private int sensorStateBit2Value;//当前状态BIT2
        private int sensorStateBit4Value;//当前状态BIT4
        private int sensorStateBit3Value;//当前状态BIT3
        private int cleanIntervalTimeValue;//清洗间隔时间
        private int cleanNumberValue;//清洗次数
        private int startFirstCleanTimeValue;//开机后第一次清洗时间


        /// <summary>
        /// The constructor sets this to 0 and each TransmittedCommandGroup call overwrites it. When
        /// the task-done line arrives, 0 shows the after-read message, 1 shows the after-write
        /// message, and any other value only raises OnReadDoneEvent.
        /// </summary>
        private int readorwrite;


        /// <summary>
        /// Raised once per received task-done line, from inside the port's receive handler, before
        /// the completion message box is shown.
        /// </summary>
        public event OnReadDoneHandler OnReadDoneEvent;


        private void OnReadDone(object sender, EventArgs e)
        {
            // With no subscribers the event field is null, so the check stops a
            // NullReferenceException on a completion with no listeners.
            if (OnReadDoneEvent != null)
                OnReadDoneEvent(sender, e);
        }


        public CSCMParam(int languageID)
        {
            // The language object supplies every label and message text that the receive handler
            // shows, so languageID decides the language of all the failure and completion boxes.
            // No port is opened here.
            sCMFrmMainLanguage = new SCMFrmMainLanguage(languageID);
            readorwrite = 0;
        }

        public string[] PortNames
        {
            get
            {
                // Passes the port name list straight through from Port, so callers can choose a
                // comString for OpenPort.
                return Port.PortNames;
            }
        }

        public void OpenPort(string comString)
        {
            // comPort is replaced by whatever Port.Instance returns for this name. Any sends made
            // after this point go to that object.
            comPort = Port.Instance(comString);
            // Set up before the handler is attached, so the handler is subscribed only once this
            // call has completed.
            comPort.SetComInfo();
            // Each call adds one more subscription of this object's handler to the returned port.
            comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
        }

        public bool TransmittedCommandGroup(List<string> commandList,int rw)
        {
            // Stored before sending, so the mode is already set when the task-done reply reaches
            // the handler. Pass 0 for a group of read commands and 1 for a group of write
            // commands.
            readorwrite = rw;
            // The result comes directly from Port.TransmittedCommandGroup. The parsed values show
            // up later in the Value properties, as replies arrive, not when this call returns.
            return comPort.TransmittedCommandGroup(commandList);
        }

        /// <summary>
        /// Signature used by OnReadDoneEvent. It matches EventHandler, and this class always passes
        /// an empty EventArgs.
        /// </summary>
        public delegate void OnReadDoneHandler(object sender, EventArgs e);


        public void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            // Handles one line per DataReceived event. Expected layout: character 0 is skipped,
            // characters 1-3 give the reply class, 4-5 give a two-character parameter code, and
            // 6-9 hold four hex digits of data.
            string _recCommand = comPort.ReadLine();
            // The guard only makes sure characters 1-3 exist for the class check. The branches
            // below read up to index 9 of the line. Shorter lines skip parsing but still reach the
            // task-done check at the end.
            if (_recCommand.Length >= 4)
            {

                //获取FINIENS协议的类别
                string _recClass = _recCommand.Substring(1, 3);

                //判断FINIENS协议功能部分：SRC,ERC,EXC
                //SRC：向上位机返回处理信息,用此类别来判断是否读写成功         
                if (_recClass == "SRC")
                {
                    // The code is compared as an exact, case-sensitive string, so "0A" matches but
                    // "0a" does not.
                    string _valueClass = _recCommand.Substring(4, 2);
                    string _valueData = _recCommand.Substring(6, 4);
                    // Reads the four characters as hexadecimal. Example: a reply with code "04"
                    // and data "01F4" sets grailMotorHighSpeedValue to 500. The largest possible
                    // value, "FFFF", gives 65535.
                    int _readData = int.Parse(_valueData, System.Globalization.NumberStyles.HexNumber);
                    // The code checks are separate ifs, and at most one can match a given code.
                    // Codes not listed here, such as "08" or "0E", leave every field unchanged.
                    if (_valueClass == "01")
                    {
                        valveMotorOpenSpeedValue = _readData;
                    }
                    if (_valueClass == "02")
                    {
                        valveMotorCloseSpeedValue = _readData;
                    }
                    if (_valueClass == "03")
                    {
                        rinseMotorSpeedValue = _readData;
                    }
                    if (_valueClass == "04")
                    {
                        grailMotorHighSpeedValue = _readData;
                    }
                    if (_valueClass == "05")
                    {
                        grailMotorLowSpeedValue = _readData;
                    }
                    if (_valueClass == "06")
                    {
                        grailMotorInterspaceSpeedValue = _readData;
                    }
                    if (_valueClass == "07")
                    {
                        grailMotorAddSubSpeedTimeValue = _readData;
                    }
                    if (_valueClass == "09")
                    {
                        agitationMotorTimeValue = _readData;
                    }
                    if (_valueClass == "0A")
                    {
                        agitationMotorIntervalTimeValue = _readData;
                    }
                    if (_valueClass == "12")
                    {
                        grailTurnSpacePositionSpeedValue = _readData;
                    }
                    if (_valueClass == "0B")
                    {
                        stepMotorTopDelayValue = _readData;
                    }
                    if (_valueClass == "0C")
                    {
                        valveDelayTimeValue = _readData;
                    }
                    if (_valueClass == "0D")
                    {
                        cleaningContorlValue = _readData;
                    }
                    // Code "1A" splits its value into five separate bits instead of storing the
                    // number as a whole.
                    if (_valueClass == "1A")
                    {
                        //十六进制转换为二进制,并向前补0补到5位
                        string _binaryValue = Convert.ToString(_readData, 2);
                        // Left-pads the binary text to at least five digits. Example: 5 gives
                        // "101", which becomes "00101", so Bit0=1, Bit1=0, Bit2=1, Bit3=0 and
                        // Bit4=0.
                        int _bitDifferent = 5 - _binaryValue.Length;
                        if (_bitDifferent > 0)
                        {
                            for (int i = 0; i < _bitDifferent; i++)
                            {
                                _binaryValue = "0" + _binaryValue;
                            }
                        }
                        //赋值
                        int _len = _binaryValue.Length;
                        // Digits are counted from the right end, so Bit0 is the least significant
                        // bit. Example: 19 gives "10011", so Bit0=1, Bit1=1, Bit2=0, Bit3=0 and
                        // Bit4=1. Values above 31 produce more than five digits, and only the
                        // lowest five are read.
                        sensorStateBit0Value = int.Parse(_binaryValue.Substring(_len - 1, 1));
                        sensorStateBit1Value = int.Parse(_binaryValue.Substring(_len - 2, 1));
                        sensorStateBit2Value = int.Parse(_binaryValue.Substring(_len - 3, 1));
                        sensorStateBit3Value = int.Parse(_binaryValue.Substring(_len - 4, 1));
                        sensorStateBit4Value = int.Parse(_binaryValue.Substring(_len - 5, 1));
                    }
                    if (_valueClass == "20")
                    {
                        cleanIntervalTimeValue = _readData;
                    }
                    if (_valueClass == "21")
                    {
                        cleanNumberValue = _readData;
                    }
                    if (_valueClass == "22")
                    {
                        startFirstCleanTimeValue = _readData;
                    }
                    
                }
                //ERC：读指令错误   
                if (_recClass == "ERC")
                {
                    // A read-error reply uses the same layout as "SRC": a two-character code at
                    // 4-5 and four hex digits at 6-9.
                    string _errorClass = _recCommand.Substring(4, 2);
                    string _errorData = _recCommand.Substring(6, 4);
                    // The same hex parse as the SRC branch, so non-hex data here throws in the
                    // same way.
                    int _readData = int.Parse(_errorData, System.Globalization.NumberStyles.HexNumber);
                    // Each known code shows the localized label for that parameter followed by the
                    // read-failure text. No stored value changes, so the matching Value property
                    // keeps its previous number.
                    if (_errorClass == "01")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblValveMotorOpenSpeed_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "02")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblValveMotorCloseSpeed_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "03")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblRinseMotorSpeed_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "04")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblGrailMotorHighSpeed_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "05")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblGrailMotorLowSpeed_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "06")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblGrailMotorInterspaceSpeed_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "07")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblGrailMotorAddSubSpeedTime_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "09")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblAgitationMotorTime_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "0A")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblAgitationMotorIntervalTime_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "12")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblGrailTurnSpacePositionSpeed_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "0B")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblStepMotorTopDelayTime_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "0C")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblValveDelayTime_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "0D")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblCleaningContorl_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    // Code "1A" covers all five sensor bits, but the failure box shows only the
                    // Bit0 label.
                    if (_errorClass == "1A")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblSensorStateBit0_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "20")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblCleanIntervalTime_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "21")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblCleanNumber_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                    if (_errorClass == "22")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblStartFirstCleanTime_Text + sCMFrmMainLanguage.LangFailRead_Text);
                    }
                }
                //EXC：写指令错误
                if (_recClass == "EXC")
                {
                    // A write-error reply has the same layout as a read error. Only the appended
                    // text differs: the write-failure message instead of the read-failure one.
                    string _errorClass = _recCommand.Substring(4, 2);
                    string _errorData = _recCommand.Substring(6, 4);
                    int _readData = int.Parse(_errorData, System.Globalization.NumberStyles.HexNumber);
                    // The code-to-label mapping is the same as in the ERC branch, so a new
                    // parameter code needs entries in the SRC, ERC and EXC branches alike.
                    if (_errorClass == "01")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblValveMotorOpenSpeed_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "02")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblValveMotorCloseSpeed_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "03")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblRinseMotorSpeed_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "04")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblGrailMotorHighSpeed_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "05")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblGrailMotorLowSpeed_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "06")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblGrailMotorInterspaceSpeed_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "07")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblGrailMotorAddSubSpeedTime_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "09")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblAgitationMotorTime_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "0A")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblAgitationMotorIntervalTime_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "12")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblGrailTurnSpacePositionSpeed_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "0B")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblStepMotorTopDelayTime_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "0C")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblValveDelayTime_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "0D")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblCleaningContorl_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    // As in the read-error branch, "1A" reports only the Bit0 label.
                    if (_errorClass == "1A")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblSensorStateBit0_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "20")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblCleanIntervalTime_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "21")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblCleanNumber_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    if (_errorClass == "22")
                    {
                        MessageBox.Show(sCMFrmMainLanguage.LblStartFirstCleanTime_Text + sCMFrmMainLanguage.LangFailWrite_Text);
                    }
                    
                }
            }
           
            //数据获取完毕
            if (CmddeFiniens.GetProtocolCommand(_recCommand) == CmddeFiniens.GetProtocolCommand (CmddeFiniens.TaskDone))
            {
                // Reached when the received line resolves through CmddeFiniens.GetProtocolCommand
                // to the same command as CmddeFiniens.TaskDone. This check sits outside the length
                // guard, so every received line goes through it.
                EventArgs _e = new EventArgs();
                // Subscribers run before the message box below opens. They can therefore read the
                // Value properties as soon as the last reply has been stored.
                OnReadDone(this, _e);
                // readorwrite was set by the most recent TransmittedCommandGroup call, so the
                // message matches the mode of the last group sent.
                if (readorwrite == 0)
                {
                    MessageBox.Show(sCMFrmMainLanguage.LangAfterRead_Text);
                }
                if (readorwrite == 1)
                {
                    MessageBox.Show(sCMFrmMainLanguage.LangAfterWrite_Text);
                }
            }
            
        }

        /// <summary>
        /// 读取注水阀开电机速度
        /// </summary>
        public string ReadValveMotorOpenSpeed
        {
            get
            {
                // Returns only the command text for reading this parameter. The caller adds it to
                // the list passed to TransmittedCommandGroup, and the reply with code "01" then
                // fills ValveMotorOpenSpeedValue.
                return CmddeFiniens.ReadValueMotorOpenSpeed;
            }
        }
        /// <summary>
        /// 修改注水阀开电机速度
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        public string ModifyValveMotorOpenSpeed(int speed)
        {
            // Builds the write command from speed without sending it. A failed write comes back as
            // an "EXC" reply with code "01" and shows the write-failure box.
            return CmddeFiniens.ModificationValueMotorOpenSpeed(speed);
        }
        /// <summary>
        /// 读取注水阀开电机速度值
        /// </summary>
        public int ValveMotorOpenSpeedValue
        {
            get
            {
                // The last value stored from an "SRC" code "01" reply, or 0 if none has arrived
                // yet.
                return valveMotorOpenSpeedValue;
            }
        }

        /// <summary>
        /// 读取注水阀关电机速度
        /// </summary>
        public string ReadValveMotorCloseSpeed
        {
            get
            {
                // Its reply arrives with code "02" and is stored in valveMotorCloseSpeedValue.
                return CmddeFiniens.ReadValueMotorCloseSpeed;
            }
        }
        /// <summary>
        /// 修改注水阀关电机速度值
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        public string ModifyValveMotorCloseSpeed(int speed)
        {
            // Only builds the string. Nothing is written to the device until the string is sent
            // through TransmittedCommandGroup.
            return CmddeFiniens.ModificationValueMotorCloseSpeed(speed);
        }
        /// <summary>
        /// 读取注水阀关电机速度值
        /// </summary>
        public int ValveMotorCloseSpeedValue
        {
            get
            {
                return valveMotorCloseSpeedValue;
            }
        }

        /// <summary>
        /// 读取冲水电机速度
        /// </summary>
        public string ReadRinseMotorSpeed
        {
            get
            {
                // Its reply carries code "03" and fills RinseMotorSpeedValue.
                return CmddeFiniens.ReadRinseMotorSpeed;
            }
        }
        /// <summary>
        /// 修改冲水电机速度
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        public string ModifyRinseMotorSpeed(int speed)
        {
            // Builds a command string from speed, the same way as the other Modify members.
            // Sending it is up to the caller.
            return CmddeFiniens.ModefictionRinseMotorSpeed(speed);
        }
        /// <summary>
        /// 读取冲水电机速度值
        /// </summary>
        public int RinseMotorSpeedValue
        {
            get
            {
                return rinseMotorSpeedValue;
            }
        }

        /// <summary>
        /// 读取缸电机高转速
        /// </summary>
        public string ReadGrailMotorHighSpeed
        {
            get
            {
                // Its reply carries code "04" and fills GrailMotorHighSpeedValue.
                return CmddeFiniens.ReadGrailMotorHighSpeed;
            }
        }
        /// <summary>
        /// 修改缸电机高转速
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        public string ModifyGrailMotorHighSpeed(int speed)
        {
            return CmddeFiniens.ModefictionGrailMotorHighSpeed(speed);
        }
        /// <summary>
        /// 读取缸电机高转速值
        /// </summary>
        public int GrailMotorHighSpeedValue
        {
            get
            {
                return grailMotorHighSpeedValue;
            }
        }

        /// <summary>
        /// 读取缸电机低转速
        /// </summary>
        public string ReadGrailMotorLowSpeed
        {
            get
            {
                return CmddeFiniens.ReadGrailMotorLowSpeed;
            }
        }
        /// <summary>
        /// 修改缸电机低转速
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        public string ModifyGrailMotorLowSpeed(int speed)
        {
            // Builds the low-speed write command. A failure comes back as an "EXC" reply with code
            // "05".
            return CmddeFiniens.ModefictionGrailMotorLowSpeed(speed);
        }
        /// <summary>
        /// 读取缸电机低转速值
        /// </summary>
        public int GrailMotorLowSpeedValue
        {
            get
            {
                return grailMotorLowSpeedValue;
            }
        }

        /// <summary>
        /// 读取缸电机间隔转速
        /// </summary>
        public string ReadGrailMotorInterspaceSpeed
        {
            get
            {
                // Its reply carries code "06" and fills GrailMotorInterspaceSpeedValue.
                return CmddeFiniens.ReadGrailMotorInterspaceSpeed;
            }
        }
        /// <summary>
        /// 修改缸电机间隔转速
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        public string ModifyGrailMotorInterspaceSpeed(int speed)
        {
            return CmddeFiniens.ModeficationGrailMotorInterspaceSpeed(speed);
        }
        /// <summary>
        /// 读取缸电机间隔转速
        /// </summary>
        public int GrailMotorInterspaceSpeedValue
        {
            get
            {
                return grailMotorInterspaceSpeedValue;
            }
        }

        /// <summary>
        /// 读取缸电机加减速时间
        /// </summary>
        public string ReadGrailMotorAddSubSpeedTime
        {
            get
            {
                // Its reply carries code "07" and fills GrailMotorAddSubSpeedTimeValue.
                return CmddeFiniens.ReadGrailMotorAddSubSpeedTime;
            }
        }
        /// <summary>
        /// 修改缸电机加减速时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public string ModifyGrailMotorAddSubSpeedTime(int time)
        {
            return CmddeFiniens.ModificationGrailMotorAddSubSpeedTime(time);
        }
        /// <summary>
        /// 读取缸电机加减速时间值
        /// </summary>
        public int GrailMotorAddSubSpeedTimeValue
        {
            get
            {
                return grailMotorAddSubSpeedTimeValue;
            }
        }

        /// <summary>
        /// 读取搅动电机时间
        /// </summary>
        public string ReadAgitationMotorTime
        {
            get
            {
                // Its reply carries code "09". The handler checks no code "08", so such a reply
                // would leave every field unchanged.
                return CmddeFiniens.ReadAgitationTime;
            }
        }
        /// <summary>
        /// 修改搅动电机时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public string ModifyAgitationMotorTime(int time)
        {
            return CmddeFiniens.ModificationAgitationTime(time);
        }
        /// <summary>
        /// 读取搅动电机时间
        /// </summary>
        public int AgitationMotorTimeValue
        {
            get
            {
                return agitationMotorTimeValue;
            }
        }

        /// <summary>
        /// 读取搅动电机间隔时间
        /// </summary>
        public string ReadAgitationMotorIntervalTime
        {
            get
            {
                // Its reply carries code "0A" and fills AgitationMotorIntervalTimeValue.
                return CmddeFiniens.ReadAgitationIntervalTime;
            }
        }
        /// <summary>
        /// 修改搅动电机间隔时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public string ModifyAgitationMotorIntervalTime(int time)
        {
            return CmddeFiniens.ModificationAgitationIntervalTime(time);
        }
        /// <summary>
        /// 读取搅动电机间隔时间
        /// </summary>
        public int AgitationMotorIntervalTimeValue
        {
            get
            {
                return agitationMotorIntervalTimeValue;
            }
        }

        /// <summary>
        /// 读取缸转动定位速度
        /// </summary>
        public string ReadGrailTurnSpacePositionSpeed
        {
            get
            {
                // Its reply carries code "12", not the next code in sequence, and fills
                // GrailTurnSpacePositionSpeedValue.
                return CmddeFiniens.ReadGrailTurnSpacePositionSpeed;
            }
        }
        /// <summary>
        /// 修改缸转动定位速度
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        public string ModifyGrailTurnSpacePositionSpeed(int speed)
        {
            return CmddeFiniens.ModificationGrailTurnSpacePositionSpeed(speed);
        }
        /// <summary>
        /// 读取缸转动定位速度
        /// </summary>
        public int GrailTurnSpacePositionSpeedValue
        {
            get
            {
                return grailTurnSpacePositionSpeedValue;
            }
        }

        /// <summary>
        /// 读取步进电机顶下延时
        /// </summary>
        public string ReadStepMotorTopDelay
        {
            get
            {
                // Its reply carries code "0B" and fills StepMotorTopDelayValue.
                return CmddeFiniens.ReadStepMotorTopDelay;
            }
        }
        /// <summary>
        /// 修改步进电机顶下延时
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public string ModifyStepMotorTopDelay(int time)
        {
            return CmddeFiniens.ModificationStepMotorTopDelayTime(time);
        }
        /// <summary>
        /// 读取步进电机顶下延时
        /// </summary>
        public int StepMotorTopDelayValue
        {
            get
            {
                return stepMotorTopDelayValue;
            }
        }

        /// <summary>
        /// 读取电磁阀延时时间
        /// </summary>
        public string ReadValveDelayTime
        {
            get
            {
                // Its reply carries code "0C" and fills ValveDelayTimeValue.
                return CmddeFiniens.ReadValueDelayTime;
            }
        }
        /// <summary>
        /// 修改电磁阀延时时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public string ModifyValveDelayTime(int time)
        {
            return CmddeFiniens.ModificationValveDelayTime(time);
        }
        /// <summary>
        /// 读取电磁阀延时时间
        /// </summary>
        public int ValveDelayTimeValue
        {
            get
            {
                return valveDelayTimeValue;
            }
        }

        /// <summary>
        /// 读取自清洁控制
        /// </summary>
        public string ReadCleaningContorl
        {
            get
            {
                // Its reply carries code "0D" and fills CleaningContorlValue.
                return CmddeFiniens.ReadCleaningContorl;
            }
        }
        /// <summary>
        /// 修改自清洁控制
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string ModifyCleaningContorl(int value)
        {
            return CmddeFiniens.ModificationCleaningContorl(value);
        }
        /// <summary>
        /// 读取自清洁控制
        /// </summary>
        public int CleaningContorlValue
        {
            get
            {
                return cleaningContorlValue;
            }
        }

        /// <summary>
        /// 读取当前IO状态
        /// </summary>
        public string ReadSensorState
        {
            get
            {
                // Its reply carries code "1A", and the handler splits that one value across the
                // five SensorStateBit properties.
                return CmddeFiniens.ReadSensorState;
            }
        }
        /// <summary>
        /// 修改当前IO状态
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string ModifySensorState(int value)
        {
            // Builds a write command from value. A failure reply with code "1A" shows the Bit0
            // label.
            return CmddeFiniens.ModificationSensorState(value);
        }
        /// <summary>
        /// 读取当前IO状态
        /// </summary>
        public int SensorStateBit0Value
        {
            get
            {
                // 0 or 1 for the least significant bit of the last "1A" reply, and 0 before any
                // reply has arrived.
                return sensorStateBit0Value;
            }
        }
        /// <summary>
        /// 读取当前IO状态
        /// </summary>
        public int SensorStateBit1Value
        {
            get
            {
                return sensorStateBit1Value;
            }
        }
        /// <summary>
        /// 读取当前IO状态
        /// </summary>
        public int SensorStateBit2Value
        {
            get
            {
                return sensorStateBit2Value;
            }
        }
        /// <summary>
        /// 读取当前IO状态
        /// </summary>
        public int SensorStateBit3Value
        {
            get
            {
                return sensorStateBit3Value;
            }
        }
        /// <summary>
        /// 读取当前IO状态
        /// </summary>
        public int SensorStateBit4Value
        {
            get
            {
                // The fifth bit from the right of the last "1A" reply. Any higher bits in that
                // value are not kept in any field.
                return sensorStateBit4Value;
            }
        }

        /// <summary>
        /// 读取清洗间隔时间
        /// </summary>
        public string ReadCleanIntervalTime
        {
            get
            {
                // Its reply carries code "20" and fills CleanIntervalTimeValue.
                return CmddeFiniens.ReadCleanIntervalTime;
            }
        }
        /// <summary>
        /// 修改清洗间隔时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public string ModifyCleanIntervalTime(int time)
        {
            return CmddeFiniens.ModificationCleanIntervalTime(time);
        }
        /// <summary>
        /// 读取清洗间隔时间
        /// </summary>
        public int CleanIntervalTimeValue
        {
            get
            {
                return cleanIntervalTimeValue;
            }
        }

        /// <summary>
        /// 读取清洗次数
        /// </summary>
        public string ReadCleanNumber
        {
            get
            {
                // Its reply carries code "21" and fills CleanNumberValue.
                return CmddeFiniens.ReadCleanNumber;
            }
        }
        /// <summary>
        /// 修改清洗次数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string ModifyCleanNumber(int value)
        {
            return CmddeFiniens.ModificationCleanNumber(value);
        }
        /// <summary>
        /// 读取清洗次数
        /// </summary>
        public int CleanNumberValue
        {
            get
            {
                return cleanNumberValue;
            }
        }

        /// <summary>
        /// 读开机后第一次清洗时间
        /// </summary>
        public string ReadStartFirstCleanTime
        {
            get
            {
                // Its reply carries code "22" and fills StartFirstCleanTimeValue.
                return CmddeFiniens.ReadstartFirstCleanTime;
            }
        }
        /// <summary>
        /// 修改开机后第一次清洗时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public string ModifyStartFirstCleanTime(int time)
        {
            // Builds the write command from time. A write failure comes back as an "EXC" reply
            // with code "22".
            return CmddeFiniens.ModificationStartFirstCleanTime(time);
        }
        /// <summary>
        /// 读开机后第一次清洗时间
        /// </summary>
        public int StartFirstCleanTimeValue
        {
            get
            {
                // The last value from an "SRC" code "22" reply, kept in the range 0 to 65535 by
                // the four-hex-digit parse.
                return startFirstCleanTimeValue;
            }
        }
        
    }


    
}
