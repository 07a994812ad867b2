/*
 * Exposes a COM-callable front end for a dispensing system. A client fills write-only properties
 * with formula data and calls InitDispenser, which builds the SysJobDispatch and ManageFrm
 * objects. It then queues tint or purge jobs and opens maintenance or status windows through
 * ManageFrm. Initialize and shutdown completions arrive from SysJobDispatch as .NET events, are
 * copied into resultCode and errorText, and are re-raised as parameterless COM events, after which
 * the client reads ResultCode and ErrorText. Job fields persist between calls, so each AddTintJob
 * uses whatever values were last set.
 */
using System;
using System.Runtime.InteropServices;
using SollaTra.SysJob;
using SollaTra.SysFrm;

namespace SollaTra.DispenseInter
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach the class only through IDispenseInter;
    /// ComSourceInterfaces publishes the events below as connection-point events, whose names must
    /// match the methods of IDispenseInterEvent.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IDispenseInterEvent))]
    public class DispenseInter : IDispenseInter
    {
        #region variables
        /// <summary>
        /// Formula identifier that AddTintJob sends as text; it stays 0 if FormulaID is never set.
        /// </summary>
        private int formulaID;

        /// <summary>
        /// These job strings start empty and the setters turn null into an empty string, so
        /// AddTintJob can pass and split them without null checks.
        /// </summary>
        private string collectionCode = "";

        private string collectionName = "";

        private string prodCode = "";

        private string prodName = "";

        private string colorCode = "";

        private string colorName = "";

        private string baseCode = "";

        private string baseName = "";

        private string canSize = "";

        private string barCode = "";

        private string componentStrings = "";

        private string amountStrings = "";

        /// <summary>
        /// Passed to SysJobDispatch in InitDispenser and to ManageFrm on later changes; defaults to
        /// 0.
        /// </summary>
        private int localeID;

        /// <summary>
        /// Copied from the last initialize or shutdown completion that had a COM subscriber;
        /// errorText stays null until then.
        /// </summary>
        private int resultCode;

        private string errorText;

        /// <summary>
        /// Both are created in InitDispenser and cleared by Dispose; every method that uses them
        /// needs InitDispenser to have run first.
        /// </summary>
        private SysJobDispatch sysJobDispatch;

        private ManageFrm manageFrm;
        #endregion



        public DispenseInter()
        {
        }



        #region property definition
        public int FormulaID
        {
            set
            {
                this.formulaID = value;
            }
        }

        public string CollectionCode
        {
            set
            {
                if (value == null)
                {
                    this.collectionCode = "";
                }
                else
                {
                    this.collectionCode = value;
                }
            }
        }

        public string CollectionName
        {
            set
            {
                if (value == null)
                {
                    this.collectionName = "";
                }
                else
                {
                    this.collectionName = value;
                }
            }
        }

        public string ProdCode
        {
            set
            {
                if (value == null)
                {
                    this.prodCode = "";
                }
                else
                {
                    this.prodCode = value;
                }
            }
        }

        public string ProdName
        {
            set
            {
                if (value == null)
                {
                    this.prodName = "";
                }
                else
                {
                    this.prodName = value;
                }
            }
        }

        public string ColorCode
        {
            set
            {
                if (value == null)
                {
                    this.colorCode = "";
                }
                else
                {
                    this.colorCode = value;
                }
            }
        }

        public string ColorName
        {
            set
            {
                if (value == null)
                {
                    this.colorName = "";
                }
                else
                {
                    this.colorName = value;
                }
            }
        }

        public string BaseCode
        {
            set
            {
                if (value == null)
                {
                    this.baseCode = "";
                }
                else
                {
                    this.baseCode = value;
                }
            }
        }

        public string BaseName
        {
            set
            {
                if (value == null)
                {
                    this.baseName = "";
                }
                else
                {
                    this.baseName = value;
                }
            }
        }

        public string CanSize
        {
            set
            {
                if (value == null)
                {
                    this.canSize = "";
                }
                else
                {
                    this.canSize = value;
                }
            }
        }

        public string BarCode
        {
            set
            {
                if (value == null)
                {
                    this.barCode = "";
                }
                else
                {
                    this.barCode = value;
                }
            }
        }

        public string ComponentStrings
        {
            set
            {
                if (value == null)
                {
                    this.componentStrings = "";
                }
                else
                {
                    this.componentStrings = value;
                }
            }
        }

        public string AmountStrings
        {
            set
            {
                if (value == null)
                {
                    this.amountStrings = "";
                }
                else
                {
                    this.amountStrings = value;
                }
            }
        }

        public int LocaleID
        {
            set
            {
                // Only a real change is applied. Before InitDispenser manageFrm is null, so the
                // new value takes effect only when InitDispenser passes it to SysJobDispatch.
                if (value != this.localeID)
                {
                    this.localeID = value;
                    this.JobLanguageChange(this.localeID);
                }
            }
        }



        #region InitializeEvent
        public event ComOnInitializeDoneHandler ComOnInitializeDoneEvent;

        private void InitializeDone(object sender, BaseEventArgs e)
        {
            // Results are stored only when a COM client has subscribed; without one, ResultCode
            // and ErrorText keep their earlier values.
            if (this.ComOnInitializeDoneEvent != null)
            {
                this.resultCode = e.ResultCode;
                this.errorText = e.ErrorText;
                // Raised with no arguments; the client reads ResultCode and ErrorText from inside
                // or after this callback, which is why they are set first.
                this.ComOnInitializeDoneEvent();
            }
        }
        #endregion

        #region ShutdownEvent
        public event ComOnShutDownDoneHandler ComOnShutDownDoneEvent;

        private void OnShutDownDone(object sender, BaseEventArgs e)
        {
            if (this.ComOnShutDownDoneEvent != null)
            {
                // Same pattern as InitializeDone: the result is copied before the event so the
                // handler can read it.
                this.resultCode = e.ResultCode;
                this.errorText = e.ErrorText;
                this.ComOnShutDownDoneEvent();
            }
        }
        #endregion

        #region InitializeDeviceEvent
        private void InitializeDeviceDone(object sender, BaseEventArgs e)
        {
            // Forwards device initialization completion with this object as sender.
            this.InitializeDone(this, e);
        }

        private void DispenseEventSubscibe()
        {
            // Attached before InitializeIDSM runs, so a completion raised during or after that
            // call reaches these handlers.
            this.sysJobDispatch.OnInitializeDoneEvent += new OnInitializeDoneHandler(this.InitializeDeviceDone);
            this.sysJobDispatch.OnShutDownDoneEvent += new OnShutDownDoneHandler(this.OnShutDownDone);
        }
        #endregion

        private void JobLanguageChange(int languageID)
        {
            if (this.manageFrm != null)
            {
                this.manageFrm.JobLanguage(languageID);
            }
        }
        #endregion



        #region interface method

        public void Dispose()
        {
            // Only drops the references; a later call that uses them fails until InitDispenser
            // creates new ones.
            this.sysJobDispatch = null;
            this.manageFrm = null;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Order matters: the dispatcher is built with the current localeID, handlers are attached,
        /// the driver configuration file is loaded, and only then is ManageFrm created on top of
        /// the dispatcher.
        /// </summary>
        public void InitDispenser(string DriverConfigFile)
        {
            this.sysJobDispatch = new SysJobDispatch(this.localeID);
            this.DispenseEventSubscibe();
            this.sysJobDispatch.InitializeIDSM(DriverConfigFile);
            this.manageFrm = new ManageFrm(this.sysJobDispatch, 1);
        }

        public void AddPurgeAllJob()
        {
            // An UnInitilizedException from ManageFrm is ignored, so the call quietly does
            // nothing; other exceptions reach the caller.
            try
            {
                this.manageFrm.AddPurgeAllJob();
            }
            catch (UnInitilizedException)
            {
            }
        }

        public void AddPurgeSmartJob()
        {
            // As in AddPurgeAllJob, UnInitilizedException is swallowed silently.
            try
            {
                this.manageFrm.AddPurgeSmartJob();
            }
            catch (UnInitilizedException)
            {
            }
        }

        public void ShutDownDispenser()
        {
            // The outcome is reported through OnShutDownDone and ComOnShutDownDoneEvent, not by a
            // return value.
            this.sysJobDispatch.ShutdownIDSM();
        }

        public void MaintenanceShow()
        {
            // There is no catch here, so an exception from ManageFrm, or a null manageFrm before
            // InitDispenser, reaches the caller.
            this.manageFrm.MaintenanceShow();
        }

        public void JobStatusShow()
        {
            this.manageFrm.JobStatusShow(true);
        }

        public void AddTintJob()
        {
            try
            {
                // Builds a dispense job from the current field values. Fields that are shown to
                // the operator are added a second time as display attributes.
                ISysJobInfo sysJobInfo = new SysJobInfo();
                sysJobInfo.JobType = EnumJobType.jtDispense;
                sysJobInfo.AddAttribute("FormlaID", this.formulaID.ToString().Trim());
                sysJobInfo.AddAttribute("CollectionCode", this.collectionCode);
                sysJobInfo.AddAttribute("CollectionName", this.collectionName);
                sysJobInfo.AddDisplayAttribute("CollectionName", this.collectionName);
                sysJobInfo.AddAttribute("ProdCode", this.prodCode);
                sysJobInfo.AddAttribute("ProdName", this.prodName);
                sysJobInfo.AddDisplayAttribute("ProdName", this.prodName);
                sysJobInfo.AddAttribute("ColorCode", this.colorCode);
                sysJobInfo.AddAttribute("ColorName", this.colorName);
                sysJobInfo.AddDisplayAttribute("ColorName", this.colorName);
                sysJobInfo.AddAttribute("BaseCode", this.baseCode);
                sysJobInfo.AddAttribute("BaseName", this.baseName);
                sysJobInfo.AddDisplayAttribute("BaseName", this.baseName);
                sysJobInfo.AddAttribute("CanSize", this.canSize);
                sysJobInfo.AddDisplayAttribute("CanSize", this.canSize);
                sysJobInfo.BarCode = this.barCode;
                // Components and amounts are paired by position after splitting on ';', so
                // AmountStrings needs at least as many entries as ComponentStrings. Example: "W1;
                // B2" with "1.5;0.25" gives W1 at 1.5 and B2 at 0.25.
                string[] array = this.componentStrings.Split(new char[]
				{
					';'
				});
                string[] array2 = this.amountStrings.Split(new char[]
				{
					';'
				});
                for (int i = 0; i < array.Length; i++)
                {
                    SysIngredient sysIngredient = new SysIngredient();
                    sysIngredient.ComponentID = array[i].ToString().Trim();
                    // float.Parse uses the current culture and accepts surrounding spaces. An
                    // empty or malformed entry throws FormatException, which the catch below does
                    // not handle; this includes the single empty entry an empty AmountStrings
                    // splits into.
                    sysIngredient.PreferredAmount = (double)float.Parse(array2[i]);
                    sysJobInfo.AddIngredient(sysIngredient);
                }
                // Ingredients are reordered by SysJobInfo's priority rule before the job is
                // queued.
                sysJobInfo.SortIngredientsToPriority();
                this.manageFrm.AddSysJob(sysJobInfo);
            }
            catch (UnInitilizedException ex)
            {
                // Only an uninitialized manager is reported, with a message box on the calling
                // thread.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        public int ResultCode
        {
            // Reflects the most recent initialize or shutdown completion, not the last method
            // call.
            get { return this.resultCode; }
        }

        public string ErrorText
        {
            get { return this.errorText; }
        }

        #endregion
    }
}
