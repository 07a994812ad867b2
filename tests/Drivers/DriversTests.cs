/*
 * Builds commands from a private copy of the demo driver and level files, and checks the frame
 * payloads, stroke splitting and canister order for the piston pump protocol and the injected pump
 * protocol. Cca copies the files once and returns their path under
 * ConfigurationMain.DispenserPath. NewCommand loads canisters and channels from that path and
 * wires them into a command, while Job and Dispense turn colorant and amount pairs into a
 * DispenserContorls filled by one of the two builders. Payload strips and checks each frame, so
 * the assertions compare plain command text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SollaTra.Drivers;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>
    /// 009's serial frames and the command lists of the two dispenser protocols, built from the
    /// shipped demo machine (app/Dispenser/Demo: PistonPump, 6 canisters WH BK RD YE BU GN on
    /// positions 1-6, 60 ml pumps calibrated 407,1 / 2037,5 / 8150,20 / 24450,60).
    /// </summary>
    public class DriversTests
    {
        /// <summary>
        /// Static and cached, so all tests in the class share one copy, created on first use.
        /// </summary>
        static string cca;

        /// <summary>A private copy of the shipped demo files (other tests change the runtime copy).</summary>
        static string Cca
        {
            get
            {
                if (cca == null)
                {
                    // A random six-hex-digit suffix keeps this folder apart from the folders of
                    // earlier runs.
                    string name = "DriversCmd" + Guid.NewGuid().ToString("N").Substring(0, 6);
                    string dir = TestRoot.File("Dispenser/" + name);
                    System.IO.Directory.CreateDirectory(dir);
                    foreach (string f in new[] { "Demo.CCA", "Demo.Lev" })
                        System.IO.File.Copy(System.IO.Path.Combine(TestRoot.RepoRoot, "app/Dispenser/Demo/" + f), System.IO.Path.Combine(dir, f));
                    cca = ConfigurationMain.DispenserPath + "\\" + name + "\\Demo.CCA";
                }
                return cca;
            }
        }

        /// <summary>The payload of a frame, after checking STX, ETX and the checksum.</summary>
        static string Payload(string frame)
        {
            Assert.Equal('\x02', frame[0]);
            Assert.Equal('\x03', frame[frame.Length - 1]);
            // The payload sits between STX and the two checksum digits before ETX, so it is four
            // characters shorter than the frame.
            string payload = frame.Substring(1, frame.Length - 4);
            int sum = payload.Sum(c => (int)c);
            // The checksum is the two's complement of the character sum modulo 256, written as two
            // uppercase hex digits. For "VO": 86 + 79 = 165, and 256 - 165 = 91, giving "5B". The
            // outer % 256 turns a sum divisible by 256 into "00" rather than "100".
            Assert.Equal(((256 - sum % 256) % 256).ToString("X2"), frame.Substring(frame.Length - 3, 2));
            return payload;
        }

        static string[] Payloads(IEnumerable<string> frames)
        {
            return frames.Select(Payload).ToArray();
        }

        static ICommand NewCommand(ICommand command, out ChannelContorls channels, out CanisterContorls canisters)
        {
            // Sets the locale on the driver file object that the driver keeps for this path, which
            // the objects below then load.
            DriverFile.Instance(Cca).LocaleID = 1033;
            canisters = new CanisterContorls(Cca);
            canisters.InitCanisters();
            channels = new ChannelContorls(Cca);
            channels.InitChannels();
            command.DriverInfo = new DriverConfig(Cca, null);
            command.Canisters = canisters;
            command.Channels = channels;
            return command;
        }

        /// <summary>
        /// The pairs alternate name and amount, and each amount must be a boxed double (5.0, not
        /// 5), otherwise the cast throws InvalidCastException.
        /// </summary>
        static DispenseJob Job(params object[] pairs)
        {
            DispenseJob job = new DispenseJob();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                job.AddIngredient(new Ingredient((string)pairs[i], 0, (double)pairs[i + 1], 100, 0, 0, AmountUnit.unitLiter));
            }
            return job;
        }

        /// <summary>
        /// The starting position is set as both CurrentCanister and CurrentCanisterId, and a6
        /// chooses the A6 builder over the plain one.
        /// </summary>
        static DispenserContorls Dispense(ChannelContorls channels, CanisterContorls canisters, int current, bool a6, DispenseJob job)
        {
            DispenserContorls dc = new DispenserContorls(channels, canisters);
            dc.LocaleID = 1033;
            dc.CurrentCanister = current;
            dc.CurrentCanisterId = current;
            if (a6)
                dc.BuildDispenserCommandA6(job);
            else
                dc.BuildDispenserCommand(job);
            return dc;
        }

        [Fact]
        public void FramesCarryTheTwosComplementChecksumBetweenStxAndEtx()
        {
            // OpenValve is stored as a complete frame, so it is compared whole.
            Assert.Equal("\x02VO5B\x03", CmddeFiniens.OpenValve);
            Assert.Equal("GT12", Payload(CmddeFiniens.CanisterToPosition(12)));
            Assert.Equal("MS0301200", Payload(CmddeFiniens.StepMotorAscend(3, 1200)));
            // 300 is written as four hex digits: 0x12C gives "012C".
            Assert.Equal("BP1A012C", Payload(CmddeFiniens.ModificationStartupParameter("1A", 300)));
            Assert.Equal("DS550004075", Payload(CmddeFiniens.DispenserCommand(5, 5, 4075)));
            Assert.Equal("HY0010004005", Payload(CmddeFiniens.MixerHYCode("1", 5, 4)));
            // Handshake frames have no checksum.
            Assert.Equal("\x02\x16\x03", CmddeFiniens.HandSYN);
            Assert.Equal("\x02\x09\x03", CmddeFiniens.HandBYE);
        }

        [Fact]
        public void PistonPumpInitPurgeAndTwoColorantDispense()
        {
            ChannelContorls channels;
            CanisterContorls canisters;
            ICommand command = NewCommand(new Command(), out channels, out canisters);

            Assert.Equal(new[] { "VI", "BI", "GI1", "BP0D0001", "RC1A", "BP1A0017", "BP0A003C", "BP09000A" }, Payloads(command.Init()));

            PurgeContorls purges = new PurgeContorls(channels, canisters);
            purges.LocaleID = 1033;
            purges.Purge(2);
            // 1 ml purge = 407 steps, raised by ExtraSteps 1200 and MotorHome 400.
            Assert.Equal(new[] { "SS03", "GT02", "SS05", "MS0502007", "MS1501200", "VO", "MS1500407", "VC", "BI" },
                Payloads(command.Purge(purges, 2)));

            // 10 ml lies between the 5 ml and 20 ml points: 2037 + 5 × (8150 − 2037) / 15 ≈
            // 4074.7, which rounds to 4075. Each MS move adds 1600 steps to the dispensed steps,
            // as in 4075 + 1600 = 5675 and 2037 + 1600 = 3637.
            DispenserContorls dc = Dispense(channels, canisters, 1, false, Job("RD", 5.0, "WH", 10.0));
            // From position 1, WH (canister 1) first; 10 ml interpolates to 4075 steps, 5 ml is 2037.
            Assert.Equal(new[] {
                "SS03",
                "GT01", "MS0505675", "YS000", "MS1501200", "VO", "MS1504075", "YS000", "VC", "BI",
                "GT03", "MS0503637", "YS000", "MS1501200", "VO", "MS1502037", "YS000", "VC", "BI" },
                Payloads(command.Dispense(dc)));
        }

        [Fact]
        public void AmountsOverOneStrokeAreSplitIntoStrokes()
        {
            ChannelContorls channels;
            CanisterContorls canisters;
            NewCommand(new Command(), out channels, out canisters);
            // Max stroke 60 ml: 250 ml is a homed full stroke, two full strokes, then the last
            // 70 ml as two halves; DispenserAmount counts up to the whole amount.
            DispenserContorls dc = Dispense(channels, canisters, 1, false, Job("BK", 250.0));
            Assert.Equal(5, dc.Count);
            Assert.Equal(new[] { 60.0, 60.0, 60.0, 35.0, 35.0 }, Enumerable.Range(0, 5).Select(i => dc[i].Amount).ToArray());
            Assert.Equal(new[] { 60.0, 120.0, 180.0, 215.0, 250.0 }, Enumerable.Range(0, 5).Select(i => dc[i].DispenserAmount).ToArray());
            // Only the first stroke carries the 400 homing steps.
            Assert.Equal(new[] { 400, 0, 0, 0, 0 }, Enumerable.Range(0, 5).Select(i => dc[i].HomeSteps).ToArray());
        }

        [Fact]
        public void TurntableVisitsTheNearestCanisterFirstEitherWayRound()
        {
            ChannelContorls channels;
            CanisterContorls canisters;
            NewCommand(new Command(), out channels, out canisters);
            // On the demo machine RD is canister 3 and WH is canister 1.
            DispenseJob job = Job("RD", 5.0, "WH", 5.0);
            // Six positions in a ring: from 6, canister 1 is one step on; from 4, canister 3 is.
            DispenserContorls fromSix = Dispense(channels, canisters, 6, false, job);
            Assert.Equal(new[] { 1, 3 }, new[] { fromSix[0].CanisterId, fromSix[1].CanisterId });
            DispenserContorls fromFour = Dispense(channels, canisters, 4, false, job);
            Assert.Equal(new[] { 3, 1 }, new[] { fromFour[0].CanisterId, fromFour[1].CanisterId });
        }

        [Fact]
        public void InjectedPumpRunsEachEntryAsOneDrawAndPushRun()
        {
            ChannelContorls channels;
            CanisterContorls canisters;
            ICommand command = NewCommand(new PistonPumpAndInjectedCommand(), out channels, out canisters);

            // The driver reads no init replies of this protocol: no 1A read, and none restored.
            Assert.Equal(new[] { "VI", "BI", "GI1", "BP0D0001", "BP1A0017", "BP0A003C", "BP09000A" }, Payloads(command.Init()));
            // Starting a shutdown in this protocol is the single DW frame.
            Assert.Equal(new[] { "DW" }, Payloads(command.StartShutdown()));

            PurgeContorls purges = new PurgeContorls(channels, canisters);
            purges.LocaleID = 1033;
            purges.Purge(2);
            // The purge is one DS run of the bare 407 steps for 1 ml, without the 1600 extra steps
            // of the piston pump's 2007.
            Assert.Equal(new[] { "WM02", "SS03", "GT02", "SS05", "DS550000407", "BI" }, Payloads(command.Purge(purges, 2)));

            // 150 ml is extrapolated past the 60 ml point at (24450 − 8150) / 40 = 407.5 steps per
            // ml: 24450 + 90 × 407.5 = 61125.
            DispenserContorls dc = Dispense(channels, canisters, 1, true, Job("RD", 5.0, "WH", 150.0));
            // No stroke limit: 150 ml is one run.
            Assert.Equal(new[] {
                "WM00", "SS03",
                "GT01", "DS550061125", "YS000", "BI",
                "GT03", "DS550002037", "YS000", "BI" },
                Payloads(command.Dispense(dc)));
        }
    }
}
