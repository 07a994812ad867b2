/*
 * Drives a scale over a serial port by writing commands made of a one-byte prefix plus a letter,
 * each ended by "\r\n". The constructor builds the port, a ScaleInfoConfig and the command
 * strings. OpenScale applies the config's port settings and must run before the command methods,
 * which fail on a closed port. Only GetWeight reads a reply: it trims the line, drops the last
 * space-separated token and parses the rest with a period as decimal separator. ClearZero and
 * ThrowTare only write their command. Errors are logged to the scale driver error log and reported
 * as false or 0.
 */
using System;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Resources;
using SollaTra.Systems.Configuration;
using System.IO.Ports;
using SollaTra.Language;

namespace SollaTra.Scale.Drivers
{
    public class Sartorius_ScaleDriver:IScale
    {
        
        private const string ScaleconfgFile=@"..\Dispenser\Scale";

        private const string className = "SollaTra.ScaleDrivers.Sartorius_ScaleDriver";

        /// <summary>
        /// The single port shared by all methods: it is opened and configured by OpenScale, closed
        /// by CloseScale, and written to by the command methods.
        /// </summary>
        private SerialPort comPort;

        private string serialCode;

        /// <summary>
        /// Holds the port name, baud rate, data bits, parity and stop bits that OpenScale copies
        /// onto the port. The constructor only sets its LocaleID.
        /// </summary>
        private ScaleInfoConfig xmlScaleConfig;

        private int dataBits;

        private int baudRate;

        private Parity parity;
        
        private StopBits stopBits;
       
        /// <summary>
        /// The command strings are built by SetCmd. WriteLine appends the NewLine terminator to
        /// each.
        /// </summary>
        private string getWeighCmd;

        private string clearZeroCmd;

        private string throwTareCmd;

        /// <summary>
        /// The "\r\n" terminator. OpenScale makes it the port's NewLine, so it ends every command
        /// and bounds each ReadLine.
        /// </summary>
        private string cmdCaudaCmd;

        /// <summary>
        /// A one-character prefix that SetCmd builds from a single ASCII byte and places before
        /// every command letter.
        /// </summary>
        private string cmdHeadCmd;

        #region Work Methods

        /// <summary>
        /// SetCmd runs in the constructor so that cmdCaudaCmd is set before OpenScale copies it
        /// into NewLine.
        /// </summary>
        public Sartorius_ScaleDriver()
        {
            comPort = new SerialPort();
            xmlScaleConfig = new ScaleInfoConfig();
            // A fixed locale ID is set on the config object at construction, before OpenScale
            // reads the port settings.
            xmlScaleConfig.LocaleID = 1033;
            SetCmd();   
        }

        
        /// <summary>
        /// Returns true once the port opens with the config's settings. Any exception is logged and
        /// returns false, with the port left closed.
        /// </summary>
        public bool OpenScale()
        {
            try
            {

                // The port is closed before the settings are reassigned, since SerialPort does not
                // allow PortName to change while it is open.
                if (comPort.IsOpen)
                {
                    comPort.Close();

                }
                
                comPort.PortName = xmlScaleConfig.PortName;
                comPort.BaudRate = xmlScaleConfig.BaudRate;
                comPort.DataBits = xmlScaleConfig.DataBits;
                comPort.Parity = xmlScaleConfig.Parity;
                comPort.StopBits = xmlScaleConfig.StopBits;

                // With 8000 ms timeouts, a stalled read or write throws TimeoutException after 8 s
                // instead of blocking indefinitely.
                comPort.ReadTimeout = 8000;
                comPort.WriteTimeout = 8000;
                comPort.DtrEnable = true;
                // With NewLine set to "\r\n", WriteLine terminates each command with it and
                // ReadLine strips it from each reply.
                comPort.NewLine = cmdCaudaCmd;
                comPort.Open();
                return true;


            }

            catch(System.InvalidOperationException ex)
            {
                // Every handler records a timestamp, this class name, the failing method and the
                // message in the scale driver error log.
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                // This catch must precede the ArgumentException catch, because
                // ArgumentOutOfRangeException is a subclass of it.
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch(System.ArgumentException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch(System.IO.IOException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
             catch (System.Exception ex)//control for eventually other exception.
            {
                 Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Returns true when the port ends up closed, including when it was never open. Only an
        /// exception thrown by Close leads to false.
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
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.ArgumentException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.IO.IOException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.Exception ex)//control for eventually other exception.
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }


        }

        /// <summary>
        /// Each command is cmdHeadCmd followed by one letter: P for GetWeight, T for ThrowTare and
        /// V for ClearZero. The prefix is assigned first because the other three strings are built
        /// from it.
        /// </summary>
        private void SetCmd() { 
            try
            {
                // Encoding.ASCII turns the one byte into a one-character string.
                cmdHeadCmd = Encoding.ASCII.GetString(new byte[] { 27 });
                cmdCaudaCmd = "\r\n";
                getWeighCmd = (cmdHeadCmd + "P");
                throwTareCmd = (cmdHeadCmd + "T");
                clearZeroCmd = (cmdHeadCmd + "V");
            }
            catch (Exception ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
            }
        }

        /// <summary>
        /// Only writes the command; no reply is read. So true means WriteLine completed, not that
        /// the scale confirmed the zero. A closed port raises InvalidOperationException, which is
        /// logged and gives false.
        /// </summary>
        public bool ClearZero()
        {

            try
            {
                comPort.WriteLine(clearZeroCmd);
                return true;
                

            }

            catch (System.InvalidOperationException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.TimeoutException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
            catch (System.Exception ex)//control for eventually other exception.
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Returns the parsed weight. An empty reply or any exception gives 0, so callers cannot
        /// tell a zero reading from a failure.
        /// </summary>
        public double GetWeight()
        {
            try
            {
                
                comPort.WriteLine(getWeighCmd);
                // A 20 ms pause before reading. ReadLine still waits up to the 8000 ms ReadTimeout
                // for "\r\n".
                Thread.Sleep(20);
                string weight = comPort.ReadLine();//attende fino aver ricevuto <crlf> o dimensione del buffer
                // Trimming first lets the empty check catch all-blank lines. It also makes
                // LastIndexOf below find the space before the unit rather than a trailing one.
                weight=weight.Trim();
                if (weight == "")
                    return 0.0;
                // The length passed is the index of the last space, so the slice runs from index 0
                // up to but not including that space. With "+ 12.50 g" the last space is at 7,
                // Substring(0, 7) gives "+ 12.50", spaces are removed, and the result is 12.5. The
                // sign at index 0 is kept. A reply with no space gives -1 and throws,
                // which returns 0.
                string resultString = weight.Substring(0, weight.LastIndexOf(" ")).Replace(" ", "");
                resultString = resultString.Trim();
                NumberFormatInfo format = new NumberFormatInfo();
                format.NumberDecimalSeparator = ".";
                // If the remaining text is not a number, Parse throws FormatException. Only the
                // final general catch handles that, logging it and returning 0.
                double result = Double.Parse(resultString, format);
                return result;
            }

            catch (System.InvalidOperationException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0;
            }
            catch (System.TimeoutException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0;
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0;
            }
            catch (System.ArgumentException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0;
            }
            catch (System.IO.IOException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0;
            }
            catch (System.Exception ex)//control for eventually other exception.
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0;
            }

        }
        /// <summary>
        /// Writes the tare command and returns 0.0 whether or not the write succeeds. No reply is
        /// read, so the result carries no tare value, and a failed write is only logged.
        /// </summary>
        public double ThrowTare()
        {
            try
            {
                
                string test = "";
                comPort.WriteLine(throwTareCmd);
                return 0.0;
            }
            catch (Exception ex)
            {
                Systems.Log.ApplicationLog.WriteLog(Systems.Log.ApplicationLog.ScaleDriverErrorLog, System.DateTime.Now.ToString(), "SollaTra.Scale.Drivers.Sartorius_ScaleDriver", ex.TargetSite.ToString(), ex.Message);
                return 0.0;
            }
        }
        #endregion
    }
}
