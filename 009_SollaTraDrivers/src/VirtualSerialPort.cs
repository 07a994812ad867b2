using System;
using System.Collections.Generic;
using System.Threading;

namespace SollaTra.Drivers
{
    /// <summary>
    /// 虚拟串口设备(仅用来模拟通信)
    /// </summary>
    class VirtualSerialPort
    {
        public delegate void DataReceiveHandle(string reciveData);
        private static object syncRoot = new object();

        public event DataReceiveHandle DataReceived;

		public List<string> listCommand = new List<string>();

        private Thread td;

        private bool isOpen = true;
        public bool IsOpen
        {
            get { return isOpen; }
        }

        private int readTimeout;
        public int ReadTimeout
        {
            set { readTimeout = value; }
        }

        private int bytesToRead;
        public int BytesToRead
        {
            get { return bytesToRead; }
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

        private string returnReadLineStr = string.Empty;
        public string ReadLine()
        {
            return returnReadLineStr;
        } 
        
        private DelayParameters delayParameters = new DelayParameters();
        public DelayParameters DelayParameter
        {
            get { return delayParameters; }
            set { delayParameters = value; }
        }        
        
        public void Write(string serialData)
        {
            try
            {

                if (serialData == "\x02CC7A\x03")
                {
                    try
                    {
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
                    string sss = serialData.Substring(3, 4);
                    returnReadLineStr = "\x02SHC" + sss;
                    return;
                }
                
                if (serialData.Substring(1, 2) == "HY")
                {
                    //HY（搅拌/以重量搅拌）
                    return;
                }
                if (serialData == "")
                {
                    returnReadLineStr = "";
                }
                else if (serialData == "\x02\x09\x03")//3 自检
                {
                    returnReadLineStr = "";
                    td = new Thread(BeginParse);
                    td.Start();
                }
                else 
                {
                    ListCommand.Add(serialData);
                }

            }
            catch (Exception)
            { }
        }

        private void BeginParse()
        {
            try
            {
                bool FeedBackDone = false;
                for (int i = 0; i < ListCommand.Count; i++)
                {
                    string serialData = ListCommand[i].Substring(1, 2);
                    string data = string.Empty;
                    switch (serialData)
                    {
                        case "VI":// Valve Init
                            System.Threading.Thread.Sleep(delayParameters.ValveInitDelay * 1000);
                            returnReadLineStr = "\x02SVI";
                            DataReceived.Invoke("");
                            break;
                        case "BI":// Stepping Motor Init
                            System.Threading.Thread.Sleep(delayParameters.SteppingMotorInitDelay * 1000);
                            returnReadLineStr = "\x02SBI";
                            DataReceived.Invoke("");
                            break;
                        case "GI":// Tabel Init
                            System.Threading.Thread.Sleep(delayParameters.GIInitDelay * 1000);
                            returnReadLineStr = "\x02SGI";
                            DataReceived.Invoke("");
                            break;
                        case "SS":
                            System.Threading.Thread.Sleep(1000);
                            data = ListCommand[i].Substring(1, 4);
                            if (data == "SS03")
                            {
                                data = "6";
                            }
                            else if (data == "SS05")
                            {
                                data = "8";
                            }
                            else
                            {
                                return;
                            }
                            returnReadLineStr = "\x02SSS0" + data;
                            DataReceived.Invoke("");
                            break;
                        case "GT":
                            System.Threading.Thread.Sleep(DelayParameter.GoToTablePositionDelay * 1000);
                            returnReadLineStr = "\x02SGT";
                            DataReceived.Invoke("");
                            break;
                        case "MS":// Step Moter Init
                            System.Threading.Thread.Sleep(DelayParameter.StepperHomeDelay * 1000);
                            returnReadLineStr = "\x02SMS";
                            DataReceived.Invoke("");
                            break;
                        case "YS":
                            System.Threading.Thread.Sleep(1000);
                            break;
                        case "VO":// Open Valve
                            System.Threading.Thread.Sleep(delayParameters.OpenValveDelay);
                            returnReadLineStr = "\x02SVO";
                            DataReceived.Invoke("");
                            break;
                        case "VC":// Close Valve
                            System.Threading.Thread.Sleep(delayParameters.CloseValveDelay);
                            returnReadLineStr = "\x02SVC";
                            DataReceived.Invoke("");
                            break;
                        case "DW":// Dispense(\DW10000015000010000)
                            FeedBackDone = true;
                            break;
                        default:
                            break;
                    }
                }

                if (listCommand.Count == 1)
                {
                    FeedBackDone = true;
                }

                if (ListCommand.Count > 0)
                {
                    System.Threading.Thread.Sleep(1000);
                    returnReadLineStr = "\x02\x04";
                    DataReceived.Invoke("aa");

                    if (!FeedBackDone)
                    {
                        System.Threading.Thread.Sleep(3000);
                        returnReadLineStr = "\x02SSS07";
                        DataReceived.Invoke("");
                    }
                }
            }
            catch (System.Exception)
            {}
        }

        /// <summary>
        /// 解析命令
        /// </summary>
        /// <param name="commands"></param>
        private void ParseCommand(List<string> commands)
        {

        }
        public void DiscardInBuffer()
        {
        }
    }
}
