/*
 * Runs the calibration profile editor and a channel's profile chooser as an operator would,
 * against the fixture's driver file, then reads that file back. The editor call is posted to the
 * UI thread, and its dialogs (browse, edit, sample points) are answered in turn. The chooser is
 * then posted and answered the same way. The finally block puts channel 1 back on the Std profile,
 * so other tests sharing the fixture find the file as before.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SollaTra.Drivers;
using SollaTra.Systems.Configuration;
using Xunit;
using static SollaTra.Tests.Dialogs;

namespace SollaTra.Tests
{
    /// <summary>009's calibration profiles as a tinting program opens them: the profile editor
    /// (Calibrator.ShowCalibrationEditor) and a channel's profile choice (Channel.SelectCalibrationProfile).</summary>
    public class CalibrationProfileTests : IClassFixture<CalibrationMachine>
    {
        readonly CalibrationMachine machine;

        public CalibrationProfileTests(CalibrationMachine machine) { this.machine = machine; }

        [Fact]
        public void AProfileInsertedForAPumpIsChosenForAChannelOfThatPump()
        {
            ChannelContorls channels = new ChannelContorls(machine.Cca);
            channels.InitChannels();
            Calibrator calibrator = new Calibrator();
            calibrator.Calibratorfile = machine.Cca;
            calibrator.channelsReturn = channels;
            calibrator.Driver = machine.Driver;
            // Init must report 0 before any dialog is opened.
            Assert.Equal(0, calibrator.Init());
            try
            {
                Func<bool> done = Post(() => calibrator.ShowCalibrationEditor(2));
                // The click on btInsert returns only once the edit dialog it opens is closed, so
                // btClose then closes the browser.
                Answer<CalibratorBrowse>(f => { Click(f, "btInsert"); Click(f, "btClose"); });
                Answer<CalibratorEdit>(f =>
                {
                    ((TextBox)Ui.Field(f, "textBox1")).Text = "Fine";
                    ((ComboBox)Ui.Field(f, "cbPump")).SelectedItem = "60ml";
                    ((ComboBox)Ui.Field(f, "cbUnit")).SelectedItem = "g";
                    Click(f, "btAdd");
                    Click(f, "btOk");
                });
                // The sample points dialog is answered with OK unchanged.
                Answer<SamplePointsEdit>(f => Click(f, "btOk"));
                Ui.WaitFor(done, "profile editor closed");

                done = Post(calibrator.GetChannelById("1").SelectCalibrationProfile);
                Answer<frmSelectCalibrationProfile>(f =>
                {
                    ListViewItem fine = ((ListView)Ui.Field(f, "lvProfiles")).Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == "Fine");
                    if (fine != null) fine.Selected = true;
                    // Cancelling when "Fine" is missing lets the posted call return, so the file
                    // assertions below report the failure instead of WaitFor timing out.
                    Click(f, fine != null ? "btOk" : "btCancel");
                });
                Ui.WaitFor(done, "profile chosen");
                XmlDocument cca = new XmlDocument();
                cca.Load(machine.Cca);
                XmlNode profile = cca.SelectSingleNode("DriverInfo/CalibrationProFile/Profile[@Name='Fine']");
                // The stored profile must keep the pump and unit chosen in the edit dialog.
                Assert.Equal("60ml g", profile.Attributes["PumpType"].Value + " " + profile.Attributes["Unit"].Value);
                Assert.Equal("Fine", cca.SelectSingleNode("DriverInfo/Channel1/CalibrationProfile").InnerText);
            }
            finally
            {
                channels = new ChannelContorls(machine.Cca);
                channels.InitChannels();
                // Runs even when an assertion fails, so the file is left with channel 1 on Std.
                channels.GetChannelContorlByChannelId(1).CalibrationProfile = "Std";
            }
        }
    }
}
