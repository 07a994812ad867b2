/*
 * Drives a scale over a serial port using short text commands, each written with WriteLine and,
 * for zero, weight and tare, answered by one line read back. The constructor creates the port and
 * a ScaleInfoConfig and fills the command strings. OpenScale then copies the port settings from
 * that config object, so it must run before any command method; on a closed port those methods
 * fail. Replies are matched by their leading characters, and numbers are cut from fixed positions
 * and parsed with a period as decimal separator. Failures are written to the scale driver error
 * log and reported as false or 0.0 rather than thrown.
 */
using System;
using System.Threading;
using System.Globalization;
using System.Resources;
using SollaTra.Systems.Configuration;
using System.IO.Ports;
using SollaTra.Language;

namespace SollaTra.Scale.Drivers
{
    public class Mettler_ToledoScaleDriver : IScale
    {

        private const string ScaleconfgFile = @"..\Dispenser\Scale";

        private const string className = "SollaTra.ScaleDrivers.ScaleDriverBase";

        /// <summary>
        /// The single port shared by every method: OpenScale configures and opens it, CloseScale
        /// closes it, and the command methods write to it and, for zero, weight and tare, read from
        /// it.
        /// </summary>
        private SerialPort comPort;

        private string serialCode;

        /// <summary>
        /// Holds the port name, baud rate, data bits, parity and stop bits that OpenScale applies.
        /// It is created in the constructor, where only LocaleID is set on it.
        /// </summary>
        private ScaleInfoConfig xmlScaleConfig;

        private int dataBits;

        private int baudRate;

        private Parity parity;

        private StopBits stopBits;

        /// <summary>
        /// The command strings below are filled by SetCmd. WriteLine adds the port's NewLine after
        /// each one.
        /// </summary>
        private string getWeighCmd;

        private string throwTareCmd;

        /// <summary>
        /// The line terminator "\r\n". OpenScale uses it as the port's NewLine, so it ends every
        /// written command and marks where ReadLine stops.
        /// </summary>
        private string cmdCaudaCmd;

        /// <summary>
        /// Set to an empty string by SetCmd. The commands of this driver are built without it.
        /// </summary>
        private string cmdHeadCmd;

        private string clearZeroCmd;

        private DriverLanguage lang;



        #region Work Methods

        /// <summary>
        /// SetCmd has to run here, before OpenScale, because OpenScale reads cmdCaudaCmd, which
        /// stays null until SetCmd assigns it.
        /// </summary>
        public Mettler_ToledoScaleDriver()
        {
            comPort = new SerialPort();
            xmlScaleConfig = new ScaleInfoConfig();
            // A fixed locale ID is assigned to the config object on every construction, before any
            // port setting is read from it.
            xmlScaleConfig.LocaleID = 1033;
            SetCmd();
        }




        /// <summary>
        /// Returns true once the port opens with the current config values. Any exception during
        /// setup or Open is logged and gives false, and the port is then left closed.
        /// </summary>
        public bool OpenScale()
        {
            try
            {

                // An open port is closed first because SerialPort rejects a change of PortName
                // while it is open. Reopening with fresh settings depends on this step.
                if (comPort.IsOpen)
                {
                    comPort.Close();

                }

                comPort.PortName = xmlScaleConfig.PortName;
                comPort.BaudRate = xmlScaleConfig.BaudRate;
                comPort.DataBits = xmlScaleConfig.DataBits;
                comPort.Parity = xmlScaleConfig.Parity;
                comPort.StopBits = xmlScaleConfig.StopBits;

                // DTR is raised, and both timeouts are 8000 ms, so a read or write that gets no
                // answer blocks for up to 8 s before throwing TimeoutException.
                comPort.DtrEnable = true;
                comPort.ReadTimeout = 8000;
                comPort.WriteTimeout = 8000;
                // WriteLine appends this "\r\n", and ReadLine returns the text up to, but not
                // including, it.
                comPort.NewLine = cmdCaudaCmd;


                comPort.Open();
                return true;


            }

            catch(System.InvalidOperationException ex)
            {
                // Each handler logs a timestamp, this class name, the throwing method and the
                // message to the scale driver error log.
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch(System.ArgumentOutOfRangeException ex)
            {
                // ArgumentOutOfRangeException derives from ArgumentException, so its catch has to
                // come before the broader one. Both write the same log entry and return false.
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch(System.ArgumentException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch(System.IO.IOException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
             catch (System.Exception ex)//control for eventually other exception.
            {
                 Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }

        }


        /// <summary>
        /// Closing is skipped when the port is already closed, so this returns true whether or not
        /// it was open. Only an exception from Close gives false.
        /// </summary>
        public bool CloseScale()
        {

            try
            {
                if (comPort.IsOpen)
                {
                    comPort.Close();

                }

                return true;


            }

            catch (System.InvalidOperationException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.ArgumentException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.IO.IOException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.Exception ex)//control for eventually other exception.
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }


        }

        /// <summary>
        /// Fills the command strings: S is what GetWeight sends, T what ThrowTare sends and Z what
        /// ClearZero sends. Each goes out as one letter followed by "\r\n".
        /// </summary>
        private void SetCmd() {
            try
            {
                cmdHeadCmd = "";
                cmdCaudaCmd = "\r\n";
                getWeighCmd = ("S");
                throwTareCmd = ("T");
                clearZeroCmd = ("Z");
            }
            catch (Exception ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
            }
        }

        /// <summary>
        /// Sends the zero command and reads one reply line. Only the exact text "Z A" gives true;
        /// any other reply gives false. Invalid-operation errors (such as a closed port), timeout
        /// errors and IO errors are logged and give false. Other exception types are not caught
        /// here.
        /// </summary>
        public bool ClearZero()
        {

            try
            {
                comPort.WriteLine(clearZeroCmd);
                // A 20 ms pause before reading. ReadLine itself still waits up to ReadTimeout for
                // the terminator.
                Thread.Sleep(20);    
                string test = comPort.ReadLine();

                if (test == "Z A")
                    return true;
                return false;


            }

            catch (System.InvalidOperationException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.TimeoutException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.IO.IOException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Returns the weight as a double. An empty line, any reply not starting with "S S" and any
        /// exception all give 0.0, so a caller cannot tell a real zero from a failed read.
        /// </summary>
        public double GetWeight()
        {
            try
            {
                comPort.WriteLine(getWeighCmd);
                Thread.Sleep(20);
                string weight = comPort.ReadLine();//attende fino aver ricevuto <crlf> o dimensione del buffer
                //Controlla valori
                if (weight == "")
                    return 0.0;

                // A reply shorter than three characters throws ArgumentOutOfRangeException here,
                // which is caught, logged and turned into 0.0. The empty reply is tested just
                // above, so it returns 0.0 without a log entry.
                if (weight.Substring(0, 3) == "S S")
                {
                    // The number is taken as the ten characters from index 5. For "S S      123.45
                    // g" (six spaces after the second S), indices 5 to 14 give "    123.45". The
                    // default number style allows the leading spaces, so the result is 123.45. A
                    // line shorter than 15 characters throws and returns 0.0.
                    string resultString = weight.Substring(5, 10);
                    // Passing a fresh NumberFormatInfo with a period separator makes the parse
                    // independent of the thread's current culture.
                    NumberFormatInfo format = new NumberFormatInfo();
                    format.NumberDecimalSeparator = ".";
                    double result = double.Parse(resultString, format);
                    return result;
                }
                // The "S I", "S +" and "S -" replies, and every other reply, all end in 0.0.
                if (weight.Trim() == "S I")
                {
                    return 0.0;
                }
                if (weight.Trim() == "S +")
                {
                    return 0.0;
                }
                if (weight.Trim() == "S -")
                {
                    return 0.0;
                }
                return 0.0;
                
            }

            catch (System.InvalidOperationException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0.0;
            }
            catch (System.TimeoutException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0.0;
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0.0;
            }
            catch (System.ArgumentException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0.0;
            }
            catch (System.IO.IOException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0.0;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0.0;
            }
            catch (System.Exception ex)//control for eventually other exception.
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0.0;
            }

        }

        /// <summary>
        /// Sends the tare command and returns the number in a reply that starts with "T S";
        /// otherwise it returns 0.0. One handler catches every exception type, logs it and returns
        /// 0.0.
        /// </summary>
        public double ThrowTare()
        {

            try
            {
                string test = "";
                comPort.WriteLine(throwTareCmd);
                Thread.Sleep(20);
                test = comPort.ReadLine();
                if (test == "")
                    return 0.0;

                if (test.Substring(0, 3) == "T S")
                {
                    NumberFormatInfo format = new NumberFormatInfo();
                    format.NumberDecimalSeparator = ".";
                    // The eleven characters from index 3 are parsed. For "T S      12.50 g",
                    // indices 3 to 13 give "      12.50", which parses to 12.5. A reply shorter
                    // than 14 characters throws and returns 0.0.
                    return Double.Parse(test.Substring(3, 11), format);
                }
                return 0.0;
            }
            catch (Exception ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Mettler_ToledoScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0.0;
            }
        }

        #endregion

    }
}
