/*
 * Registers COM components when setup commits: the constructor finds the folder holding this
 * assembly, and Commit launches RegAsm on a DLL there and another executable there with
 * /RegServer.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;

using System.Reflection;
using System;


namespace SollaTra.InterfaceController
{
    [RunInstaller(true)]
    public partial class InterfaceInstaller : Installer
    {
        private string _appPath;

        public InterfaceInstaller()
        {
            InitializeComponent();

            _appPath = Assembly.GetExecutingAssembly().Location.ToString();
            // Keeps the text before the last backslash, so C:\App\x.dll becomes C:\App, and later
            // paths append a backslash and a file name.
            _appPath = _appPath.Substring(0, _appPath.LastIndexOf(@"\"));
        }

        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
            try
            {
                string x86RegAsmPath = _appPath + @"\RegAsm.exe";
                // The quotes keep a folder path with spaces as one RegAsm argument.
                string AsmPath = "\"" + _appPath + @"\SollaTra.DispenseInter.dll" + "\"";
                ProcessStartInfo info = new ProcessStartInfo(x86RegAsmPath, AsmPath);
                // Process.Start returns without waiting, so both registrations may run at the same
                // time.
                Process.Start(info);
                ProcessStartInfo infop = new ProcessStartInfo(_appPath + "\\ProCE" + "Com", "/RegServer");
                Process.Start(infop);
            }
            catch (Exception)
            {
            }

        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
        }

    }



}
