/*
 * Shows a dialog that lets the user choose how the driver runs after a dispenser connection
 * problem: either on a serial port picked from the ports listed in the registry, or with the
 * driver disabled. On load it shows either a default message or text already passed in through
 * ErrorText, fills the combo box from GetSerialPortNames and preselects the first port. The radio
 * button and combo box handlers keep runMode and serialPort current. Callers read those values
 * through RunPattern and ComPortName after the OK or Cancel button has set DialogResult and closed
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Drivers
{
    public partial class PortState : SollaTra.Systems.Controls.FrmBaseChild2
    {
        /// <summary>
        /// Mirrors the combo box text. It stays null if no ports were found and the user never
        /// types into the box.
        /// </summary>
        private string serialPort;
        private RunMode runMode;
        /// <summary>
        /// When this is set through ErrorText before the form loads, it replaces the default
        /// message in PortState_Load.
        /// </summary>
        private string errorText;

        public PortState()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            InitFonts();
        }

        private void InitFonts()
        {
            try
            {
                // The font name comes from the general application config. Any failure while
                // reading it is swallowed, so the form keeps its designer fonts.
                ApplicationConfig appSettingManager = new ApplicationConfig(SollaTra.Systems.PublicManager.ConfigurationMain.ApplicationSetPath);
                appSettingManager.GetGeneralConfig();
                Publics.SetFontToControl(this, appSettingManager.General_App_FontName);
            }
            catch { }
        }

        /// <summary>
        /// Returns the data of every value under the SERIALCOMM device map key, each one a port
        /// name. The result is an empty array, never null, when the key cannot be opened or holds
        /// no values.
        /// </summary>
        private string[] GetSerialPortNames()
        {
            string[] portNames = null;
            List<string> Port_Name = new List<string>();
            UInt32 HKEY_LOCAL_MACHINE = 0x80000002;
            int hKey = -1;
            int result;

            //registry key where serial port info is stored
            result = RegOpenKey(HKEY_LOCAL_MACHINE, "Hardware\\DEVICEMAP\\SERIALCOMM", ref hKey);
            try
            {
                if (result == 0)
                {
                    // Both buffers start at 255 characters. RegEnumValue overwrites the size
                    // variables with the actual lengths, which is why they are reset at the end of
                    // each pass.
                    int i = 255;         //length of name and data information
                    int ERROR_NO_MORE_ITEMS = 259;  //code for end of registry

                    int intIndex = 0;                   //used to append to port number

                    //storage variables
                    string pstrValueName = "".PadRight(i, ' ');

                    int pstrValueNameBufferSize = i;

                    int pstrDataBufferSize = i;
                    string pstrDataBuffer = "".PadRight(i, ' ');

                    //loop to find serial port definitions.  empty entries will be
                    //skipped in this sculpture; program will stop when end of
                    //registry is reached.
                    while (RegEnumValue(hKey, intIndex,
                        ref pstrValueName, ref pstrValueNameBufferSize,
                        0, 0, ref pstrDataBuffer, ref pstrDataBufferSize) != ERROR_NO_MORE_ITEMS)
                    {
                        //if the port valuename was returned retrieve it
                        if (pstrDataBufferSize > 0)
                        {
                            // The returned data count can include the terminating null character,
                            // so it is dropped before Substring. For example, "COM1" reported with
                            // a count of 5 is trimmed to 4 characters.
                            if (pstrDataBuffer[pstrDataBufferSize - 1] == 0x00)
                            {
                                pstrDataBufferSize--;
                            }
                            //add to the string array to be returned
                            Port_Name.Add(pstrDataBuffer.Substring(0, pstrDataBufferSize));

                        }
                        //increment array counter and reinitialize values
                        intIndex++;
                        pstrValueName = "".PadRight(i, ' ');
                        pstrValueNameBufferSize = i;
                        pstrDataBufferSize = i;
                    }
                }
            }
            catch (Exception)
            {
                ;
            }
            finally
            {
                // Closes the key only if it was opened, and does so even when enumeration throws.
                if (result == 0)
                {
                    RegCloseKey(hKey);
                }
            }

            if (Port_Name.Count == 0)
            {
                portNames = new string[0];
            }
            else
            {
                portNames = Port_Name.ToArray();
            }

            return portNames;
        }

        private void PortState_Load(object sender, EventArgs e)
        {
            string serialPortMessage = "There is a problem initiating contact with the dispenser. Please make sure the dispenser is turned on and connected properly.";
            runMode = RunMode.Port;

            runMode = RunMode.Port;

            if (string.IsNullOrEmpty(errorText))
            {
                label1.Text = serialPortMessage;
            }
            else
            {
                label1.Text = errorText;
            }
            // Clears the list before refilling it, so loading the form again does not duplicate
            // entries.
            cbPortName.Items.Clear();

            string[] portNames = GetSerialPortNames();
            cbPortName.Items.AddRange(portNames);
            if (cbPortName.Items.Count > 0)
            {
                cbPortName.SelectedIndex = 0;
                // Sets serialPort explicitly from the first entry, so ComPortName has a value even
                // if the user never touches the box.
                serialPort = cbPortName.Text;
            }
        }

        /// <summary>
        /// Can return text typed by the user that is not in the list, because TextChanged copies
        /// any edit.
        /// </summary>
        public string ComPortName
        {
            get { return serialPort; }
        }

        public RunMode RunPattern
        {
            get { return runMode; }
        }

        /// <summary>
        /// Runs on every edit and on every selection change, keeping serialPort in step with the
        /// box.
        /// </summary>
        private void comboBox1_TextChanged(object sender, EventArgs e)
        {
            serialPort = cbPortName.Text;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button that is being unchecked as well, so each handler
            // acts only when its own button becomes checked.
            if (rbPortName.Checked)
            {
                runMode = RunMode.Port;
            }

        }

        private void ForbidDriver_CheckedChanged(object sender, EventArgs e)
        {
            if (ForbidDriver.Checked)
            {
                runMode = RunMode.Forfend;
            }
        }

        private void rbDemo_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDemo.Checked)
            {
                runMode = RunMode.Forfend;
            }
        }

        public string ErrorText
        {
            set
            {
                errorText = value;
                // Also updates the label at once, so setting the text works both before and after
                // the form loads.
                label1.Text = value;
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // The caller of ShowDialog reads this DialogResult, together with RunPattern and
            // ComPortName.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region Dispose

        /// <summary>
        /// Releases the designer's components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Registry Acess Definitions

        #region Windows API Imports
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, EntryPoint = "RegCloseKey")]
        private static extern int RegCloseKey(int hKey);
        /// <summary>
        /// Uses the ANSI entry point, matching the VBByRefStr string buffers below that
        /// RegEnumValue fills in place.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegOpenKeyA", ExactSpelling = true,
        CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegOpenKey(uint hKey, string lpSubKey, ref int phkResult);
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, EntryPoint = "RegEnumValueA")]
        private static extern int RegEnumValue(int hKey, int dwIndex, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, ref int lpcbValueName,
                            int lpReserved, int lpType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpData, ref int lpcbData);
        #endregion

        #endregion
    }
}
