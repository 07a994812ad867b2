/*
 * Holds the texts for the job status form: its caption, labels, list view column headers, job type
 * names, mixer list headings, tab titles and messages. Each instance starts from English defaults
 * set in its constructor and then tries to replace them with texts for the given language ID
 * through GetInfoForLanguage. That method gets a LanguageManager for the job project's form unit,
 * sets its locale and class name, and looks up each field by its key constant through
 * GetValueForLanguage. GetValueForLanguage overwrites a field only when the lookup returns
 * non-null. The read-only properties expose whatever text each field ends up holding.
 */
using System;
using System.Collections.Generic;
using SollaTra.Systems.PublicManager;
using System.Windows.Forms;

namespace SollaTra.Language
{
    /// <summary>
    /// Unlike the login texts, this is not a single shared object: each new instance runs its own
    /// lookup. GetInfoForLanguage is public, so an existing instance can also be switched to
    /// another language.
    /// </summary>
    public class JobFrmJobStatusLanguage
    {
        /// <summary>
        /// This class name is assigned to the manager before the lookups, and the key constants
        /// below are passed without it. The caption key here is "Caption" with a capital C, while
        /// the login form uses "caption". Each key reaches the lookup exactly as its string is
        /// spelled.
        /// </summary>
        private const string FROMNAME = "FrmJobStatus";
        private const string CAPTION = "Caption";
        /// <summary>
        /// One key per text field. Only the string value reaches the lookup, so renaming a constant
        /// has no effect on lookups, while editing its string changes which entry is read.
        /// </summary>
        private const string LBLCANISTER_TEXT = "lblCanister_text";
        private const string LBLCOMPONENT_TEXT = "lblComponent_text";
        private const string LBLWANTED_TEXT = "lblWanted_text";
        private const string LBLDISPENSED_TEXT = "lblDispensed_text";
        private const string GBJOBQUEUE_TEXT = "gbJobQueue_text";
        private const string BTNHIDE_TEXT = "btnHide_text";
        private const string LISTVIEWJOBQUEUE_ID = "listViewJobQueue_ID";
        private const string LISTVIEWJOBQUEUE_JOBNAME = "listViewJobQueue_JobName";
        private const string LISTVIEWJOBQUEUE_BASE = "listViewJobQueue_Base";
        private const string LISTVIEWJOBQUEUE_PRODUCT = "listViewJobQueue_Product";
        private const string LISTVIEWJOBQUEUE_CANSIZE = "listViewJobQueue_CanSize";
        private const string LISTVIEWJOBQUEUE_COLOR = "listViewJobQueue_Color";
        private const string LISTVIEWJOBQUEUE_JOBNAME_DISPENSE = "listViewJobQueue_JobName_Dispense";
        private const string LISTVIEWJOBQUEUE_JOBNAME_MULTIDISPENSE = "listViewJobQueue_JobName_MultiDispense";
        private const string LISTVIEWJOBQUEUE_JOBNAME_REFILLCANISTER = "listViewJobQueue_JobName_RefillCanister";
        private const string LISTVIEWJOBQUEUE_JOBNAME_PURGEALLCHANNELS = "listViewJobQueue_JobName_PurgeAllChannels";
        private const string LISTVIEWJOBQUEUE_JOBNAME_PURGESINGLECHANNELS = "listViewJobQueue_JobName_PurgeSingleChannels";
        private const string LISTVIEWJOBQUEUE_JOBNAME_PURGESMARTCHANNELS = "listViewJobQueue_JobName_PurgeSmartChannels";
        private const string LISTVIEWJOBQUEUE_JOBNAME_DISPENSERRESET = "listViewJobQueue_JobName_DispenserReset";
        private const string LISTVIEWJOBQUEUE_JOBNAME_STARTAGITATE = "listViewJobQueue_JobName_StartAgitate";
        private const string LISTVIEWJOBQUEUE_JOBNAME_STARTCIRCULATE = "listViewJobQueue_JobName_StartCirculate";
        private const string LISTVIEWJOBQUEUE_JOBNAME_JOBTYPENOTSET = "listViewJobQueue_JobName_JobTypeNotSet";
        private const string LISTVIEWJOBQUEUE_JOBNAME_CLEANALLCHANNELS = "listViewJobQueue_JobName_CleanALLChannels";
        private const string LISTVIEWJOBQUEUE_JOBNAME_CLEANSINGLECHANNELS = "listViewJobQueue_JobName_CleanSingleChannels";
        private const string LISTVIEWJOBQUEUE_JOBNAME_BACKFLOWCHANNELS = "listViewJobQueue_JobName_BackFlowChannels";
        /// <summary>
        /// These two keys still use the dispenser queue's listViewJobQueue_ prefix. They are
        /// separate from the listViewMixerJobQueue_ keys that follow.
        /// </summary>
        private const string LISTVIEWJOBQUEUE_MIXINGJOBID = "listViewJobQueue_MixingJobID";
        private const string LISTVIEWJOBQUEUE_JOBNAME_MIXING = "listViewJobQueue_JobName_Mixing";
        private const string LISTVIEWMIXERJOBQUEUE_ID = "listViewMixerJobQueue_ID";
        private const string LISTVIEWMIXERJOBQUEUE_JOBNAME = "listViewMixerJobQueue_JobName";
        private const string LISTVIEWMIXERJOBQUEUE_MIXERCODE = "listViewMixerJobQueue_MixerCode";
        private const string LISTVIEWMIXERJOBQUEUE_WEIGHT = "listViewMixerJobQueue_Weight";
        private const string LISTVIEWMIXERJOBQUEUE_TIME = "listViewMixerJobQueue_Time";
        private const string TABCONTROLJOBQUEUE_DISPENSER = "tabControlJobQueue_Dispenser";
        private const string TABCONTROLJOBQUEUE_MIXER = "tabControlJobQueue_Mixer";
        private const string LBREMIND_TEXT = "lbRemind_text";
        private const string LBMIXERJOBINFO_TEXT = "lbMixerJobInfo_text";
        private const string INFONOMIXER_TEXT = "infoNoMixer_text";
        private const string LVMIXERINDEX_TEXT = "lvMixerIndex_Text";
        private const string LVMIXERCODE_TEXT = "lvMixerCode_Text";
        private const string LVMIXERNAME_TEXT = "lvMixerName_Text";
        /// <summary>
        /// The constant name lacks an R, but its value spells lvMixerMaxWeight_Text, which matches
        /// the field it fills.
        /// </summary>
        private const string LVMIXEMAXWEIGHT_TEXT = "lvMixerMaxWeight_Text";
        private const string LVMIXERBUSY_TEXT = "lvMixerBusy_Text";
        private const string INFOERRORMIXERJOBDESTRIBUTE_TEXT = "infoErrorMixerJobDestribute_text";
        /// <summary>
        /// These three key values drop the _text suffix that their constant names carry. The next
        /// constant is named after a mixer job but holds "infoErrorDispenserMixingDestribute", and
        /// it fills the field of that same name.
        /// </summary>
        private const string INFOERRORDISPENSERMIXINGNOCANCEL_TEXT = "infoErrorDispenserMixingNoCancel";
        private const string INFOERRORDISPENSERMIXERJOBDESTRIBUTE_TEXT = "infoErrorDispenserMixingDestribute";
        private const string INFOERRORDMIXINGEXECUTE_TEXT = "infoErrorMixingExecute";
        /// <summary>
        /// Three status words for a mixer row. This class only stores them and holds nothing that
        /// says which one applies.
        /// </summary>
        private const string LVMIXERINFOSTATUSOCCUPIED_TEXT = "lvMixerInfoStatusOccupied_Text";
        private const string LVMIXERINFOSTATUSUSABLE_TEXT = "lvMixerInfoStatusUsable_Text";
        private const string LVMIXERINFOSTATUSEXCEPTION_TEXT = "lvMixerInfoStatusException_Text";
        private const string LBMIXERLIST_TEXT = "lbMixerList_text";
                
        private const string INFOERRORNOMOVE_TEXT = "infoErrorNoMove_Text";

        /// <summary>
        /// One text field per key above. Each holds its English default from the constructor until
        /// a lookup returns a non-null replacement, and from then on the most recent non-null
        /// translation.
        /// </summary>
        private string caption;
        private string lblCanister_text;
        private string lblComponent_text;
        private string lblWanted_text;
        private string lblDispensed_text;
        private string gbJobQueue_text;
        private string btnHide_text;
        private string listViewJobQueue_ID;
        private string listViewJobQueue_JobName;
        private string listViewJobQueue_Base;
        private string listViewJobQueue_Product;
        private string listViewJobQueue_CanSize;
        private string listViewJobQueue_Color;
        /// <summary>
        /// Display names for job types. This class holds no mapping from a job type value to these
        /// fields; it only stores the text.
        /// </summary>
        private string listViewJobQueue_JobName_Dispense;
        private string listViewJobQueue_JobName_MultiDispense;
        private string listViewJobQueue_JobName_RefillCanister;
        private string listViewJobQueue_JobName_PurgeAllChannels;
        private string listViewJobQueue_JobName_PurgeSingleChannels;
        private string listViewJobQueue_JobName_PurgeSmartChannels;
        private string listViewJobQueue_JobName_DispenserReset;
        private string listViewJobQueue_JobName_StartAgitate;
        private string listViewJobQueue_JobName_StartCirculate;
        /// <summary>
        /// The default for a job with no type set is the literal word "Null". It is a display
        /// string, not a null reference.
        /// </summary>
        private string listViewJobQueue_JobName_JobTypeNotSet;
        private string listViewJobQueue_JobName_CleanALLChannels;
        private string listViewJobQueue_JobName_CleanSingleChannels;
        private string listViewJobQueue_JobName_BackFlowChannels;
        private string listViewJobQueue_MixingJobID;
        private string listViewJobQueue_JobName_Mixing;
        /// <summary>
        /// Headers for the mixer job queue list. The ID and job name defaults repeat those of the
        /// dispenser queue but are read through separate keys, so the two lists can be translated
        /// differently.
        /// </summary>
        private string listViewMixerJobQueue_ID;
        private string listViewMixerJobQueue_JobName;
        private string listViewMixerJobQueue_MixerCode;
        private string listViewMixerJobQueue_Weight;
        private string listViewMixerJobQueue_Time;
        private string tabControlJobQueue_Dispenser;
        private string tabControlJobQueue_Mixer;
        private string lbRemind_text;
        private string lbMixerJobInfo_text;
        private string infoNoMixer_text;
        private string lvMixerIndex_Text;
        private string lvMixerCode_Text;
        private string lvMixerName_Text;
        private string lvMixerMaxWeight_Text;
        private string lvMixerBusy_Text;
        private string infoErrorMixerJobDestribute_text;
        private string infoErrorDispenserMixingNoCancel;
        private string infoErrorDispenserMixingDestribute;
        private string infoErrorMixingExecute;
        private string lvMixerInfoStatusOccupied_Text;
        private string lvMixerInfoStatusUsable_Text;
        private string lvMixerInfoStatusException_Text;
        private string lbMixerList_text;

        private string infoErrorNoMove_Text;        

        /// <summary>
        /// Each property returns its field as it stands when read, and none triggers a lookup. A
        /// form that read a text before GetInfoForLanguage was called again keeps the old text
        /// until it reads the property again.
        /// </summary>
        public string Caption
        {
            get { return caption; }
        }

        public string LblCanister_text
        {
            get { return lblCanister_text; }
        }

        public string LblComponent_text
        {
            get { return lblComponent_text; }
        }

        public string LblWanted_text
        {
            get { return lblWanted_text; }
        }

        public string LblDispensed_text
        {
            get { return lblDispensed_text; }
        }

        public string GbJobQueue_text
        {
            get { return gbJobQueue_text; }
        }

        public string BtnHide_text
        {
            get { return btnHide_text; }
        }
                
        public string ListViewJobQueue_ID
        {
            get { return listViewJobQueue_ID; }
        }

        public string ListViewJobQueue_JobName
        {
            get { return listViewJobQueue_JobName; }
        }

        public string ListViewJobQueue_Base
        {
            get { return listViewJobQueue_Base; }
        }

        public string ListViewJobQueue_Product
        {
            get { return listViewJobQueue_Product; }
        }

        public string ListViewJobQueue_CanSize
        {
            get { return listViewJobQueue_CanSize; }
        }

        public string ListViewJobQueue_Color
        {
            get { return listViewJobQueue_Color; }
        }

        public string ListViewJobQueue_JobName_Dispense
        {
            get { return listViewJobQueue_JobName_Dispense; }
        }

        public string ListViewJobQueue_JobName_MultiDispense
        {
            get { return listViewJobQueue_JobName_MultiDispense; }
        }

        public string ListViewJobQueue_JobName_RefillCanister
        {
            get { return listViewJobQueue_JobName_RefillCanister; }
        }

        public string ListViewJobQueue_JobName_PurgeAllChannels
        {
            get { return listViewJobQueue_JobName_PurgeAllChannels; }
        }

        public string ListViewJobQueue_JobName_PurgeSingleChannels
        {
            get { return listViewJobQueue_JobName_PurgeSingleChannels; }
        }

        public string ListViewJobQueue_JobName_PurgeSmartChannels
        {
            get { return listViewJobQueue_JobName_PurgeSmartChannels; }
        }

        public string ListViewJobQueue_JobName_DispenserReset
        {
            get { return listViewJobQueue_JobName_DispenserReset; }
        }

        public string ListViewJobQueue_JobName_StartAgitate
        {
            get { return listViewJobQueue_JobName_StartAgitate; }
        }

        public string ListViewJobQueue_JobName_StartCirculate
        {
            get { return listViewJobQueue_JobName_StartCirculate; }
        }

        public string ListViewJobQueue_JobName_JobTypeNotSet
        {
            get { return listViewJobQueue_JobName_JobTypeNotSet; }
        }

        public string ListViewJobQueue_JobName_CleanALLChannels
        {
            get { return listViewJobQueue_JobName_CleanALLChannels; }
        }

        public string ListViewJobQueue_JobName_CleanSingleChannels
        {
            get { return listViewJobQueue_JobName_CleanSingleChannels; }
        }

        public string ListViewJobQueue_JobName_BackFlowChannels
        {
            get { return listViewJobQueue_JobName_BackFlowChannels; }
        }

        public string ListViewJobQueue_MixingJobID
        {
            get { return listViewJobQueue_MixingJobID; }
        }

        public string ListViewJobQueue_JobName_Mixing
        {
            get { return listViewJobQueue_JobName_Mixing; }
        }

        public string ListViewMixerJobQueue_ID
        {
            get{ return listViewMixerJobQueue_ID; }
        }

        public string ListViewMixerJobQueue_JobName
        {
            get{ return listViewMixerJobQueue_JobName; }
        }

        public string ListViewMixerJobQueue_MixerCode
        {
            get{ return listViewMixerJobQueue_MixerCode; }
        }

        public string ListViewMixerJobQueue_Weight
        {
            get{ return listViewMixerJobQueue_Weight; }
        }

        public string ListViewMixerJobQueue_Time
        {
            get { return listViewMixerJobQueue_Time; }
        }

        public string TabControlJobQueue_Dispenser
        {
            get { return tabControlJobQueue_Dispenser; }
        }

        public string TabControlJobQueue_Mixer
        {
            get { return tabControlJobQueue_Mixer; }
        }

        /// <summary>
        /// The property names end in _Text while the fields end in _text; only the casing of the
        /// suffix differs.
        /// </summary>
        public string LbRemind_Text
        {
            get { return lbRemind_text; }
        }

        public string LbMixerJobInfo_Text
        {
            get { return lbMixerJobInfo_text; }
        }

        public string InfoNoMixer_Text
        {
            get { return infoNoMixer_text; }
        }

        public string LvMixerIndex_Text
        {
            get { return lvMixerIndex_Text; }
        }

        public string LvMixerCode_Text
        {
            get { return lvMixerCode_Text; }
        }

        public string LvMixerName_Text
        {
            get { return lvMixerName_Text; }
        }

        public string LvMixerMaxWeight_Text
        {
            get { return lvMixerMaxWeight_Text; }
        }

        public string LvMixerBusy_Text
        {
            get { return lvMixerBusy_Text; }
        }

        public string InfoErrorMixerJobDestribute_text
        {
            get { return infoErrorMixerJobDestribute_text; }
        }

        public string InfoErrorDispenserMixingNoCancel
        {
            get { return infoErrorDispenserMixingNoCancel; }
        }

        public string InfoErrorDispenserMixingDestribute
        {
            get { return infoErrorDispenserMixingDestribute; }
        }

        public string InfoErrorMixingExecute
        {
            get { return infoErrorMixingExecute; }
        }

        public string LvMixerInfoStatusOccupied_Text
        {
            get { return lvMixerInfoStatusOccupied_Text; }
        }

        public string LvMixerInfoStatusUsable_Text
        {
            get { return lvMixerInfoStatusUsable_Text; }
        }

        public string LvMixerInfoStatusException_Text
        {
            get { return lvMixerInfoStatusException_Text; }
        }

        public string LbMixerList_text
        {
            get { return lbMixerList_text; }
        }

        /// <summary>
        /// None of these properties has a setter, so the texts change only through
        /// GetInfoForLanguage.
        /// </summary>
        public string InfoErrorNoMove_Text
        {
            get { return infoErrorNoMove_Text; }
        }
        /// <summary>
        /// The languageID argument is used only for this one lookup and is not stored. The instance
        /// keeps no record of which language its texts came from.
        /// </summary>
        public JobFrmJobStatusLanguage(int languageID)
        {
            // Defaults are assigned before the lookup so that every field has a text even if the
            // lookup throws or returns null for a key.
            caption = "Job Status";
            lblCanister_text = "Canister";
            lblComponent_text = "Component";
            lblWanted_text = "Wanted";
            lblDispensed_text = "Dispensed";
            gbJobQueue_text = "Job Queue";
            btnHide_text = "Hide";
            listViewJobQueue_ID = "ID";
            listViewJobQueue_JobName = "Job Name";
            listViewJobQueue_Base = "Base";
            listViewJobQueue_Product = "Product";
            listViewJobQueue_CanSize = "CanSize";
            listViewJobQueue_Color = "Color";
            listViewJobQueue_JobName_Dispense = "Dispense";
            listViewJobQueue_JobName_MultiDispense = "Multi Dispense";
            listViewJobQueue_JobName_RefillCanister = "Refill Canister";
            listViewJobQueue_JobName_PurgeAllChannels = "All Purge";
            listViewJobQueue_JobName_PurgeSingleChannels = "Purge";
            listViewJobQueue_JobName_PurgeSmartChannels = "Smart Purge";
            listViewJobQueue_JobName_DispenserReset = "Reset Dispenser";
            listViewJobQueue_JobName_StartAgitate = "Start Agitate";
            listViewJobQueue_JobName_StartCirculate = "Start Circulate";
            listViewJobQueue_JobName_JobTypeNotSet = "Null";
            listViewJobQueue_JobName_CleanALLChannels = "Clean ALL Channels";
            listViewJobQueue_JobName_CleanSingleChannels = "Clean Channel";
            listViewJobQueue_JobName_BackFlowChannels = "Back Flow";
            listViewJobQueue_MixingJobID = "Mixing Job ID";
            listViewJobQueue_JobName_Mixing = "Mixing";
            listViewMixerJobQueue_ID = "ID";
            listViewMixerJobQueue_JobName = "Job Name";
            listViewMixerJobQueue_MixerCode = "Mixer Code";
            // The unit in parentheses is part of the default text itself, so any translation has
            // to supply its own.
            listViewMixerJobQueue_Weight = "Weight(L)";
            listViewMixerJobQueue_Time = "Time";
            tabControlJobQueue_Dispenser = "Dispenser Job Queue";
            tabControlJobQueue_Mixer = "Mixer Job Queue";
            lbRemind_text = "Remind:";
            lbMixerJobInfo_text = "Executing Mixing Job:";
            infoNoMixer_text = "There are no redundant mixers!";
            lvMixerIndex_Text = "Mixer Index";
            lvMixerCode_Text = "Mixer Code";
            lvMixerName_Text = "Mixer Name";
            lvMixerMaxWeight_Text = "Max Weight";
            lvMixerBusy_Text = "Status";
            // The message defaults are plain sentences with no {0}-style placeholders.
            infoErrorMixerJobDestribute_text = "Is allocating blending machine, can't delete related toning operation";
            infoErrorDispenserMixingNoCancel = "Toning stage, can't be carried out blending operation delete operation";
            infoErrorDispenserMixingDestribute = "The job corresponding blending operation in distribution stage, cannot be canceled";
            infoErrorMixingExecute = "Mixing Job is being executed!Do you want to cancel the job?";
            lvMixerInfoStatusOccupied_Text = "Occupied";
            lvMixerInfoStatusUsable_Text = "Usable";
            lvMixerInfoStatusException_Text = "Exception";
            lbMixerList_text = "Mixers List";
            infoErrorNoMove_Text = "Can't move!";
            // Any exception from the lookup is caught and discarded, so construction completes
            // regardless. Fields handled before the failure hold their translations, and the rest
            // keep their English defaults. For example, if the tenth lookup throws, the first nine
            // fields may be translated and all later fields stay in English. If getting the
            // manager itself throws, every field stays in English.
            try
            {
                GetInfoForLanguage(languageID);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Public, so it can be called again with another ID to re-translate an existing instance.
        /// Unlike the constructor, it does not catch exceptions; they reach the caller. A field
        /// whose key yields null keeps its current text, which after an earlier call may be that
        /// earlier language rather than English. For example, if ID A gives a translation for
        /// btnHide_text and ID B returns null for it, calling with B leaves A's text.
        /// </summary>
        public void GetInfoForLanguage(int languageID)
        {
            // A manager is requested on every call rather than kept in a field. The project
            // setting comes from LanguageConfig, whereas the login form takes its project from
            // ConfigurationMain.
            LanguageManager lan = LanguageInstance.Instance(ConfigurationMain.LanguagePath, LanguageConfig.LanguageProjectJob, LanguageConfig.LanguageUnitForm);
            // Locale and class name are assigned on the manager before any key is translated. The
            // lookups that follow pass only the bare key.
            lan.LanguageLocaleID = languageID;
            lan.ClassName = FROMNAME;
            // The calls do not depend on one another, so their order matters only when one throws:
            // every field after the failing key keeps its previous text.
            GetValueForLanguage(lan, CAPTION, ref caption);
            GetValueForLanguage(lan, LBLCANISTER_TEXT, ref lblCanister_text);
            GetValueForLanguage(lan, LBLCOMPONENT_TEXT, ref lblComponent_text);
            GetValueForLanguage(lan, LBLWANTED_TEXT, ref lblWanted_text);
            GetValueForLanguage(lan, LBLDISPENSED_TEXT, ref lblDispensed_text);
            GetValueForLanguage(lan, GBJOBQUEUE_TEXT, ref gbJobQueue_text);
            GetValueForLanguage(lan, BTNHIDE_TEXT, ref btnHide_text);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_ID, ref listViewJobQueue_ID);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME, ref listViewJobQueue_JobName);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_BASE, ref listViewJobQueue_Base);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_PRODUCT, ref listViewJobQueue_Product);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_CANSIZE, ref listViewJobQueue_CanSize);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_COLOR, ref listViewJobQueue_Color);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_DISPENSE, ref listViewJobQueue_JobName_Dispense);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_MULTIDISPENSE, ref listViewJobQueue_JobName_MultiDispense);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_REFILLCANISTER, ref listViewJobQueue_JobName_RefillCanister);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_PURGEALLCHANNELS, ref listViewJobQueue_JobName_PurgeAllChannels);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_PURGESINGLECHANNELS, ref listViewJobQueue_JobName_PurgeSingleChannels);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_PURGESMARTCHANNELS, ref listViewJobQueue_JobName_PurgeSmartChannels);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_DISPENSERRESET, ref listViewJobQueue_JobName_DispenserReset);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_STARTAGITATE, ref listViewJobQueue_JobName_StartAgitate);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_STARTCIRCULATE, ref listViewJobQueue_JobName_StartCirculate);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_JOBTYPENOTSET, ref listViewJobQueue_JobName_JobTypeNotSet);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_CLEANALLCHANNELS, ref listViewJobQueue_JobName_CleanALLChannels);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_CLEANSINGLECHANNELS, ref listViewJobQueue_JobName_CleanSingleChannels);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_BACKFLOWCHANNELS, ref listViewJobQueue_JobName_BackFlowChannels);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_MIXINGJOBID, ref listViewJobQueue_MixingJobID);
            GetValueForLanguage(lan, LISTVIEWJOBQUEUE_JOBNAME_MIXING, ref listViewJobQueue_JobName_Mixing);
            GetValueForLanguage(lan, LISTVIEWMIXERJOBQUEUE_ID, ref listViewMixerJobQueue_ID);
            GetValueForLanguage(lan, LISTVIEWMIXERJOBQUEUE_JOBNAME, ref listViewMixerJobQueue_JobName);
            GetValueForLanguage(lan, LISTVIEWMIXERJOBQUEUE_MIXERCODE, ref listViewMixerJobQueue_MixerCode);
            GetValueForLanguage(lan, LISTVIEWMIXERJOBQUEUE_WEIGHT, ref listViewMixerJobQueue_Weight);
            GetValueForLanguage(lan, LISTVIEWMIXERJOBQUEUE_TIME, ref listViewMixerJobQueue_Time);
            GetValueForLanguage(lan, TABCONTROLJOBQUEUE_DISPENSER, ref tabControlJobQueue_Dispenser);
            GetValueForLanguage(lan, TABCONTROLJOBQUEUE_MIXER, ref tabControlJobQueue_Mixer);
            GetValueForLanguage(lan, LBREMIND_TEXT, ref lbRemind_text);
            GetValueForLanguage(lan, LBMIXERJOBINFO_TEXT, ref lbMixerJobInfo_text);
            GetValueForLanguage(lan, INFONOMIXER_TEXT, ref infoNoMixer_text);
            GetValueForLanguage(lan, LVMIXERINDEX_TEXT, ref lvMixerIndex_Text);
            GetValueForLanguage(lan, LVMIXERCODE_TEXT, ref lvMixerCode_Text);
            GetValueForLanguage(lan, LVMIXERNAME_TEXT, ref lvMixerName_Text);
            GetValueForLanguage(lan, LVMIXEMAXWEIGHT_TEXT, ref lvMixerMaxWeight_Text);
            GetValueForLanguage(lan, LVMIXERBUSY_TEXT, ref lvMixerBusy_Text);
            // Each call pairs a key constant with its field. Pairing a key with the wrong field
            // fills that field with another text, and the compiler cannot catch this because every
            // key and field is a string.
            GetValueForLanguage(lan, INFOERRORMIXERJOBDESTRIBUTE_TEXT, ref infoErrorMixerJobDestribute_text);
            GetValueForLanguage(lan, INFOERRORDISPENSERMIXINGNOCANCEL_TEXT, ref infoErrorDispenserMixingNoCancel);
            GetValueForLanguage(lan, INFOERRORDISPENSERMIXERJOBDESTRIBUTE_TEXT, ref infoErrorDispenserMixingDestribute);
            GetValueForLanguage(lan, INFOERRORDMIXINGEXECUTE_TEXT, ref infoErrorMixingExecute);
            GetValueForLanguage(lan, LVMIXERINFOSTATUSOCCUPIED_TEXT, ref lvMixerInfoStatusOccupied_Text);
            GetValueForLanguage(lan, LVMIXERINFOSTATUSUSABLE_TEXT, ref lvMixerInfoStatusUsable_Text);
            GetValueForLanguage(lan, LVMIXERINFOSTATUSEXCEPTION_TEXT, ref lvMixerInfoStatusException_Text);
            GetValueForLanguage(lan, LBMIXERLIST_TEXT, ref lbMixerList_text);
            // Adding a text needs four matching parts: a key constant, a field with a default set
            // in the constructor, a property, and a call in this method.
            GetValueForLanguage(lan, INFOERRORNOMOVE_TEXT, ref infoErrorNoMove_Text);
        }

        /// <summary>
        /// Works the same way as the login texts' helper, but takes the manager as a parameter
        /// because this class keeps none in a field.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lang, string key, ref string value)
        {
            string text = lang.TranslateClassName(key);
            // Only null counts as not found. Any other result, including an empty string, replaces
            // the field.
            if (text != null)
            {
                value = text;
            }
        }
    }
}
