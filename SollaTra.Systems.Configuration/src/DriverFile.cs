/*
 * Loads and holds the dispenser's two XML documents: the CCA driver file named by the caller, and
 * the level file whose name the CCA file stores under DriverInfo/Dispenser/DispenserStateFile. The
 * private constructor loads the CCA file first, then resolves, loads or creates the level file.
 * After each successful load, the file is copied to a backup beside it. A parse failure restores
 * that backup once; after that, the CCA file gives up, while the level file is rebuilt as an empty
 * skeleton. Instance hands out one shared object per CCA path, and the constants below are XPath
 * templates into DriverConfig and LevelConfig.
 */
using System;
using System.Xml;
using System.IO;
using SollaTra.Systems;
using SollaTra.Language;
using System.Xml.Serialization;
using SollaTra.Systems.Configuration;
using System.Configuration;

namespace SollaTra.Systems.Configuration
{
    public class DriverFile
    {
        /// <summary>
        /// Paths into the level document. Templates with {0} are filled by string.Format with an
        /// index, e.g. LevelChannelPos with 3 gives "Level/Channels/Channel3". The forms without
        /// the "Level/" prefix are bare element names, used when building or appending children.
        /// </summary>
        public const string LevelRoot = "Level";
        public const string LevelChannelRoot = "Level/Channels";
        public const string LevelCanisterRoot = "Level/Canisters";
        public const string LevelChannelLastDispenser = "LastDispenser";
        public const string LevelChannelPos = "Level/Channels/Channel{0}";
        public const string LevelCanisterPos = "Level/Canisters/Canister{0}";
        public const string LevelCanisters = "Canisters";
        public const string LevelChannels = "Channels";
        public const string LevelCanister = "Canister{0}";
        public const string LevelChannel = "Channel{0}";
        public const string LevelCanisterCurrentAmount = "CurrentAmount";
        public const string LevelCanisterLastRefill = "LastRefill";
        /// <summary>
        /// Paths into the CCA document, all under the DriverInfo root that the constructor requires
        /// to exist. CalibrationRoot takes a channel index, and CalibrationPos takes its own index
        /// relative to that node.
        /// </summary>
        public const string CCARoot = "DriverInfo";
        public const string CCADispenser = "DriverInfo/Dispenser";
        public const string CCASimulationDelays = "DriverInfo/SimulationDelays";
        public const string CCAAgitation = "DriverInfo/Agitation";
        public const string CCACanisters = "DriverInfo/Canisters";
        public const string CCACanister = "DriverInfo/Canister{0}";
        public const string CCAChannelDefaults = "DriverInfo/ChannelDefaults";
        public const string CCAChannels = "DriverInfo/Channels";
        public const string CCAChannel = "DriverInfo/Channel{0}";
        public const string CalibrationRoot = "DriverInfo/Channel{0}/Calibration";
        public const string CalibrationPos = "CD{0}";
        public const string CalibratorFileBoot = "DriverInfo/CalibrationProFile";//校准后记录文件
        private const string className = "SollaTra.Systems.Configuration.DriverFile";
        public const string CCAPunch = "DriverInfo/Punch";
        private string driverConfigFile;   //Easytint.Cca file
        /// <summary>
        /// Starts as "" so the constructor can tell whether the CCA file named a level file at all.
        /// </summary>
        private string levelConfigFile = "";    //Easytint.lev file
        private XmlDocument driverConfig;
        private XmlDocument levelConfig;
        private string mixerConfigFile;
        private XmlDocument mixerConfig;
        private int localeID;


        /// <summary>
        /// Volatile so that the unlocked null check in Instance sees the reference most recently
        /// published by another thread.
        /// </summary>
        private static volatile DriverFile driver;  

        private DriverLanguage lan;

        private static string xmlFile;

        /// <summary>
        /// Keeps the CCA path up to and including its last backslash, e.g. "C:\data\Easytint.Cca"
        /// gives "C:\data\". With no backslash, LastIndexOf returns -1 and the result is "".
        /// </summary>
        private string GetPath()
        {
            if (driverConfigFile == "")
            {
                return "";
            }
            return driverConfigFile.Substring(0, driverConfigFile.LastIndexOf("\\") + 1);  
        }
        /// <summary>
        /// Keeps the CCA path through its last dot and appends "Lev", so "C:\data\Easytint.Cca"
        /// becomes "C:\data\Easytint.Lev". This is the default level file used when the CCA file
        /// names none.
        /// </summary>
        private string GetLevelFile()
        {
            if (driverConfigFile == "")
            {
                return "";
            }
            return driverConfigFile.Substring(0, driverConfigFile.LastIndexOf(".") + 1) + "Lev";  
        }

        /// <summary>
        /// Replaces everything after the last dot with Name, e.g. ("C:\data\Easytint.Lev", "bak")
        /// gives "C:\data\Easytint.bak". A name without a dot yields just Name, because LastIndexOf
        /// gives -1 and nothing before it is kept.
        /// </summary>
        private string GetBupackFile(string FileName ,string Name )
        {
            if (FileName == "")
            {
                return "";
            }
            return FileName.Substring(0, FileName.LastIndexOf(".") + 1) + Name; 
        }


        /// <summary>
        /// Builds the skeleton Level root with empty Canisters and Channels children in
        /// levelConfig, saves it and backs it up. Any exception returns false. Because it appends
        /// to levelConfig, it needs a document with no declaration or root yet, as XmlDocument
        /// rejects a second root.
        /// </summary>
        private bool CreateLevelFile()
        {
            try
            {
                XmlDeclaration declar1 = levelConfig.CreateXmlDeclaration("1.0", null, null);
                levelConfig.AppendChild(declar1);

                XmlElement xe1 = levelConfig.CreateElement(LevelRoot); // 创建根节点 
                levelConfig.AppendChild(xe1);

                XmlElement xe2 = levelConfig.CreateElement(LevelCanisters);
                xe1.AppendChild(xe2);

                XmlElement xe3 = levelConfig.CreateElement(LevelChannels);
                xe1.AppendChild(xe3);
                // Saved before the backup so that BackupLev copies the new skeleton rather than a
                // stale file.
                levelConfig.Save(levelConfigFile);
                BackupLev();
                return true;
            }
            catch
            {
                return false;
            }

        }





        #region  重设配置文件
        /// <summary>
        /// Records the level file name (relative to the CCA folder, as the constructor reads it back)
        /// under Dispenser/DispenserStateFile and saves the CCA file.
        /// The save happens only if the helper reports success.
        /// </summary>
        private bool SetLevelFileValue()
        {
            try
            {
                XmlNode parentNode = driverConfig.SelectSingleNode(CCADispenser);

                // The stored value is the level path with the CCA folder cut off, e.g.
                // "C:\data\Easytint.Lev" with folder "C:\data\" is written as "Easytint.Lev". The
                // CCA file is saved only if the helper reports success.
                if( XmlHelper.SetItemValue(parentNode, "DispenserStateFile", levelConfigFile.Substring(GetPath().Length)))
                {
                   driverConfig.Save(driverConfigFile);
                    return true; 
                }
                else
                {
                    return false;
                }

            }
            catch (Exception e)
            {
                // Any failure, including a missing Dispenser node or a failed save, is rethrown as
                // a DriverFileException carrying the localized unknown-error text, the failing
                // method and the message; lan must already exist.
                throw new DriverFileException(className, string.Concat(lan.UnbeknownError, "\r\n", e.TargetSite.ToString(), "\r\n", e.Message));
            }
        }

        #endregion

        private DriverFile(string XmlFile)
        {
            // Counts parse-recovery attempts: 0 on the first pass, 1 after a backup has been
            // restored.
            int i = 0;
            driverConfigFile = XmlFile;
            // Must run before any use of lan, because the LocaleID setter is what creates lan on
            // first assignment; the missing-file error just below already reads from it.
            LocaleID = SollaTra.Systems.PublicManager.ConfigurationMain.LanguageID;

            if (!File.Exists(driverConfigFile))
                throw new DriverFileException(className, lan.DriverConfigNoNentiry);
            while (true)
            {
                try
                {
                    // The document is created only on the first pass, so a retry after restoring
                    // reloads into the same object.
                    if (i == 0)
                    {
                        driverConfig = new XmlDocument();
                    }


                    driverConfig.Load(driverConfigFile);
                    // The backup is taken only after Load succeeds, so the .CCS copy always holds
                    // the last CCA content that parsed.
                    this.BackupCCA();
                    XmlNode DriverInfoNode = driverConfig.SelectSingleNode(CCARoot);
                   
                    // A missing DriverInfo root is not an XmlException, so it escapes the loop
                    // directly, with no restore attempt.
                    if (DriverInfoNode == null)
                        throw new DriverFileException(className, lan.DriverConfigFormatError);
                    DriverInfoNode = driverConfig.SelectSingleNode(CCADispenser);

                    XmlHelper.GetItemValue(DriverInfoNode, "DispenserStateFile", ref levelConfigFile);


                }
                catch (XmlException e)
                {
                    // The first parse failure restores the CCA file from its .CCS backup and
                    // retries. A second failure throws the format error.
                    if (i == 0)
                    {
                        //true 回复文件 
                        //false 即为重建 
                        RecoveryCCA();
                        i++;
                        continue;
                    }
                    else
                    {
                        throw new DriverFileException(className, lan.DriverConfigFormatError);
                    }
                }

                break;
            }

            i = 0;

            while (true)
            {

                try
                {
                    if (i == 0)
                    {
                        levelConfig = new XmlDocument();
                    }
                    // With no stored level name, the default derived from the CCA name is used and
                    // written back into the CCA file, so later starts find it.
                    if (levelConfigFile == "")
                    {
                        levelConfigFile = GetLevelFile();
                        SetLevelFileValue();
                    }
                    else if (i == 0 && !Path.IsPathRooted(levelConfigFile))
                    {
                        // A stored relative name is joined to the CCA folder only on the first
                        // pass, so retries after a restore do not prefix it twice.
                        levelConfigFile = GetPath() + levelConfigFile;
                    }
                    // A missing level file is not an error: an empty skeleton is created and saved
                    // in its place.
                    if (!File.Exists(levelConfigFile))
                    {
                        CreateLevelFile();
                    }
                    else
                    {
                        levelConfig.Load(levelConfigFile);
                        BackupLev();
                        XmlNode LevelNode = levelConfig.SelectSingleNode(LevelRoot);

                        if (LevelNode == null)
                            throw new DriverFileException(className, lan.LevelFileFormatError);


                        // Missing Canisters or Channels sections are added to the in-memory
                        // document only. Nothing here saves them, so the file gains them only when
                        // the document is later saved.
                        LevelNode = levelConfig.SelectSingleNode(LevelCanisterRoot);
                        if (LevelNode == null)
                        {
                            LevelNode = levelConfig.CreateElement(LevelCanisters);
                            levelConfig.SelectSingleNode(LevelRoot).AppendChild(LevelNode);
                        }
                        LevelNode = levelConfig.SelectSingleNode(LevelChannelRoot);
                        if (LevelNode == null)
                        {
                            LevelNode = levelConfig.CreateElement(LevelChannels);
                            levelConfig.SelectSingleNode(LevelRoot).AppendChild(LevelNode);
                        }
                    }

                }
                catch (XmlException e)
                {
                    // The first parse failure restores the level file from its .bak backup. Later
                    // failures rebuild an empty skeleton, throwing only if that rebuild fails.
                    // Both paths loop back to load the file again.
                    if (i == 0)
                    {
                        //true 回复文件 
                        //false 即为重建 
                        RecoveryLev();
                        i++;
                    }
                    else
                    {
                        if (!CreateLevelFile())
                            throw new DriverFileException(className, lan.LevelFileFormatError);
                    }
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// The first call builds the instance under a double-checked lock. Later calls return it if
        /// the CCA path matches; otherwise they replace the shared instance with one built from the
        /// new path.
        /// </summary>
        public static DriverFile Instance(String xmlFile)
        {
            if (driver == null)
            {
                lock (syncRoot)
                {
                    if (driver == null)
                    {
                        driver = new DriverFile(xmlFile);
                    }
                }
                return driver;
            }
            // String == is an ordinal comparison, so the same file spelled with different letter
            // case or path form counts as a new path and triggers a rebuild.
            if (driver.DriverConfigFile == xmlFile)
            {
                return driver;
            }
            else
            {
                driver = null;
                driver = new DriverFile(xmlFile);

                return driver;
            }
        }


        public string DriverConfigFile
        {
            get
            {
                return this.driverConfigFile;
            }

        }
        public string LevelConfigFile
        {
            get
            {
                return this.levelConfigFile;
            }

        }
        /// <summary>
        /// Copies with overwrite enabled. Any exception, such as a missing source or denied access,
        /// is turned into a false result.
        /// </summary>
        public bool Copyto(string SourceFile, string Resultsfile)
        {
            try
            {
                File.Copy(SourceFile,Resultsfile, true );
                return true;
            }
            catch (UnauthorizedAccessException e)
            {
                return false;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 备份CCA文件
        /// </summary>
        public bool BackupCCA()
        {
            // The CCA backup sits next to the CCA file, with the same name and extension CCS.
            if (Copyto(DriverConfigFile, GetBupackFile(DriverConfigFile, "CCS") ) )
            {
                return true; 
            }
            return false; 
        }
        /// <summary>
        /// 从备份恢复CCA文件
        /// </summary>
        public bool RecoveryCCA()
        {
            // Copies the .CCS backup over the CCA file. The result is false if the backup is
            // absent or the copy fails.
            if (Copyto(GetBupackFile(DriverConfigFile, "CCS"), DriverConfigFile))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 备份lev文件
        /// </summary>
        public bool BackupLev()
        {
            // The level backup uses the level file's name with extension bak, in the same folder.
            if (Copyto(LevelConfigFile, GetBupackFile(LevelConfigFile, "bak")))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 从备份恢复lev文件
        /// </summary>
        public bool RecoveryLev()
        {
            // Copies the .bak backup over the level file, returning false if the copy fails.
            if (Copyto(GetBupackFile(LevelConfigFile, "bak"), LevelConfigFile))
            {
                return true;
            }
            return false;
        }
        public XmlDocument DriverConfig
        {
            get
            {
                return this.driverConfig;
            }

        }
        public XmlDocument LevelConfig
        {
            get
            {
                return this.levelConfig;
            }

        }
        /// <summary>
        /// The first assignment creates lan from DriverLanguage.Instance with this locale. Later
        /// assignments only store localeID and leave lan and its LocaleID as they were.
        /// </summary>
        public int LocaleID
        {
            set
            {
                this.localeID = value;
                if (lan == null)
                {
                    lan = DriverLanguage.Instance(localeID);
                    lan.LocaleID = value;
                }
            }
            get
            {
                return this.localeID;
            }

        }

        public DriverLanguage LanguageInfo
        {
            get
            {
                return this.lan;
            }

        }

        public static string XmlFile
        {
            get
            {
                return xmlFile;
            }
            set
            {
                xmlFile = value;
            }
        }

        //  锁对象
        private static object syncRoot = new object();


    }
}
