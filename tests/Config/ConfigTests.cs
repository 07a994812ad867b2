/*
 * Tests for the configuration classes that each read one XML file, expose its values as properties
 * or tables, and write changes back. Each test writes or copies a file into a fresh folder, loads
 * it, asserts the parsed values, changes some of them, and reloads the file or its XML to check
 * what was written. The driver tests share one driver-file object from DriverFile.Instance, so
 * Reopen replaces that object before a test reloads. The maintenance and scale tests touch state
 * outside their own folder and put it back at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Xml;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;
using Xunit;

namespace SollaTra.Tests
{
    public class ConfigTests
    {
        /// <summary>A fresh folder under the test root; paths the code cuts at '\' are built with it.</summary>
        static string Dir(string name)
        {
            // The six hex characters from a new Guid give each call its own folder, so reruns and
            // other tests never see an earlier test's files.
            string dir = TestRoot.File("ConfigTests/" + name + Guid.NewGuid().ToString("N").Substring(0, 6));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string Write(string dir, string file, string xml)
        {
            // The returned path is joined with '\' for the classes under test, while the file
            // itself is written through Path.Combine; the two name the same file when the
            // separator is '\'.
            string path = dir + "\\" + file;
            // The XML declaration is prepended here, so callers pass only the root element.
            File.WriteAllText(Path.Combine(dir, file), "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml);
            return path;
        }

        static XmlDocument Load(string dir, string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, file));
            return doc;
        }

        [Fact]
        public void ApplicationSettingsLoadFromTheShippedFileAndSave()
        {
            string dir = Dir("app");
            File.Copy(TestRoot.File("Config/Application.xml"), Path.Combine(dir, "Application.xml"));
            // A missing file makes the constructor throw, as the last assertion of this test
            // shows, so the shipped file is copied in first.
            ApplicationConfig config = new ApplicationConfig(Path.Combine(dir, "Application.xml"));
            // Each section's properties are filled only by its Get call, so every section that is
            // read or saved here is loaded first.
            config.GetRecordConfig();
            config.GetGeneralConfig();
            config.GetTintConfig();
            config.GetCustomerConfig();
            Assert.Equal(1033, config.General_App_Language);
            Assert.Equal(1.0, config.Tint_Formula_InfoCan_Amount);
            Assert.Equal("A4", config.Tint_Device_Model);

            config.Tint_Formula_InfoCan_Amount = 2.5;
            config.Customer_Shop_Name = "Shop 1";
            config.XmlSave();
            // A second object reads the saved file from disk, so these assertions check the file
            // and not values kept in memory.
            ApplicationConfig again = new ApplicationConfig(Path.Combine(dir, "Application.xml"));
            again.GetTintConfig();
            again.GetCustomerConfig();
            Assert.Equal(2.5, again.Tint_Formula_InfoCan_Amount);
            Assert.Equal("Shop 1", again.Customer_Shop_Name);
            // The raw node text is checked as well, to pin the exact text the save writes for 2.5.
            Assert.Equal("2.5", Load(dir, "Application.xml").SelectSingleNode("//Tint/Formula/InfoCan/Amount").InnerText);

            Assert.Throws<NoneExistConfigFileException>(() => new ApplicationConfig(Path.Combine(dir, "none.xml")));
        }

        [Fact]
        public void NetworkSettingsLoadAndSave()
        {
            string dir = Dir("net");
            Write(dir, "Network.xml", "<Config><Network><General><NetDialog>1</NetDialog></General><Auth/><Params/>" +
                "<Proxy><Use>1</Use><Host>proxy.local</Host><Port>8080</Port></Proxy>" +
                "<Update><Software/><Formula/></Update><Upload><Base/><Email/><Ftp/></Upload></Network></Config>");
            // Unlike ApplicationConfig, the proxy values are readable straight after construction,
            // with no section Get call.
            NetworkConfig net = new NetworkConfig(Path.Combine(dir, "Network.xml"));
            Assert.Equal(1, net.Network_Proxy_Use);
            Assert.Equal("proxy.local", net.Network_Proxy_Host);
            Assert.Equal(8080, net.Network_Proxy_Port);

            net.Network_Proxy_Port = 3128;
            net.XmlSave();
            Assert.Equal(3128, new NetworkConfig(Path.Combine(dir, "Network.xml")).Network_Proxy_Port);
        }

        [Fact]
        public void UDiskSettingsLoadAndSave()
        {
            string dir = Dir("udisk");
            Write(dir, "UDiskConfig.xml", "<UDisk><General><ShowCheck>0</ShowCheck></General></UDisk>");
            UDiskConfig udisk = new UDiskConfig(Path.Combine(dir, "UDiskConfig.xml"));
            udisk.GetGeneralConfig();
            Assert.Equal(0, udisk.General_ShowCheck);
            udisk.General_ShowCheck = 1;
            udisk.XmlSave();
            UDiskConfig again = new UDiskConfig(Path.Combine(dir, "UDiskConfig.xml"));
            again.GetGeneralConfig();
            Assert.Equal(1, again.General_ShowCheck);
        }

        [Fact]
        public void UsersAreKeptAsATableInTheUserFile()
        {
            string dir = Dir("user");
            string file = Path.Combine(dir, "User.xml");
            // Without the second argument a missing user file throws; with true the constructor
            // creates the file with an empty UserConfig/Users node.
            Assert.Throws<FileException>(() => new UserManageConfig(file));
            new UserManageConfig(file, true);
            Assert.NotNull(Load(dir, "User.xml").SelectSingleNode("UserConfig/Users"));

            // a user file with one user, edited and extended through the table
            Write(dir, "User.xml", "<UserConfig><Users><User><ID>1</ID><Name>admin</Name></User></Users></UserConfig>");
            UserManageConfig users = new UserManageConfig(file);
            DataTable table = users.GetDataTable();
            Assert.Equal("ID", table.PrimaryKey[0].ColumnName);
            // Rows.Find works through the primary key on ID, whose values are the node texts, so
            // the key is the string "1".
            table.Rows.Find("1")["Name"] = "root";
            table.Rows.Add("2", "guest");
            // UpdateXml writes the whole table back: the edited row and the added row both end up
            // as User nodes.
            users.UpdateXml(table);

            DataTable again = new UserManageConfig(file).GetDataTable();
            Assert.Equal(2, again.Rows.Count);
            Assert.Equal("root", again.Rows.Find("1")["Name"]);
            Assert.Equal("guest", again.Rows.Find("2")["Name"]);
            Assert.Equal(2, Load(dir, "User.xml").SelectNodes("UserConfig/Users/User").Count);
        }

        [Fact]
        public void CalibratorParametersAreCreatedWhenMissingAndSaved()
        {
            string dir = Dir("calib");
            string file = Path.Combine(dir, "CalibratorConfig.xml");
            // The file does not exist yet; the constructor creates it, and GetParametersConfig
            // then reads defaults of 3 digits and a capacity of 100.
            ParameterConfig parameters = new ParameterConfig(file);
            Assert.True(File.Exists(file));
            parameters.GetParametersConfig();
            Assert.Equal(3, parameters.DecimalDigits);
            Assert.Equal(100.0, parameters.CanCapacity);

            // No save is called: a fresh object reads these values back, so each setter writes to
            // the file at once.
            parameters.EmptyValue = 12.5;
            parameters.DecimalDigits = 2;
            ParameterConfig again = new ParameterConfig(file);
            again.GetParametersConfig();
            Assert.Equal(12.5, again.EmptyValue);
            Assert.Equal(2, again.DecimalDigits);
        }

        [Fact]
        public void MaintenanceSettingsLoadFromTheShippedFileAndSave()
        {
            string dir = Dir("maint");
            File.Copy(TestRoot.File("Config/MaintenanceConfig.xml"), Path.Combine(dir, "MaintenanceConfig.xml"));
            MaintenanceConfig maintenance = new MaintenanceConfig(Path.Combine(dir, "MaintenanceConfig.xml"));
            // The two values read here are set back by the end of this test.
            Assert.Equal(8000, maintenance.J_TimerInterval);
            Assert.Equal("L", maintenance.R_RefillAmountUnit);

            // The new values reach the file with no save call, as the following Load shows.
            maintenance.R_RefillAmount = 1.5;
            maintenance.J_TimerInterval = 5000;
            XmlDocument doc = Load(dir, "MaintenanceConfig.xml");
            Assert.Equal("1.5", doc.SelectSingleNode("*/Refill/RefillAmount").InnerText);
            Assert.Equal("5000", doc.SelectSingleNode("*/JobStatus/TimerInterval").InnerText);
            // the values are static: put them back for other tests
            maintenance.J_TimerInterval = 8000;
            maintenance.R_RefillAmount = 0;
        }

        [Fact]
        public void JobSettingsAndProjectLanguagesLoad()
        {
            // The shipped job file is read in place and never written, so it is not copied.
            JobInfoConfig job = new JobInfoConfig(TestRoot.File("Config/JobConfig.xml"));
            Assert.Equal(1, job.G_JobID);
            Assert.Equal(1, job.G_JobSequence);
            Assert.Equal(0, job.G_SmartPurge);

            string dir = Dir("proj");
            Write(dir, "ProjectLanguageConfig.xml", "<Config><Softwares>" +
                "<Software><Code>1</Code><Name>Tint</Name><LanguageID>1033</LanguageID></Software>" +
                "<Software><Code>2</Code><Name>Tool</Name><LanguageID>2052</LanguageID></Software></Softwares></Config>");
            ProjectLanguage projects = new ProjectLanguage(Path.Combine(dir, "ProjectLanguageConfig.xml"));
            Assert.Equal("Tool", projects.GetProjectNameByCode(2));
            Assert.Equal(2052, projects.GetSelectIDByCode(2));
            // An unknown code gives an empty name instead of throwing.
            Assert.Equal("", projects.GetProjectNameByCode(9));
        }

        [Fact]
        public void ScaleSettingsFollowTheCurrentScale()
        {
            // ScaleInfoConfig takes no path and reads Scale.xml from this shared folder, so any
            // file already there is kept and written back at the end.
            string dir = TestRoot.File("Dispenser/Scale");
            Directory.CreateDirectory(dir);
            string shipped = Path.Combine(dir, "Scale.xml");
            string keep = File.Exists(shipped) ? File.ReadAllText(shipped) : null;
            Write(dir, "Scale.xml", "<Scale><CurrentScale>AS220Scale</CurrentScale><Setup>" +
                "<NONE/><AS220Scale PortName=\"COM3\" DataBits=\"8\" BaudRate=\"9600\" Parity=\"None\" StopBits=\"One\"/>" +
                "<TE3202Scale PortName=\"COM4\" DataBits=\"7\" BaudRate=\"1200\" Parity=\"Odd\" StopBits=\"Two\"/></Setup></Scale>");
            // CurrentScale names which child of Setup supplies PortName, BaudRate, Parity and the
            // other serial settings.
            ScaleInfoConfig scale = new ScaleInfoConfig();
            Assert.Equal(ScaleType.AS220Scale, scale.CurrentScale);
            Assert.Equal("COM3", scale.PortName);
            Assert.Equal(9600, scale.BaudRate);

            // BaudRate is changed while AS220Scale is current, so the value goes to that scale's
            // attribute.
            scale.BaudRate = 4800;
            // Switching the scale makes the properties read the TE3202Scale attributes, COM4 and
            // Odd, and writes the new name to CurrentScale.
            scale.CurrentScale = ScaleType.TE3202Scale;
            Assert.Equal("COM4", scale.PortName);
            Assert.Equal(Parity.Odd, scale.Parity);
            XmlDocument doc = Load(dir, "Scale.xml");
            Assert.Equal("TE3202Scale", doc.SelectSingleNode("Scale/CurrentScale").InnerText);
            // The file shows both writes: the new current scale and the 4800 kept on the
            // AS220Scale node.
            Assert.Equal("4800", doc.SelectSingleNode("Scale/Setup/AS220Scale/@BaudRate").Value);
            // The shared file is restored, or deleted if there was none before the test.
            if (keep == null) File.Delete(shipped); else File.WriteAllText(shipped, keep);
        }

        [Fact]
        public void MixersAndTheirWeightTimesAreEditedAndSaved()
        {
            string dir = Dir("mixer");
            // Each Weight node holds "weight,times"; "5.5,120" becomes MixTimeList[1] with weight
            // 5.5 and 120 times.
            string file = Write(dir, "MaxerInfo.xml", "<Mixings><Mixing><MixingStatus>1</MixingStatus><AddressCode>7</AddressCode>" +
                "<MixingName>M7</MixingName><MaxMixWeight>20</MaxMixWeight><IsUpdateMixTime>0</IsUpdateMixTime>" +
                "<MixingMixTime><Weight>1,60</Weight><Weight>5.5,120</Weight></MixingMixTime></Mixing></Mixings>");
            MixerContorls mixers = new MixerContorls(file);
            mixers.InitMixers();
            Assert.Single(mixers);
            MixersControl m7 = mixers[0];
            Assert.Equal("7", m7.MixerCode);
            Assert.Equal(5.5, m7.MixTimeList[1].weight);
            Assert.Equal(120, m7.MixTimeList[1].times);

            // A weight that is no number changes neither the file nor the list.
            Assert.False(mixers.AddWeightTimes(m7, "ten", "300"));
            // The rejected edit leaves the "1,60" node in place, which is why GetNodeByText still
            // finds it below.
            Assert.False(mixers.EditWeightTimes(m7, 0, mixers.GetNodeByText("7", "1", "60"), "two", "90"));
            Assert.Null(mixers.GetNodeByText("7", "ten", "300"));
            Assert.NotNull(mixers.GetNodeByText("7", "1", "60"));
            Assert.Equal(2, m7.MixTimeList.Count);
            // After these three calls the list is 2 for weight 1, then 10 with 300 times: the add
            // appended, the edit replaced the first entry and the delete removed "5.5,120".
            Assert.True(mixers.AddWeightTimes(m7, "10", "300"));
            Assert.True(mixers.EditWeightTimes(m7, 0, mixers.GetNodeByText("7", "1", "60"), "2", "90"));
            Assert.True(mixers.DelWeightTimes(m7, 1, mixers.GetNodeByText("7", "5.5", "120")));
            // The added mixer is found below by the text "100", so EditMixer locates the new node
            // by that code and writes code 8 and name M8 into it.
            MixersControl added = mixers.AddMixer();
            added.MixerCode = "8";
            added.MixerName = "M8";
            Assert.True(mixers.EditMixer(mixers.GetMixerNodeByText("100"), added));
            // Until SaveXml the edits stay in the loaded document; the reload below reads the
            // saved file.
            Assert.True(mixers.SaveXml(Path.Combine(dir, "MaxerInfo.xml")));

            MixerContorls again = new MixerContorls(file);
            again.InitMixers();
            Assert.Equal(2, again.Count);
            Assert.Equal(2, again[0].MixTimeList.Count);
            Assert.Equal(2.0, again[0].MixTimeList[0].weight);
            Assert.Equal(300, again[0].MixTimeList[1].times);
            Assert.Equal("M8", again[1].MixerName);
            // The added mixer reloads with three weight-time entries, none of which were set in
            // this test.
            Assert.Equal(3, again[1].MixTimeList.Count);

            // DelMixer removes the Mixing node whose code is 8; after saving, only mixer 7 is left
            // in the file.
            Assert.True(again.DelMixer(again.GetMixerNodeByText("8")));
            again.SaveXml(Path.Combine(dir, "MaxerInfo.xml"));
            Assert.Equal(1, Load(dir, "MaxerInfo.xml").SelectNodes("Mixings/Mixing").Count);
        }

        /// <summary>A driver file with two canisters and two channels (channel 2 holds canister 1), its
        /// level file and a calibration profile.</summary>
        static string WriteDriver(string dir, string stateFile)
        {
            // The level file holds the changing values: canister amounts and refill times, and per
            // channel the last dispense time and jam count.
            Write(dir, "Demo.Lev", "<Level><Canisters><Canister1><CurrentAmount>1.5</CurrentAmount>" +
                "<LastRefill>1/2/2024 10:00:00 AM</LastRefill></Canister1></Canisters>" +
                "<Channels><Channel1><LastDispenser>1/3/2024 8:00:00 AM</LastDispenser><GivesMouthJam>0</GivesMouthJam></Channel1>" +
                "<Channel2><LastDispenser>1/4/2024 8:00:00 AM</LastDispenser></Channel2></Channels></Level>");
            // {0} is the channel number and {1} the canister it holds. Calibration points are
            // "step,amount", so CD2 means 2000 steps give an amount of 2.
            string channel = "<Channel{0}><ChannelID>{0}</ChannelID><Pos>{0}</Pos><CanisterID>{1}</CanisterID><PumpType>60ml</PumpType>" +
                "<StepperUpSpeed>7</StepperUpSpeed><PurgeAmount>0.3</PurgeAmount><PurgeInterVal>24</PurgeInterVal>" +
                "<MinimumSteps>10</MinimumSteps><PrimingInterVal>5</PrimingInterVal><FeedbackUsage>0</FeedbackUsage>" +
                "<RatingAmount>0.1</RatingAmount><RatingStep>150</RatingStep><CalibrationDate>5/6/2024 12:00:00 AM</CalibrationDate>" +
                "<Calibration count=\"3\"><CD1>1000,1</CD1><CD2>2000,2</CD2><CD3>5000,4</CD3></Calibration></Channel{0}>";
            return Write(dir, "Demo.CCA", "<DriverInfo><Dispenser><ID>D1</ID><Type>PistonPump</Type><SerialCode>COM5</SerialCode>" +
                "<Simulate>1</Simulate><DispenserStateFile>" + stateFile + "</DispenserStateFile><MaxBarrel>2</MaxBarrel>" +
                "<LargeDefineAmount>50.5</LargeDefineAmount><IntegratedControl>1</IntegratedControl></Dispenser>" +
                "<SimulationDelays><OpenValue>3</OpenValue></SimulationDelays><Punch><PunchInstalled>1</PunchInstalled><PunchUpSpeed>9</PunchUpSpeed></Punch>" +
                "<Canisters>2</Canisters>" +
                "<Canister1><CanisterID>1</CanisterID><ComponentID>WH</ComponentID><ComponentDensity>1.2</ComponentDensity>" +
                "<MaxLevel>2</MaxLevel><MinLevel>0.1</MinLevel><WarnLevel>0.3</WarnLevel><Disabled>0</Disabled></Canister1>" +
                "<Canister2><CanisterID>2</CanisterID><ComponentID>BK</ComponentID><Disabled>1</Disabled></Canister2>" +
                "<ChannelDefaults><SpacePostion>1</SpacePostion><DripDelay>4</DripDelay></ChannelDefaults><Channels>2</Channels>" +
                string.Format(channel, 1, 2) + string.Format(channel, 2, 1) +
                "<CalibrationProFile><Profile Name=\"Std\" PumpType=\"60ml\"><Point>A1;O0.5;D3;2</Point><Point>A5;O1;D2;1</Point></Profile></CalibrationProFile>" +
                "</DriverInfo>");
        }

        /// <summary>Drops the shared driver file object, so the next use reads the files again.</summary>
        static void Reopen(string dir)
        {
            // The other driver file names a different level file, so the shared object no longer
            // matches the test's driver file.
            string other = Write(dir, "Other.CCA", "<DriverInfo><Dispenser><DispenserStateFile>Other.Lev</DispenserStateFile></Dispenser></DriverInfo>");
            DriverFile.Instance(other);
        }

        [Fact]
        public void DriverSettingsAreReadFromTheDriverFile()
        {
            string dir = Dir("drv");
            string cca = WriteDriver(dir, "Demo.Lev");
            // The Dispenser node gives ID, Type and the SerialCode shown as DataLink; OpenValue
            // comes from SimulationDelays and the punch values from Punch.
            DriverConfig config = new DriverConfig(cca, null);
            Assert.Equal("D1", config.ID);
            Assert.Equal("PistonPump", config.Type);
            Assert.Equal("COM5", config.DataLink);
            Assert.Equal(1, config.Simulate);
            Assert.Equal(3, config.OpenValue);
            Assert.Equal(1, config.PunchInstalled);
            Assert.Equal(9, config.PunchUpSpeed);
            Assert.Equal(1, config.IntegratedControl);
            // SaveDispenserInfo writes the named child of DriverInfo/Dispenser straight to the
            // file.
            config.SaveDispenserInfo("SerialCode", "COM9");
            Assert.Equal("COM9", Load(dir, "Demo.CCA").SelectSingleNode("DriverInfo/Dispenser/SerialCode").InnerText);

            CalibratorInfo calibrator = new CalibratorInfo(cca);
            // Picking a profile by name fills PumpType and the points from that Profile node; the
            // second point "A5;O1;D2;1" gives amount 5 and degree 2.
            calibrator.CurrentCalibratorPorFile = "Std";
            Assert.Equal("60ml", calibrator.PumpType);
            Assert.Equal(2, calibrator.CurrentCalibratorPoints.Count);
            Assert.Equal(5f, calibrator.CurrentCalibratorPoints[1].Amount);
            Assert.Equal(2, calibrator.CurrentCalibratorPoints[1].degree);
        }

        [Fact]
        public void ChannelValuesAreReadAndWrittenUnderTheirFileNames()
        {
            string dir = Dir("chan");
            string cca = WriteDriver(dir, "Demo.Lev");
            ChannelContorls channels = new ChannelContorls(cca);
            channels.InitChannels();
            Assert.Equal(2, channels.Count);
            Assert.Equal(1, channels.SpacePostion);
            Assert.Equal(4, channels.DripDelay);
            // Channel 2 holds canister 1, so the lookup by canister returns channel 2, and its
            // position is 2.
            ChannelContorl channel = channels.GetChannelContorlByCanisterId(1);
            Assert.Equal(2, channel.ChannelId);
            Assert.Equal(2, channels.GetPosByCanisterId(1));
            // An unknown canister gives position 0 from GetPosByCanisterId but throws from
            // GetChannelContorlByCanisterId.
            Assert.Equal(0, channels.GetPosByCanisterId(7));
            Assert.Equal(7, channel.StepPerUpSpeed);
            Assert.Equal(0.3, channel.PurgeAmout);
            // LastDispenser comes from the level file's Channel2 node, not from the driver file.
            Assert.Equal(new DateTime(2024, 1, 4, 8, 0, 0), channel.LastDispenser);
            Assert.Throws<ChannelContorlException>(() => channels.GetChannelContorlByCanisterId(7));

            // every setter writes the item its reader reads
            channel.StepPerUpSpeed = 8;
            channel.StepPerDownSpeed = 6;
            channel.PurgeAmout = 0.5;
            channel.MiniMumSteps = 20;
            channel.PrimingInterval = 6;
            channel.PrimingStrokesBeforePurge = 3;
            channel.FeedbackUsage = 1;
            channel.GivesMouthJam = 2;
            channel.LastDispenser = new DateTime(2024, 2, 1, 9, 30, 0);
            channels.DripDelay = 5;
            // a channel missing from the file is added to it by its first setting
            new ChannelContorl(cca, 3).CanisterID = 5;
            Assert.Equal("5", Load(dir, "Demo.CCA").SelectSingleNode("DriverInfo/Channel3/CanisterID").InnerText);
            // The shared driver-file object is replaced, so the objects below read the files from
            // disk instead of the values already loaded.
            Reopen(dir);
            channels = new ChannelContorls(cca);
            channels.InitChannels();
            channel = channels.GetChannelContorlByChannelId(2);
            Assert.Equal(8, channel.StepPerUpSpeed);
            Assert.Equal(6, channel.StepPerDownSpeed);
            Assert.Equal(0.5, channel.PurgeAmout);
            Assert.Equal(20, channel.MiniMumSteps);
            Assert.Equal(6, channel.PrimingInterval);
            Assert.Equal(3, channel.PrimingStrokesBeforePurge);
            Assert.Equal(1, channel.FeedbackUsage);
            Assert.Equal(2, channel.GivesMouthJam);
            Assert.Equal(new DateTime(2024, 2, 1, 9, 30, 0), channel.LastDispenser);
            Assert.Equal(5, channels.DripDelay);
            // GivesMouthJam is written to the level file, where channel 2 had no such node before.
            Assert.Equal("2", Load(dir, "Demo.Lev").SelectSingleNode("Level/Channels/Channel2/GivesMouthJam").InnerText);
        }

        [Fact]
        public void CanisterValuesAreReadAndWrittenAtOnce()
        {
            string dir = Dir("can");
            string cca = WriteDriver(dir, "Demo.Lev");
            CanisterContorls canisters = new CanisterContorls(cca);
            canisters.InitCanisters();
            // CanisterCount is the Canisters value, 2; MaxBarrel and LargeDefineAmount come from
            // the Dispenser node.
            Assert.Equal(2, canisters.CanisterCount);
            Assert.Equal(2, canisters.MaxBarrel);
            Assert.Equal(50.5, canisters.LargeDefineAmount);
            CanisterContorl white = canisters.GetCanisterContorlByCanisterId(1);
            Assert.Equal("WH", white.ComponentId);
            Assert.Equal(1.2, white.ComponentDensity);
            // CurrentAmount and LastRefill come from the level file's Canister1 node.
            Assert.Equal(1.5, white.CurrentAmount);
            Assert.Equal(new DateTime(2024, 1, 2, 10, 0, 0), white.LastRefill);
            // a disabled canister is not picked for its colorant
            Assert.Equal(0, canisters.GetCanisterByComponentId("BK"));
            Assert.Equal(1, canisters.GetCanisterByComponentId("WH"));
            Assert.Equal(0, canisters.CurrentPos);
            // The level file has no Canister2 node, so its amount reads as 0.
            Assert.Equal(0.0, canisters[1].CurrentAmount);
            Assert.Throws<CanisterContorlException>(() => canisters.GetCanisterContorlByCanisterId(9));

            // Each setter writes at once; no save is called before Reopen.
            white.CurrentAmount = 0.75;
            white.LastRefill = new DateTime(2024, 3, 1, 7, 0, 0);
            white.ComponentId = "RD";
            canisters[1].CurrentAmount = 1;
            // With canister 2 enabled again, looking up BK below finds canister 2.
            canisters[1].Disabled = 0;
            Reopen(dir);
            canisters = new CanisterContorls(cca);
            canisters.InitCanisters();
            Assert.Equal(0.75, canisters[0].CurrentAmount);
            Assert.Equal(new DateTime(2024, 3, 1, 7, 0, 0), canisters[0].LastRefill);
            Assert.Equal("RD", canisters[0].ComponentId);
            Assert.Equal(1.0, canisters[1].CurrentAmount);
            Assert.Equal(2, canisters.GetCanisterByComponentId("BK"));
            // The amount is written into the level file even though Canister2 had no node there
            // before.
            Assert.Equal("1", Load(dir, "Demo.Lev").SelectSingleNode("Level/Canisters/Canister2/CurrentAmount").InnerText);
        }

        [Fact]
        public void AmountsBecomeStepsByTheCalibrationTable()
        {
            string dir = Dir("steps");
            ChannelContorls channels = new ChannelContorls(WriteDriver(dir, "Demo.Lev"));
            channels.InitChannels();
            ChannelContorl channel = channels[0];
            // Points (amount, step) are (1, 1000), (2, 2000) and (5, 5000). An amount of 0 gives 0
            // steps.
            Assert.Equal(0, channel.GetSetpByCalibration(0));
            // below RatingAmount the rating step is used
            Assert.Equal(150, channel.GetSetpByCalibration(0.05));
            // 1.5 lies between 1 and 2: 1000 + 0.5 × 1000 = 1500. An amount of 3 lies between 2
            // and 4: 2000 + 0.5 × 3000 = 3500.
            Assert.Equal(1500, channel.GetSetpByCalibration(1.5));
            Assert.Equal(2000, channel.GetSetpByCalibration(2));
            Assert.Equal(3500, channel.GetSetpByCalibration(3));
            // above the last point the last two points are extended
            Assert.Equal(6500, channel.GetSetpByCalibration(5));
            // The maximum is the largest amount in the table, 4.
            Assert.Equal(4, channel.GetCalibrationMax());

            // an edited point without samples (degree 0) is left out of the steps as out of the file
            Assert.True(channel.EditCalibrationValue(new List<CheckData> {
                new CheckData { Step = 1000, Amount = 1.5, degree = 1 }, new CheckData { Step = 2000, Amount = 2, degree = 0 },
                new CheckData { Step = 4000, Amount = 7, degree = 2 } }));
            // The maximum of 3.5 equals 7 divided by degree 2. With points (1.5, 1000) and (3.5,
            // 4000), an amount of 2.5 gives 1000 + 1.0 / 2.0 × 3000 = 2500.
            Assert.Equal(3.5, channel.GetCalibrationMax());
            Assert.Equal(2500, channel.GetSetpByCalibration(2.5));
            // a copied table pastes back with the same amounts under a decimal comma
            System.Collections.Hashtable copied = new System.Collections.Hashtable();
            // CopyCalibrationValue fills the Hashtable passed by ref with the table that
            // PasteCalibrationValue takes back.
            Assert.True(channel.CopyCalibrationValue(ref copied));
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The paste runs under a culture that writes decimals with a comma; the finally
            // restores the thread culture so later tests parse as before.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.True(channel.PasteCalibrationValue(copied));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            // The same maximum and steps after the paste show that the amounts were read back
            // unchanged under the comma culture.
            Assert.Equal(3.5, channel.GetCalibrationMax());
            Assert.Equal(2500, channel.GetSetpByCalibration(2.5));
        }

        [Fact]
        public void TheLevelFileIsMadeOnceAndFoundAgain()
        {
            string dir = Dir("lev");
            // An empty DispenserStateFile and a deleted level file make DriverFile.Instance create
            // the level file and record its name in the driver file.
            string cca = WriteDriver(dir, "");
            File.Delete(Path.Combine(dir, "Demo.Lev"));
            DriverFile driver = DriverFile.Instance(cca);
            Assert.True(File.Exists(Path.Combine(dir, "Demo.Lev")));
            Assert.Equal("Demo.Lev", Load(dir, "Demo.CCA").SelectSingleNode("DriverInfo/Dispenser/DispenserStateFile").InnerText);
            Reopen(dir);
            // After the shared object is replaced, a fresh Instance for the same driver file reads
            // the recorded name and finds the same level file.
            Assert.Equal(driver.LevelConfigFile, DriverFile.Instance(cca).LevelConfigFile);
        }

        [Fact]
        public void ColorantsAreReadFromTheComponentFile()
        {
            string dir = Dir("comp");
            Write(dir, "ComponentConfig.xml", "<ComponentConfig><Components>" +
                "<Component ComponentIndex=\"1\" ComponentCode=\"WH\" ComponentName=\"White\" Density=\"1.2\" RGB=\"16777215\" PRI=\"2\" />" +
                "</Components></ComponentConfig>");
            DataTable table = new ComponentConfig(Path.Combine(dir, "ComponentConfig.xml")).GetDataTable();
            Assert.Equal(1, table.Rows.Count);
            // Each attribute of the Component node becomes one column in attribute order, and
            // every value is kept as a string.
            Assert.Equal(new object[] { "1", "WH", "White", "1.2", "16777215", "2" }, table.Rows[0].ItemArray);
        }
    }
}
