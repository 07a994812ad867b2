/*
 * Runs calibration and verification dispenses for single canisters over the configured data link.
 * The constructor reads the driver configuration, picks a virtual or real port by the Simulate
 * setting, loads the canisters and chooses a command builder by the configured protocol. Both
 * public methods turn a request into a step command through that builder, send it through the
 * shared port, and wrap failures in driver exceptions.
 */
using System;
using System.Windows.Forms;
using SollaTra.Systems.Configuration;
using SollaTra.Scale.Drivers;

namespace SollaTra.Drivers
{
	 internal class CalibratorDriver {
	 	
		private const string ClassName = "SollaTra.Drivers.CalibratorDriver";
	 	private IPort comPort;
	 	private CanisterContorls cans;
	 	private ChannelContorls channels;
	 	private string xmlFile;
		private DriverFile driverFile;		
		private DispenserContorls dc;
		private int currentCan;	 	
		private ICommand cmd;
		private DriverConfig cfg;
		private SollaTra.Language.DriverLanguage lang;
		
		private DispenserProtocol dispenserType;
		/// <summary>
		/// Parses the protocol name without regard to case; an unknown or null name yields NoKindow
		/// instead of throwing.
		/// </summary>
		private DispenserProtocol GetEnumDispenserType(string Type) {
			try{
				return (DispenserProtocol)System.Enum.Parse(typeof(DispenserProtocol), Type, true);
			} catch {
				return DispenserProtocol.NoKindow; 
			}
		}
		public DispenserProtocol DispenserType{
			get { return dispenserType; }
		}
		public CalibratorDriver(string DriverConfigFile, SollaTra.Systems.Configuration.ChannelContorls channelcontrols){
			
			cfg = new DriverConfig(DriverConfigFile, lang);
			
			xmlFile = DriverConfigFile;
					
			driverFile = DriverFile.Instance(xmlFile);
			driverFile.LocaleID = 1033;
			// Simulate 1 uses the same simulated machine as DispenserDriver, which has opened it.
			if (cfg.Simulate == 1)
				comPort = VirtualPort.Instance(cfg.DataLink);
			else
				comPort = Port.Instance(cfg.DataLink);
			comPort.LanguageID = driverFile.LocaleID;				
			
			lang = driverFile.LanguageInfo;
			
		  	cans = new CanisterContorls(DriverFile.XmlFile);
			cans.InitCanisters();
			
			channels = channelcontrols;
			
			// The dispenser controls and the command builder get the same canister and channel
			// objects, so changes made through one are seen by the other.
			dc = new DispenserContorls(channels, cans);
			dc.LocaleID = driverFile.LocaleID; 
			
			dispenserType = GetEnumDispenserType(cfg.Type);
			// NoKindow leaves cmd unset, so the assignments below throw.
			switch(dispenserType){
				case DispenserProtocol.PistonPump :
					cmd = new Command(); break;
				case DispenserProtocol.PistonPumpAndInjected :
				case DispenserProtocol.ReversiblePumpAndInjected :
					cmd = new PistonPumpAndInjectedCommand(); break;
			}
			
			cmd.Canisters = cans;
			cmd.Channels = channels;

		}

		/// <summary>
		/// Sends the builder's step command for one canister. A port error keeps its own message;
		/// any other error is wrapped with the method that failed.
		/// </summary>
		public bool StartCalibrator(int CanisterID, int Step, int Round, int valueControl, int moisturizingControl) {

			try {
				return comPort.TransmittedStepCommand(cmd.DispenseStep(CanisterID, Step, Round, valueControl, moisturizingControl)); 
			} catch(PortException e) {
				throw new CalibratorDriverException(ClassName, e.Message);
			} catch (Exception error) {
				throw new CalibratorDriverException(ClassName, lang.UnbeknownError + "\n\r" + error.TargetSite.ToString() + "\n\r" + error.Message );
			}
		}
		public bool StartVerification(int CanisterID,double Amout, ref int Step, int Round, int ValueControl, int moisturizingControl){
			try{
				//clear Dispenser msg
				dc.Clear();
				// Step is reset first, so if an exception follows, the caller sees 0.
				Step = 0;
				DispenseJob job = new DispenseJob();
				
				IIngredient ig = new Ingredient();
				ig.AmountUnit = AmountUnit.unitLiter;
				ig.PreferredAmount = Amout;
				CanisterContorl can = cans.GetCanisterContorlByCanisterId(CanisterID);
				// Joins the component and the canister id; for example, component X with canister
				// 3 gives X:3.
				ig.ComponentId = can.ComponentId + ":" + CanisterID.ToString();
				ig.MaximumAmount = can.MaxLevel;
				ig.MinimumAmount = can.MinLevel;
				job.AddIngredient(ig);
				
				// Hands over the previous call's canister as CurrentCanisterId before currentCan
				// is overwritten below.
				dc.CurrentCanisterId = currentCan;
				dc.CurrentCanister = CanisterID;
				
				switch(dispenserType){
					case DispenserProtocol.PistonPump :
						dc.BuildDispenserCommand(job); break;
					case DispenserProtocol.PistonPumpAndInjected :
						dc.BuildDispenserCommandA6(job); break;
					case DispenserProtocol.ReversiblePumpAndInjected :
						break;
				}
				
				currentCan = CanisterID;				
				
				// With several dispenser entries their steps are summed, so 100 and 50 give a Step
				// of 150; with one entry its step is used directly.
				if(dc.Count > 1) {
					for (int i = 0; i < dc.Count; i++){
						Step = Step + dc[i].DispenserStep;
					}
				}else{
					Step = dc[0].DispenserStep;
				}			
			
				//Dispenser Msg				 				
				if(comPort.TransmittedStepCommand(cmd.DispenseAmout(dc, Round, ValueControl, moisturizingControl))){
					// Only a successful send stamps the canister's channel with the dispense time
					// and clears the controls; after a failed send they stay until the next call
					// clears them.
					channels.GetChannelContorlByCanisterId(can.CanisterId).LastDispenser = DateTime.Now;
					dc.Clear();
					return true;
				} else {
					return false;
				}
				
			} catch (DispenserContorlException error){					
				throw new DispenserContorlException(ClassName, error.Message);
			} catch (CanisterContorlException error) {
				throw new CanisterContorlException(ClassName, error.Message);
				
			} catch (Exception error) {
				throw new CalibratorDriverException(ClassName, lang.UnbeknownError + "\n\r" + error.TargetSite.ToString() + "\n\r" + error.Message );
			}
		}
	}
}
