/*
 * Starts the calibration tool and blocks until a DispenserDriver has finished initialising. The
 * application config supplies the language and the driver file, with the demo driver file used
 * when the configured path is empty. On success the form for the channel in the first argument
 * (default "1") runs as the main form, in calibration mode unless the second argument is
 * "validate". When it closes, the driver is shut down and Main waits up to ten seconds.
 * CreateSample loads channels, canisters, a Calibrator and the profile's points and hands them to
 * frmSample.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using SollaTra.Drivers;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;

namespace SollaTra.CalibratorWork
{
    /// <summary>
    /// 校准程序：SollaTra.CalibratorWork.exe [通道号] [validate]
    /// 驱动文件取 Config\Application.xml 的 Tint/Device/DriverFile，为空时取演示机 Dispenser\Demo\Demo.CCA
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            ApplicationConfig app = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
            app.GetGeneralConfig();
            app.GetTintConfig();
            ConfigurationMain.LanguageID = app.General_App_Language;
            string driverFile = app.Tint_Device_DriverFile;
            if (driverFile == "")
                driverFile = ConfigurationMain.DispenserPath + "\\Demo\\Demo.CCA";

            DispenserDriver driver = new DispenserDriver();
            driver.LocaleID = ConfigurationMain.LanguageID;
            DoneEventArgs initResult = null;
            // One event serves both init and shutdown: InitDone stores its result and sets it,
            // ShutdownDone only sets it, so it must be reset between the two waits.
            ManualResetEvent done = new ManualResetEvent(false);
            driver.InitDone += delegate(object sender, DoneEventArgs e) { initResult = e; done.Set(); };
            driver.ShutdownDone += delegate(object sender, DoneEventArgs e) { done.Set(); };
            driver.StartInit(driverFile);
            // Waits with no timeout, so Main stays here until the driver raises InitDone or
            // ShutdownDone.
            done.WaitOne();
            // A non-zero ResultCode shows the code and error text and returns without running the
            // form or calling StartShutdown.
            if (initResult.ResultCode != 0)
            {
                MessageBox.Show(initResult.ResultCode + ": " + initResult.ErrorText);
                return;
            }
            // ValidateMode only when the second argument is exactly "validate" (case-sensitive);
            // any other value, or fewer than two arguments, gives CalibratorMode.
            OperatorMode mode = (args.Length > 1 && args[1] == "validate") ? OperatorMode.ValidateMode : OperatorMode.CalibratorMode;
            Application.Run(CreateSample(driver, driverFile, args.Length > 0 ? args[0] : "1", mode));
            // Reset so the wait below blocks until ShutdownDone instead of returning at once on
            // the state left set by InitDone.
            done.Reset();
            driver.StartShutdown();
            // Main returns after at most 10000 ms whether or not ShutdownDone arrived.
            done.WaitOne(10000);
        }

        /// <summary>
        /// 为通道建校准机，并把通道的值交给 frmSample
        /// </summary>
        public static frmSample CreateSample(DispenserDriver driver, string driverFile, string channelId, OperatorMode mode)
        {
            ChannelContorls channels = new ChannelContorls(driverFile);
            channels.InitChannels();
            // channelId must parse as an integer, and the canister is found through this channel's
            // CanisterID.
            ChannelContorl channel = channels.GetChannelContorlByChannelId(int.Parse(channelId));
            CanisterContorls canisters = new CanisterContorls(driverFile);
            canisters.InitCanisters();
            CanisterContorl canister = canisters.GetCanisterContorlByCanisterId(channel.CanisterID);

            Calibrator calibrator = new Calibrator();
            calibrator.Calibratorfile = driverFile;
            calibrator.channelsReturn = channels;
            calibrator.Driver = driver;
            calibrator.Init();

            //每个点的偏差限与次数，按目标量（float）索引
            CalibratorInfo info = new CalibratorInfo(driverFile);
            info.CurrentCalibratorPorFile = channel.CalibrationProfile;
            Hashtable points = new Hashtable();
            Hashtable degrees = new Hashtable();
            int count = 0;
            // Both tables are keyed by Amount, so two points with the same amount keep only the
            // last offset and degree, while count still adds every degree; degrees 3 and 5 give
            // CalibratorCount 8.
            foreach (CalibratorPoint point in info.CurrentCalibratorPoints)
            {
                points[point.Amount] = point.offset;
                degrees[point.Amount] = point.degree;
                count += point.degree;
            }

            frmSample frm = new frmSample();
            frm.Driver = driver;
            frm.CalibratorSample = calibrator;
            frm.Opm = mode;
            frm.ChannelId = channelId;
            frm.ComponentId = canister.ComponentId;
            frm.ComponentDensity = (float)canister.ComponentDensity;
            frm.Profile = channel.CalibrationProfile;
            frm.HTPoint = points;
            frm.DegreeCount = degrees;
            frm.CalibratorCount = count;
            frm.Channels = channels;
            return frm;
        }
    }
}
