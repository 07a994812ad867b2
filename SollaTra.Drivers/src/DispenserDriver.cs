/*
 * Drives a pump-based dispenser and its mixers: StartInit loads the driver configuration,
 * canister, channel and mixer data from one file, picks the command builder for the configured
 * protocol, opens a port and sends the init command group. Public Start* calls set commandState,
 * build commands from the canister, channel, dispense and purge buffers, and send them through the
 * IPort. Their replies arrive later in ComPort_DataReceived, which uses commandState to pick a
 * reply handler and reports outcomes through the Done and progress events, resetting commandState
 * to NoTask on most completions. Error replies seen while idle are queued, and the next Start*
 * call reports the oldest one in place of its own work. Canister levels live in canisterInfo, are
 * mirrored in the ICanister list, drop as amounts are dispensed or purged, and are checked against
 * empty and warning limits; most members need StartInit to have run first.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using SollaTra.Language;
using SollaTra.Scale.Drivers;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.Controls;
using SollaTra.Systems.Function;
using SollaTra.Systems.Log;
using SollaTra.Systems.PublicManager;
namespace SollaTra.Drivers
{
	/// <summary>
	/// 起阳泵类的分料器、搅拌机、加注器的驱动和相关功能的接口类
	/// </summary>
	public class DispenserDriver : IDispenser
	{
		#region 常变量
		/// <summary>
		/// 类名――起阳泵
		/// </summary>
		private const string className = "Sollatra.DispenserDriver";
		#endregion

		#region 变量
		/// <summary>
		/// 起阳泵的通信，；按硬件设置驱动的注入类型
		/// </summary>
        private SerialPort ComPort;

        /// <summary>
        /// 串口号
        /// </summary>
        private string serialCode;

		/// <summary>
		/// 驱动程序的唯一标识
		/// </summary>
		private string id;

		/// <summary>
		/// 起阳泵的类型
		/// </summary>
		private DispenserProtocol dispenserType;

		/// <summary>
		/// 初始化状态
		/// </summary>
		private bool isInitialized;

		/// <summary>
		/// 起动注入的配置
		/// </summary>
        private IDispenseJob dispenseJob;

		/// <summary>
		/// 分料器的提桶状态
		/// </summary>
		private CanState canState;

		/// <summary>
		/// 起阳泵包含的提桶数目
		/// </summary>
		private int canisterCount;

		/// <summary>
		/// 单提桶限制的最大位置数
		/// </summary>
		private int maxBarrel;

		/// <summary>
		/// 自动化要求大量出料的界限值
		/// </summary>
		private double largeDefineAmount;

		/// <summary>
		/// 出料位置数
		/// </summary>
		private int PositionCount;

		/// <summary>
		/// 语言的编号，默认为0，为中文标准
		/// </summary>
		private int localeID;

        /// <summary>
        /// 桶提包含的桶的资料集合
        /// </summary>
        private List<ICanister> canisters;

		/// <summary>
		/// 配置文件的信息
		/// </summary>
		private DriverConfig configurationInfo;

		/// <summary>
		/// 桶提的配置信息
		/// </summary>
		private CanisterContorls canisterInfo;

		/// <summary>
		/// 通道的配置文件
		/// </summary>
		private ChannelContorls channelInfo;

		/// <summary>
		/// 配置文件的路径
		/// </summary>
		private string configFile;

        /// <summary>
        /// 发送到起阳泵的命令集合
        /// </summary>
        private List<string> commandList;

		/// <summary>
		/// 当前作业命令处理的提桶编号，特别是 purge 的时候使用
		/// </summary>
		private int currentCanister;

		/// <summary>
		/// 读事件
		/// </summary>
		private bool isEventRead;

		/// <summary>
		/// 忙碌标志
		/// </summary>
		private bool isBusy;

		/// <summary>
		/// 起阳泵命令的状态
		/// </summary>
		private JobType commandState;

		/// <summary>
		/// 起阳泵命令实现的类
		/// </summary>
		private ICommand command;

		/// <summary>
		/// 分料器语言转换的类
		/// </summary>
		private DriverLanguage lang;

		/// <summary>
		/// 分散多个提桶的编号
		/// </summary>
		private PurgeContorls purges;

		/// <summary>
		/// 分散提桶的状态
		/// </summary>
		private DispenserContorls dispensers;

		/// <summary>
		/// 收到的active事件以及数值
		/// </summary>
		private List<string> noTaskReturnValue;

		/// <summary>
		/// 配置界面
		/// </summary>
        private frmConfig frmConfigShow;

		/// <summary>
		/// 端口的状态提示
		/// </summary>
		private PortState frmPortState;

		/// <summary>
		/// 恢复配置文件的界面
		/// </summary>
		private ResumeConfig frmResumeConfig;

		/// <summary>
		/// 配置文件指定其电位器的值
		/// </summary>
		private DriverFile driverFile;

		/// <summary>
		/// 对话框唯一编号
		/// </summary>
		private int dialogId;

		/// <summary>
		/// 校准模式：禁止ACTIVE事件
		/// </summary>
		private bool calibratorMode;

		/// <summary>
		/// 重复发送的S命令次数
		/// </summary>
		private int repeatSendS;

		/// <summary>
		/// 水箱是否手动打开过
		/// </summary>
		private bool isManualOpenWaterBox;

		/// <summary>
		/// 通信接口
		/// </summary>
		private IPort comPort;

		/// <summary>
		/// 搅拌机配置
		/// </summary>
		private MixerContorls mixerInfo;

		/// <summary>
		/// 搅拌状态更新函数
		/// </summary>
		private UpdateMixerInfo updateMixerInfoCallBack;

		/// <summary>
		/// 获取搅拌状态的函数
		/// </summary>
		private GetMixerJobState getMixerJobStateCallBack;

		/// <summary>
		/// 搅拌机选择界面
		/// </summary>
		private FrmMixersList frmMixer;

		/// <summary>
		/// 搅拌时间界面
		/// </summary>
		private FrmMixerTimes frmTimes;
		#endregion

		#region 属性及相关事件
		//
		//自动化驱动是无法操作分料器加注通信过程，驱动不需要进行调试状态
		//
		#region 属性
		/// <summary>
		/// 分料器的唯一编号
		/// </summary>
		public string Id
		{
			// Taken from configurationInfo.ID by SetDispenserDriverConfiguration during StartInit,
			// so it is null before the first StartInit.
			get { return id; }
		}

		/// <summary>
		/// 分料器的类型
		/// </summary>
		public DispenserProtocol DispenserType
		{
			// Holds the enum's zero value until StartInit parses the configured Type; command
			// selection and most reply handling branch on this value.
			get { return dispenserType; }
		}

        /// <summary>
        /// 串口号
        /// </summary>
        public string SerialCode
        {
            // Copied from the configured DataLink in StartInit. Picking another port in the port
            // dialog changes comPort.SerialCode and the saved DataLink but not this field, so the
            // port error texts keep showing the name read at StartInit.
            get { return serialCode; }
        }

		/// <summary>
		/// 返回初始化状态
		/// </summary>
		public bool IsInitialized
		{
			// Set true only when TaskDone arrives in the StartInit or StartReset state; set false
			// when either fails and after a shutdown completes. SetAgitation, SetAgitaion,
			// SetRecirculation and StartShutdown test it before sending anything.
			get { return isInitialized; }
		}

		/// <summary>
		/// 定义搅拌时间
		/// </summary>
		public int AgitaionTime
		{
			// Reads straight from configurationInfo, so it needs StartInit to have loaded the
			// configuration; before that configurationInfo is null.
			get { return configurationInfo.AgitationDuration; }
		}

		/// <summary>
		/// 起动注入的配置
		/// </summary>
        public IDispenseJob DispenseJob
		{
			// The same IDispenseJob object lives for the driver's lifetime; StartDispense builds
			// commands from it and StartFinishDispense clears it on success.
			get { return dispenseJob; }
		}

		/// <summary>
		/// 分料器的当前状态,需要轮询
		/// </summary>
		public CanState CanState
		{
			// Starts as CanStateNotSupported and changes only when a prompt is issued or a sensor
			// reply reports the can placed or removed.
			get { return canState; }
		}

		/// <summary>
		/// 分料器的桶提数
		/// </summary>
		public int CanisterCount
		{
			// Copied from canisterInfo.CanisterCount during StartInit and not recomputed from the
			// canisters list, which leaves out controls whose Disabled is 1.
			get { return canisterCount; }
		}

		/// <summary>
		/// 最大的提桶数
		/// </summary>
		public int MaxBarrel
		{
			get { return maxBarrel; }
		}

		/// <summary>
		/// 大量出料的参考
		/// </summary>
		public double LargeDefineAmount
		{
			get { return largeDefineAmount; }
		}
		#endregion

		#region 方法
		/// <summary>
		/// 通过 index 得到桶的信息
		/// </summary>
		/// <param name="Index">索引</param>
		/// <returns>ICanister 接口</returns>
		public ICanister GetCanisterByIndex(int Index)
		{
			// Only the upper bound is checked: an index equal to or above Count gives null, while
			// a negative index throws from the List indexer.
			if (canisters.Count <= Index)
				return null;
			return canisters[Index];
		}

		/// <summary>
		/// 通过 id 得到桶的信息
		/// </summary>
		/// <param name="Id">id 号</param>
		/// <returns>ICanister 接口</returns>
		public ICanister GetCanisterById(string Id)
		{
			// Compares ids as strings, so "3" and "03" differ; the ids come from
			// CanisterId.ToString() in InitCanistersInfo. The first match in list order wins, and
			// null means no canister has that id.
			for (int k = 0; k < canisters.Count; k++)
			{
				if (canisters[k].Id == Id)
					return canisters[k];
			}
			return null;
		}

		/// <summary>
		/// 通过组件编号得到桶的信息
		/// </summary>
		/// <param name="ComponentId">组件编号</param>
		/// <returns>提桶编号</returns>
		public ICanister GetCanisterId(string ComponentId)
		{
			// Collects every canister holding the component, orders them, and returns the first;
			// with no match the list stays empty and null is returned.
			List<ICanister> temp = new List<ICanister>();
			int n;
			for (n = 0; n < canisters.Count; n++)
			{
				if (canisters[n].ComponentId == ComponentId)
					temp.Add(canisters[n]);
			}
			// CompareCanisterDate, ascending and given channelInfo, decides which of several
			// canisters with the same component is preferred; GetCanisterIds uses the same
			// ordering.
			CompareCanisterDate sortCalss = new CompareCanisterDate();
			sortCalss.ASC = true;
			sortCalss.Channels = channelInfo;
			temp.Sort(sortCalss);

			if (temp.Count > 0)
				return temp[0];
			return null;
		}

		/// <summary>
		/// 通过组件编号得到桶的信息
		/// </summary>
		/// <param name="ComponentId">组件编号</param>
		/// <returns>提桶编号</returns>
		public List<ICanister> GetCanisterIds(string ComponentId)
		{
			// Same filter and ordering as GetCanisterId but returns the whole list, empty when no
			// canister holds the component.
			List<ICanister> temp = new List<ICanister>();
			int n;
			for (n = 0; n < canisters.Count; n++)
			{
				if (canisters[n].ComponentId == ComponentId)
					temp.Add(canisters[n]);
			}
			CompareCanisterDate sortCalss = new CompareCanisterDate();
			sortCalss.ASC = true;
			sortCalss.Channels = channelInfo;
			temp.Sort(sortCalss);

			return temp;
		}

		/// <summary>
		/// 通过组件编号得到桶的信息
		/// </summary>
		/// <param name="ComponentId">组件编号</param>
		/// <returns>ICanister 接口</returns>
		public ICanister GetCanisterByComponentId(string ComponentId)
		{
			// Returns the first match in list order without sorting, so with several canisters per
			// component it can differ from GetCanisterId.
			for (int k = 0; k < canisters.Count; k++)
			{
				if (canisters[k].ComponentId == ComponentId)
					return canisters[k];
			}
			return null;
		}
		#endregion
		#endregion

		#region 构造函数
		/// <summary>
		/// 分料器类构造函数
		/// </summary>
		public DispenserDriver()
		{
			// Creates only in-memory objects and forms; no file is read and no port is opened, so
			// StartInit must run before any dispenser operation.
			try
			{
				dispenseJob = new DispenseJob();
				commandList = new List<string>();
				commandState = JobType.NoTask;
				canState = CanState.CanStateNotSupported;
				noTaskReturnValue = new List<string>();
				canisters = new List<ICanister>();
				frmConfigShow = new frmConfig();
				frmPortState = new PortState();
				frmResumeConfig = new ResumeConfig();
				//采用简体中文
				lang = DriverLanguage.Instance(0);
				isEventRead = false;
				calibratorMode = false;
			}
			catch (Exception e)
			{
				isInitialized = false;
				// Any construction failure is rethrown as a DriverException carrying the failing
				// method and message.
				string s = lang.UnbeknownError + "\r\n" + e.TargetSite.ToString() + "\r\n" + e.Message;
				throw new DriverException(className, s);
			}
		}
		#endregion

		#region CalibratorMode  设定和获取校准模式
		/// <summary>
		/// 设定和得到校准状态方法
		/// </summary>
		public bool CalibratorMode
		{
			// The flag is read only when SetComInfo opens the serial port, where it chooses a
			// 20000 ms instead of an 8000 ms read timeout, so a change takes effect the next time
			// that method runs.
			get { return calibratorMode; }
			set
			{
				if (calibratorMode != value)
				{
					calibratorMode = value;
				}
			}
		}
		#endregion

		#region LocaleID 实际是多语言的编号，设定和获取语言
		/// <summary>
		/// 设定和得到语言编号
		/// </summary>
		public int LocaleID
		{
			get { return localeID; }
			set
			{
				// Setting the current value returns at once, so the language objects are rebuilt
				// only on a real change.
				if (localeID == value)
					return;
				else
				{
					localeID = value;
					lang = DriverLanguage.Instance(localeID);
					lang.LocaleID = value;
					// purges, dispensers and driverFile exist only after StartInit; StartInit
					// copies localeID into each of them itself, so a locale set before StartInit
					// still reaches them.
					if (purges != null)
					{
						purges.LocaleID = localeID;
					}
					if (dispensers != null)
					{
						dispensers.LocaleID = localeID;
					}
					if (driverFile != null)
					{
						driverFile.LocaleID = value;
					}
				}
			}
		}
		#endregion

		#region 错误公共
		/// <summary>
		/// 返回数据进行解析    ,C++编译的时候用的
		/// </summary>
		/// <param name="ErrorInfo">返回的数据 ERROR MESSAGE</param>
		/// <param name="ErrorCode">错误编号</param>
		/// <param name="ErrorText">错误信息</param>
		private void ErrorInfoAnalyze(string ErrorInfo, out int ErrorCode, out string ErrorText)
		{
			//ship the header data
			int n = ErrorInfo.IndexOf(":");
			// Splits "code:text" at the first colon; a string with no colon throws here. Callers
			// pass localized error texts and exception messages, all of which must have this form.
			if (n == -1)
				throw new DriverException(className, lang.UnbeknownError);
            // The part before the colon is parsed as a decimal integer and the rest kept as text,
            // so "38:Jam:left" gives 38 and "Jam:left"; a non-numeric prefix makes Int32.Parse
            // throw a FormatException.
            ErrorCode = Int32.Parse(ErrorInfo.Substring(0, n));
			ErrorText = ErrorInfo.Substring(n + 1);
		}

		/// <summary>
		/// Turns an error state from a reply into a code and localized text:
		/// CmddeFiniens.ConvertDispenserErrorEnum picks the DispenserError member, and each handled
		/// member hands its localized "code:text" string to ErrorInfoAnalyze.
		/// </summary>
		private void GetErrorInfo(string ErrorInfo,out int ErrorCode,out string ErrorText)
		{
			DispenserError de=DispenserError.E11;
			// The outputs are preset so that E52, unhandled members and E02 on other protocols
			// come back as code 0 with empty text, which callers cannot tell from success by the
			// code alone.
			ErrorCode = 0;
			ErrorText = "";
			//Convert the Error State to DispenseError Enum
			de = CmddeFiniens.ConvertDispenserErrorEnum(ErrorInfo);
			switch (de)
			{
				case DispenserError.E11:
					ErrorInfoAnalyze(lang.StopButtionDown,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E12:
					ErrorInfoAnalyze(lang.DispenserDoorOpen,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E16:
					ErrorInfoAnalyze(lang.TemperatureLow,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E18:
					ErrorInfoAnalyze(lang.CanSensorError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E31:
					ErrorInfoAnalyze(lang.ValveSensorError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E32:
					ErrorInfoAnalyze(lang.MotorSensorError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E33:
					ErrorInfoAnalyze(lang.OriginSensorError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E34:
					ErrorInfoAnalyze(lang.CanisterSensorError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E35:
					ErrorInfoAnalyze(lang.EncoderSensorError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E36:
					ErrorInfoAnalyze(lang.EncoderNumverError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E37:
					ErrorInfoAnalyze(lang.CanisterPostionError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E38:
					ErrorInfoAnalyze(lang.PumpUpError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E39:
					ErrorInfoAnalyze(lang.NoRepositionError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E40:
					ErrorInfoAnalyze(lang.ElectromagnetismNoAction,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E41:
					ErrorInfoAnalyze(lang.ValveMotorError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.E51://通道传感器异常
					ErrorInfoAnalyze(lang.ChannelCommuError,out ErrorCode,out ErrorText);
					break;
                case DispenserError.E43://水箱未放
                    ErrorInfoAnalyze(lang.WaterBoxError, out ErrorCode, out ErrorText);
                    // Besides its text, E43 sets isManualOpenWaterBox; DispenserInfoDisposal shows
                    // dialog 4 once when the can is next removed and then clears the flag.
                    isManualOpenWaterBox = true;
                    break;
                case DispenserError.E44://冲孔在原位
                    ErrorInfoAnalyze(lang.PunchNotPos, out ErrorCode, out ErrorText);
                    break;
				case DispenserError.E02:
					// The E02 text depends on the protocol; ReversiblePumpAndInjected shares the
					// text used for PistonPumpAndInjected.
					switch(dispenserType)
					{
						case DispenserProtocol.PistonPump:
							ErrorInfoAnalyze(lang.ChuMonthError, out ErrorCode, out ErrorText);
							break;
						case DispenserProtocol.PistonPumpAndInjected:
						case DispenserProtocol.ReversiblePumpAndInjected:
							ErrorInfoAnalyze(lang.ChuMonthErrorA6, out ErrorCode, out ErrorText);
							break;
						default:
							break;
					}
					break;
				case DispenserError.E03:
					ErrorInfoAnalyze(lang.MouthSensorError,out ErrorCode,out ErrorText);
					break;
				case DispenserError.NoKnow:
					ErrorInfoAnalyze(lang.NoIdentifyError, out ErrorCode, out ErrorText);
					break;
				// E52 shares the default branch and so leaves code 0 and empty text.
				case DispenserError.E52://清洗模式出错
				default:
					break;
			}
		}

		/// <summary>
		/// 通信或者硬件出现的状态null
		/// </summary>
		/// <param name="ComValue">出现异常状态的返回值</param>
		private void ErrorInfoEventDisposal(string ComValue)
		{
			// Converts an error reply into a code and text, then raises the Done event of the job
			// named by commandState; commandState itself is left unchanged here.
			string info = CmddeFiniens.GetPerformErrorNumber(ComValue);
			int ErrorCode;
			string ErrorText;
			GetErrorInfo(info, out ErrorCode, out ErrorText);
			// A code of 12 stops here, so no job receives a Done event for it.
			if (ErrorCode == 12)	//极论中断抛除
				return;
			string channelNum = string.Empty;
			// For PistonPumpAndInjected replies longer than seven characters, characters 5 and 6
			// are read as a channel number and appended to the text unless they are "00".
			switch (dispenserType)
			{
				case DispenserProtocol.PistonPumpAndInjected:
					if (ComValue.Length > 7)
					{
						channelNum = ComValue.Substring(5, 2);
                        if (!(channelNum == "00") && !(channelNum == string.Empty))
							ErrorText += "(" + channelNum + " channel error)";
					}
					break;
				case DispenserProtocol.PistonPump:
				default:
					break;
			}
			switch (commandState)
			{
				case JobType.StartCleanNozzles:
					DoCleanNozzlesDone(this, ErrorCode, ErrorText);
					break;
				case JobType.StartDispense:
					// Code 18 is reported once per can: only while canState is CanPresent, after
					// which canState becomes CanAbsent and repeats are silent. Other codes are
					// always reported, and every code but 38 also clears the dispense buffer, so
					// 38 keeps the entries and CurrentPos.
					if (ErrorCode == 18)
					{
						if (canState == CanState.CanPresent)
						{
							DoDispenserDone(this, ErrorCode, ErrorText, "StartDispenser");
							canState = CanState.CanAbsent;
						}
					}
					else
					{
						DoDispenserDone(this, ErrorCode, ErrorText, "StartDispenser");
						if (ErrorCode == 38)
						{ }
						else
						    dispensers.Clear();
					}
					break;
				// Purge jobs follow the same rule as dispensing: code 18 once per placed can, and
				// every code but 38 empties the purge list.
				case JobType.StartPurgeAll:
					if (ErrorCode == 18)
					{
						if (canState == CanState.CanPresent)
						{
							DoPurgeAllDone(this, ErrorCode, ErrorText);
							canState = CanState.CanAbsent;
						}
					}
					else
					{
						DoPurgeAllDone(this, ErrorCode, ErrorText);
						if (ErrorCode == 38)
						{ }
						else
						    purges.Clear();
					}
					break;
				case JobType.StartReset:
					DoResetDone(this, ErrorCode, ErrorText);
					break;
				case JobType.StartInit:
					DoInitDone(this, ErrorCode, ErrorText);
					break;
				case JobType.StartFinishDispense:
					DoFinishDispenseDone(this, ErrorCode, ErrorText, "StartFinishDispense");
					break;
				case JobType.StartFinishRefill:
					DoFinishRefillDone(this, ErrorCode, ErrorText, "StartFinishRefill");
					break;
				case JobType.StartMoveToCleaningPosition:
					DoMoveToCleaningPositionDone(this, ErrorCode, ErrorText);
					break;
				case JobType.StartMoveToFillPosition:
					DoMoveToFillPositionDone(this, ErrorCode, ErrorText);
					break;
				case JobType.StartPurge:
					if (ErrorCode == 18)
					{
						if (canState == CanState.CanPresent)
						{
							DoPurgeDone(this, ErrorCode, ErrorText);
							canState = CanState.CanAbsent;
						}
					}
					else
					{
						DoPurgeDone(this, ErrorCode, ErrorText);
						if (ErrorCode == 38)
						{ }
						else
						    purges.Clear();
					}
					break;
				case JobType.StartPurgeSmart:
					if (ErrorCode == 18)
					{
						if (canState == CanState.CanPresent)
						{
							DoPurgeSmartDone(this, ErrorCode, ErrorText);
							canState = CanState.CanAbsent;
						}
					}
					else
					{
						DoPurgeSmartDone(this, ErrorCode, ErrorText);
						if (ErrorCode == 38)
						{ }
						else
						    purges.Clear();
					}
					break;
				case JobType.StartShutdown:
					DoShutDownDone(this, ErrorCode, ErrorText);
					break;
				case JobType.StartRecirculation:
					DoRecirculationDone(this, ErrorCode, ErrorText, "");//故障清除(开环),此时 ErrorSource 传空
					break;
				// These states get no event here; step dispensing reports its errors as
				// DriverException from TransmittedStepCommand and ReadStepDispenserValue.
				case JobType.StartPrepareDispense:
				case JobType.StartStepDispense:
				default:
					break;
			}
		}
		#endregion

		#region 提桶余量
		/// <summary>
		/// 出料之后减少提桶的余量
		/// </summary>
		/// <param name="CanisterId">提桶编号</param>
		/// <param name="Amount">出料量</param>
		private void ReduceTheVolume(int CanisterId, double Amount)
		{
			// Lowers one canister's level after a dispense or purge and stamps the channel's last
			// dispense time.
			try
			{
				// The amount is divided by 1000 before subtracting: 500 taken from a CurrentAmount
				// of 3.2 leaves 2.7.
				double amount = canisterInfo.GetCanisterContorlByCanisterId(CanisterId).CurrentAmount - Amount / 1000.0;
				canisterInfo.GetCanisterContorlByCanisterId(CanisterId).CurrentAmount = amount;
				// The canister is written in three places in this order: the config control, the
				// ICanister mirror and the channel. A canister missing from the list yields null
				// here, raising an exception after the config amount was already lowered.
				GetCanisterById(CanisterId.ToString()).CurrentLevel = amount;
				channelInfo.GetChannelContorlByCanisterId(CanisterId).LastDispenser = DateTime.Now;
			}
			catch (CanisterContorlException ce)
			{
				// Control exceptions keep their own source and message; any other failure is
				// wrapped with the class name and the UnbeknownError text.
				throw new DriverException(ce.Source, ce.Message);
			}
			catch (ChannelContorlException che)
			{
				throw new DriverException(che.Source, che.Message);
			}
			catch (Exception e)
			{
				throw new DriverException(className, lang.UnbeknownError + "\r\n" +
							    e.TargetSite.ToString() + "\r\n" + e.Message);
			}
		}

		/// <summary>
		/// 校验注入作业中的组分是否有对应的提桶以及余量是否足够
		/// </summary>
		/// <returns>校验是否通过</returns>
		private bool CheckDispenserJob()
		{
			// Checks every ingredient of dispenseJob without stopping at the first failure, so one
			// job can raise several DispenserDone errors, while PrepareDispenseDone is raised only
			// when none failed.
			int canisterId;
			bool result = true;
			for (int k = 0; k < dispenseJob.IngredientCount; k++)
			{
				DoPrepareDispenseProgree(this, 0, string.Format("正在检查{0}", dispenseJob.GetIngredientByIndex(k).ComponentId), "CheckDispenserJob");
				// The lookup returns a canister id, and 0 stands for no canister holding the
				// component, as the next test shows.
				canisterId = canisterInfo.GetCanisterByComponentId(dispenseJob.GetIngredientByIndex(k).ComponentId);
				int errorCode;
				string errorText;
				if (canisterId == 0)
				{
					ErrorInfoAnalyze(lang.ComponentIdNoFindCanister, out errorCode, out errorText);
					DoDispenserDone(this, errorCode, errorText, "checkDispenserJob");
					result = false;
				}
				else if (channelInfo.GetPosByCanisterId(canisterId) == 0)
				{
					// A position of 0 from channelInfo means the canister has no channel position
					// assigned.
					ErrorInfoAnalyze(lang.CanisterNoNentiry, out errorCode, out errorText);
					DoDispenserDone(this, errorCode, errorText, "CheckDispenserJob");
					result = false;
				}
				// PreferredAmount is divided by 1000 before comparing, so 2500 becomes 2.5 and
				// must stay below MaxLevel. Both level tests read the canisterInfo entry at
				// CurrentPos and run even when the component lookup above failed.
				if (dispenseJob.GetIngredientByIndex(k).PreferredAmount / 1000.0 >= canisterInfo[canisterInfo.CurrentPos].MaxLevel)
				{
					ErrorInfoAnalyze(lang.DispenserAmountExceedMaxLevel, out errorCode, out errorText);
					// The localized text is a format string that takes the component id.
					DoDispenserDone(this, errorCode, string.Format(errorText, dispenseJob.GetIngredientByIndex(k).ComponentId), "CheckDispenserJob");
					result = false;
				}
				if (dispenseJob.GetIngredientByIndex(k).PreferredAmount / 1000.0 >= canisterInfo[canisterInfo.CurrentPos].CurrentAmount)
				{
					ErrorInfoAnalyze(lang.DispenserAmountExceedCurrentLevl, out errorCode, out errorText);
					DoDispenserDone(this, errorCode, string.Format(errorText, dispenseJob.GetIngredientByIndex(k).ComponentId), "CheckDispenserJob");
					result = false;
				}
			}
			// PrepareDispenseDone fires only after a fully clean pass; StartPrepareDispense
			// ignores the returned flag, so callers learn the result from the events alone.
			if (result)
			{
				DoPrepareDispenseDone(this, 0, "", "CheckDispenserJob");
			}
			return result;
		}

		/// <summary>
		/// 检查所有提桶的液位，发出提桶为空和余料警告的事件
		/// </summary>
		private void CheckCanisterLevelState()
		{
			// Builds comma-joined id lists such as "2,5" for canisters below their minimum and
			// below their warning level.
			string emptyIds = "";
			string warningIds = "";
			foreach (Canister canister in canisters)
			{
				// Canisters with an empty component are skipped entirely, whatever their level.
				if (canister.ComponentId == "")
					continue;
				// A level below MinimumLevel counts only as empty, never also as a warning,
				// because the warning test sits in the else branch.
				if (canister.CurrentLevel < canister.MinimumLevel)
				{
					if (emptyIds == "")
						emptyIds = canister.Id;
					else
						emptyIds = emptyIds + "," + canister.Id;
				}
				else if (canister.CurrentLevel < canister.WarningLevel)
				{
					if (warningIds == "")
						warningIds = canister.Id;
					else
						warningIds = warningIds + "," + canister.Id;
				}
			}
			// Both events fire on every call, with an empty string when no canister qualifies, so
			// subscribers must treat "" as none.
			DoCanisterEmpty(this, emptyIds);
			DoCanisterWarningLevelEvent(this, warningIds);
		}
		#endregion

		#region 分料器的日志输出及其轮询机制处理
		/// <summary>
		/// 分料器轮询的时候信息的处理
		/// </summary>
		/// <param name="ComValue">通信返回数值</param>
		private void DispenserInfoDisposal(string ComValue)
		{
			if (ComValue == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
				return;
			ReturnValue retValue = ReturnValue.SCC;
			// The state field of the reply is mapped to a ReturnValue; sensor, position, punch and
			// amount replies move the dispense forward, and error replies end it.
			retValue = CmddeFiniens.ConvertReturnValueEnum(CmddeFiniens.GetReturnCmdState(ComValue));
			switch (retValue)
			{
				//sensor 状态变化
				case ReturnValue.SSS:
					// GetSensorStatge fills two flags from the reply; canFlag 3 with punchFlag 0
					// is treated as the can placed, and canFlag 3 with punchFlag 1 as the can
					// removed.
					int canFlag = 0;
					int punchFlag = 0;
					//获取sensor 字段的5,6位置上的数值
					CmddeFiniens.GetSensorStatge(ComValue, ref canFlag, ref punchFlag);
					//检查桶是否放好
					if(canFlag==3&&punchFlag==0)
					{
						// Marking the can present closes the prompt whose id is dialogId, which
						// the prompt raised by StartDispense used.
						canState=CanState.CanPresent;
						DoDialogClose(this,dialogId);
						// driverFile.BackupLev runs each time the can is reported in place.
						driverFile.BackupLev();
						switch (dispenserType)
						{
							case DispenserProtocol.PistonPump:
							case DispenserProtocol.ReversiblePumpAndInjected:
								break;
							case DispenserProtocol.PistonPumpAndInjected:
                                // Dialog 3 shows only on the first such reply of a job and only
                                // when DisplayLaserPosDialog is 1; setting repeatSendS to 1 blocks
                                // it until TaskDone or an error reply resets it to 0.
                                if (repeatSendS == 0 && configurationInfo.DisplayLaserPosDialog == 1)
                                {
                                    DoDialogShow(this, dialogId, 3, "", null, MessageIcon.iconWarning);
                                }
								repeatSendS = 1;
								break;
						}
					}
					else if(canFlag==3&&punchFlag==1)
					{
						// Removal of the can completes a dispense that waits on a can-position
						// sensor: the prompt closes, the water box notice shows once if flagged,
						// the state returns to NoTask, success is reported and levels are checked.
						canState=CanState.CanAbsent;
						DoDialogClose(this, dialogId);
                        if (isManualOpenWaterBox)
                        {
                            DoDialogShow(this, dialogId, 4, "", null, MessageIcon.iconWarning);
                            isManualOpenWaterBox = false;
                        }
						commandState = JobType.NoTask;
						DoDispenserDone(this, 0,"", "StartDispense");
						CheckCanisterLevelState();
					}
					break;
				//检查出料位置
				case ReturnValue.SGT:
					// When a punch is installed, needed and not yet done, the position reply
					// belongs to the punch step: progress is raised with index -1 and empty ids so
					// subscribers can tell it from an ingredient.
					if (configurationInfo.PunchInstalled == 1 &&
						dispensers.IsPunch == 0 && dispensers.PunchNeeded)
					{
						DoDispenserProgress(this,
						    -1,
						    "",
						    0.0,
						    dispensers[dispensers.CurrentPos].AmountUnit,
						    "",
						    false);
						// The punch branch records the canister only in currentCanister, not in
						// dispensers.CurrentCanister.
						currentCanister = dispensers[dispensers.CurrentPos].CanisterId;
					}
					else if (dispensers.Count != dispensers.CurrentPos)
					{
						//更新request的进度
						DoDispenserProgress(this,
						    dispensers[dispensers.CurrentPos].IngredientIndex,
						    dispensers[dispensers.CurrentPos].ComponentId,
						    0.0,
						    dispensers[dispensers.CurrentPos].AmountUnit,
						    dispensers[dispensers.CurrentPos].CanisterId.ToString(),
						    false);
						//注入的桶提的编号
						currentCanister = dispensers[dispensers.CurrentPos].CanisterId;
						// Both canister fields follow the entry at CurrentPos; once CurrentPos has
						// reached Count, further position replies are ignored.
						dispensers.CurrentCanister = currentCanister;
					}
					break;
				//isPunish
				case ReturnValue.SBI:
					if (configurationInfo.PunchInstalled == 1 &&
						dispensers.IsPunch == 0 && dispensers.PunchNeeded)
					{
						DoDispenserProgress(this,
						    -1,
						    "",
						    0.0,
						    dispensers[dispensers.CurrentPos].AmountUnit,
						    "",
						    true);
						// IsPunch becomes 1 so the next position reply takes the ingredient branch
						// instead of the punch branch.
						dispensers.IsPunch = 1;
					}
					break;
				//amount 到定值
				case ReturnValue.SVC:
					// An exact double comparison decides completion: equal amounts report the
					// entry as completed and lower the canister level by PreferredAmount, while
					// unequal amounts report it incomplete with no level change.
					if (dispensers[dispensers.CurrentPos].DispenserAmount == dispensers[dispensers.CurrentPos].PreferredAmount)
					{
						DoDispenserProgress(this,
						    dispensers[dispensers.CurrentPos].IngredientIndex,
						    dispensers[dispensers.CurrentPos].ComponentId,
						    dispensers[dispensers.CurrentPos].DispenserAmount,
						    dispensers[dispensers.CurrentPos].AmountUnit,
						    dispensers[dispensers.CurrentPos].CanisterId.ToString(),
						    true);
						ReduceTheVolume(dispensers[dispensers.CurrentPos].CanisterId, dispensers[dispensers.CurrentPos].PreferredAmount);
						// CurrentPos advances on both branches, so each amount reply consumes
						// exactly one entry; a buffer of three entries needs three such replies.
						dispensers.CurrentPos += 1;
					}
					else
					{
						DoDispenserProgress(this,
						    dispensers[dispensers.CurrentPos].IngredientIndex,
						    dispensers[dispensers.CurrentPos].ComponentId,
						    dispensers[dispensers.CurrentPos].DispenserAmount,
						    dispensers[dispensers.CurrentPos].AmountUnit,
						    dispensers[dispensers.CurrentPos].CanisterId.ToString(),
						    false);
						dispensers.CurrentPos += 1;
					}
					break;
				//出错
				case ReturnValue.EMS:
				case ReturnValue.EVO:
				case ReturnValue.EVC:
				case ReturnValue.EGT:
				case ReturnValue.ERB:
				case ReturnValue.EGI:
				case ReturnValue.EBI:
				case ReturnValue.ESS:
				case ReturnValue.EGK:
				case ReturnValue.NoState:
					// Error replies are appended with a timestamp to 3.log under DispenserPath
					// before being handled.
					SollaTra.Systems.Log.ApplicationLog.WriteLog(ConfigurationMain.DispenserPath + "\\3.log", DateTime.Now.ToString(), ComValue);
					// Resetting repeatSendS lets dialog 3 show again on the next job.
					repeatSendS = 0;
					ErrorInfoEventDisposal(ComValue);
					break;
				default:
					break;
			}
		}

        /// <summary>
        /// 分料器初始化发送X的时候信息的处理
        /// </summary>
        /// <param name="ComValue">通信返回数值</param>
        private void InitInfoDisposal(string ComValue)
        {
            // Parses replies during StartInit; TaskDone is handled by the caller, so it is ignored
            // here.
            if (ComValue == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
                return;
            // A reply beginning with "T" is stored whole as the version text, before any state
            // parsing.
            if (ComValue.Trim().Substring(0, 1) == "T")	//电控机：S:01X=02:01X
            {
                DispenserCommon.DispenserVer = ComValue.Trim();
                return;
            }
            ReturnValue retValue = ReturnValue.SCC;
            retValue = CmddeFiniens.ConvertReturnValueEnum(CmddeFiniens.GetReturnCmdState(ComValue.Trim()));
            switch (retValue)
            {
                //Version 信息
                case ReturnValue.SVR:
                    // SVR and VER replies both store the reply without its parity character.
                    DispenserCommon.DispenserVer = CmddeFiniens.GetNoParityBitCommand(ComValue);
                    break;
                case ReturnValue.VER:
                    DispenserCommon.DispenserVer = CmddeFiniens.GetNoParityBitCommand(ComValue);
                    break;
                //记录光电开关次数位置的价值
                case ReturnValue.SRC:
                    try
                    {
                        // For an SRC reply carrying "1A" at characters 3 and 4, the four
                        // characters from index 5 are read as hex, so "00FF" stores 255 in
                        // DispenserCommon.Dispenser1A.
                        if (ComValue.Substring(3, 2) == "1A")
                        {
                            Int32 n = Int32.Parse(ComValue.Substring(5, 4), System.Globalization.NumberStyles.HexNumber);
                            DispenserCommon.Dispenser1A = n;
                        }
                    }
                    catch (Exception e)
                    {
                        // A parse failure is rethrown as DispenserContorlException, which the
                        // catch-all in ComPort_DataReceived turns into a message box and the
                        // NoTask state.
                        string s = lang.UnbeknownError + "\r\n" + e.TargetSite.ToString() + "\r\n" + e.Message;
                        throw new DispenserContorlException(className, s);
                    }
                    break;
                //报错
                case ReturnValue.ECC:
                case ReturnValue.EMS:
                case ReturnValue.EVO:
                case ReturnValue.EVC:
                case ReturnValue.EGT:
                case ReturnValue.ERB:
                case ReturnValue.EGI:
                case ReturnValue.EBI:
                case ReturnValue.EVI:
                case ReturnValue.EQB:
                case ReturnValue.ECT:
                case ReturnValue.ESS:
                case ReturnValue.EGK:
                case ReturnValue.ETS:
                case ReturnValue.EYS:
                case ReturnValue.EMN:
                case ReturnValue.EVR:
                case ReturnValue.EBP:
                case ReturnValue.EDW:
                case ReturnValue.EXC:
                case ReturnValue.ERC:
                case ReturnValue.EWE:
                case ReturnValue.NoState:
                    // This error list is longer than the dispensing one, and every listed code
                    // goes to ErrorInfoEventDisposal, which raises InitDone while commandState is
                    // StartInit.
                    ErrorInfoEventDisposal(ComValue);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 分料器复位发送R命令的时候信息的处理
        /// </summary>
        /// <param name="ComValue">通信返回数值</param>
        private void ResetInfoDisposal(string ComValue)
        {
            // Parses replies exactly as InitInfoDisposal does; errors end in ResetDone because
            // commandState is StartReset while this runs.
            if (ComValue == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
                return;
            if (ComValue.Trim().Substring(0, 1) == "T")	//电控机：S:01X=02:01X
            {
                DispenserCommon.DispenserVer = ComValue.Trim();
                return;
            }
            ReturnValue retValue = ReturnValue.SCC;
            retValue = CmddeFiniens.ConvertReturnValueEnum(CmddeFiniens.GetReturnCmdState(ComValue.Trim()));
            switch (retValue)
            {
                //Version 信息
                case ReturnValue.SVR:
                    DispenserCommon.DispenserVer = CmddeFiniens.GetNoParityBitCommand(ComValue);
                    break;
                case ReturnValue.VER:
                    DispenserCommon.DispenserVer = CmddeFiniens.GetNoParityBitCommand(ComValue);
                    break;
                //记录光电开关次数位置的价值
                case ReturnValue.SRC:
                    try
                    {
                        if (ComValue.Substring(3, 2) == "1A")
                        {
                            Int32 n = Int32.Parse(ComValue.Substring(5, 4), System.Globalization.NumberStyles.HexNumber);
                            DispenserCommon.Dispenser1A = n;
                        }
                    }
                    catch (Exception e)
                    {
                        string s = lang.UnbeknownError + "\r\n" + e.TargetSite.ToString() + "\r\n" + e.Message;
                        throw new DispenserContorlException(className, s);
                    }
                    break;
                //报错
                case ReturnValue.ECC:
                case ReturnValue.EMS:
                case ReturnValue.EVO:
                case ReturnValue.EVC:
                case ReturnValue.EGT:
                case ReturnValue.ERB:
                case ReturnValue.EGI:
                case ReturnValue.EBI:
                case ReturnValue.EVI:
                case ReturnValue.EQB:
                case ReturnValue.ECT:
                case ReturnValue.ESS:
                case ReturnValue.EGK:
                case ReturnValue.ETS:
                case ReturnValue.EYS:
                case ReturnValue.EMN:
                case ReturnValue.EVR:
                case ReturnValue.EBP:
                case ReturnValue.EDW:
                case ReturnValue.EXC:
                case ReturnValue.ERC:
                case ReturnValue.EWE:
                case ReturnValue.NoState:
                    ErrorInfoEventDisposal(ComValue);
                    break;
                default:
                    break;
            }
		}

        /// <summary>
        /// 分料器洗提桶发送M/SF等命令的时候信息的处理
        /// </summary>
        /// <param name="ComValue">通信返回数值</param>
        private void PurgeDisposal(string ComValue)
        {
            if (ComValue == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
                return;

            // Drives the purge buffer from replies for all three purge job types, the way
            // DispenserInfoDisposal drives the dispense buffer.
            ReturnValue retValue = ReturnValue.SCC;
            retValue = CmddeFiniens.ConvertReturnValueEnum(CmddeFiniens.GetReturnCmdState(ComValue.Trim()));
            switch (retValue)
            {
                case ReturnValue.SSS:
                    int canFlag = 0;
                    int punchFlag = 0;
                    //获取sensor 字段的5,6位置上的数值
                    CmddeFiniens.GetSensorStatge(ComValue, ref canFlag, ref punchFlag);
                    //检查桶是否放好
                    if (canFlag == 3 && punchFlag == 0)
                    {
                        // When the can is placed, only the state changes and the prompt closes;
                        // nothing is sent to the device.
                        canState = CanState.CanPresent;
                        DoDialogClose(this, dialogId);
                    }
                        //解除桶，桶不存在的情况
                    else if (canFlag == 3 && punchFlag == 1)
                    {
                        canState = CanState.CanAbsent;
                        DoDialogClose(this, dialogId);
                        // Removing the can completes a purge that waits on the can-position
                        // sensor; the Done event is chosen by commandState, and states other than
                        // the three purge ones get no event.
                        switch (commandState)
                        {
                            case JobType.StartPurge:
                                DoPurgeDone(this, 0, "");
                                break;
                            case JobType.StartPurgeAll:
                                DoPurgeAllDone(this, 0, "");
                                break;
                            case JobType.StartPurgeSmart:
                                DoPurgeSmartDone(this, 0, "");
                                break;
                        }
                        commandState = JobType.NoTask;
                    }
                    break;
                //检查出料位置
                case ReturnValue.SGT:
                    // Progress is reported for the purge entry at CurrentPos, and its canister is
                    // recorded in both currentCanister and dispensers.CurrentCanister.
                    DoPurgeProgress(this, purges[purges.CurrentPos].CanisterId.ToString(), false);
                    currentCanister = purges[purges.CurrentPos].CanisterId;
                    dispensers.CurrentCanister = currentCanister;
                    break;
                //amount 到定值
                case ReturnValue.SVC:
                    DoPurgeProgress(this, purges[purges.CurrentPos].CanisterId.ToString(), true);
                    // Each amount reply marks one purge entry complete, lowers that canister by
                    // PurgeAmount through ReduceTheVolume and advances the cursor.
                    ReduceTheVolume(purges[purges.CurrentPos].CanisterId, purges[purges.CurrentPos].PurgeAmount);
                    purges.CurrentPos += 1;
                    break;
                //出错
                case ReturnValue.EMS:
                case ReturnValue.EVO:
                case ReturnValue.EVC:
                case ReturnValue.EGT:
                case ReturnValue.ERB:
                case ReturnValue.EGI:
                case ReturnValue.EBI:
			    case ReturnValue.EVI:
                case ReturnValue.ESS:
                case ReturnValue.EGK:
                case ReturnValue.NoState:
                    ErrorInfoEventDisposal(ComValue);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 分料器进行回流命令(发送B命令的时候)数据信息的处理
        /// </summary>
        /// <param name="ComValue">通信返回数值</param>
        private void BackFlowDisposal(string ComValue)
        {
            if (ComValue == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
                return;

            // Recirculation replies are only checked for errors; TaskDone is turned into
            // RecirculationDone by ComPort_DataReceived.
            ReturnValue retValue = ReturnValue.SCC;
            retValue = CmddeFiniens.ConvertReturnValueEnum(CmddeFiniens.GetReturnCmdState(ComValue.Trim()));
            switch (retValue)
            {
				//出错
				case ReturnValue.EMS:
				case ReturnValue.EVO:
				case ReturnValue.EVC:
				case ReturnValue.EGT:
				case ReturnValue.ERB:
				case ReturnValue.EGI:
				case ReturnValue.EBI:
				case ReturnValue.EVI:
				case ReturnValue.ESS:
				case ReturnValue.EGK:
				case ReturnValue.NoState:
					ErrorInfoEventDisposal(ComValue);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 分料器清洗机出口发送C命令的数据信息处理
		/// </summary>
		/// <param name="ComValue">通信返回数值</param>
		private void CleanNozzlesDisppsal(string ComValue)
		{
			if (ComValue == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
				return;

			ReturnValue retValue = ReturnValue.SCC;
			retValue = CmddeFiniens.ConvertReturnValueEnum(CmddeFiniens.GetReturnCmdState(ComValue.Trim()));
			switch (retValue)
			{
				// A position reply reports progress for the current purge entry, marked not
				// completed.
				case ReturnValue.SGT:
					DoPurgeProgress(this, purges[purges.CurrentPos].CanisterId.ToString(), false);
					break;
				//出错
				case ReturnValue.EMS:
				case ReturnValue.EVO:
				case ReturnValue.EVC:
				case ReturnValue.EGT:
				case ReturnValue.ERB:
				case ReturnValue.EGI:
				case ReturnValue.EBI:
				case ReturnValue.EVI:
				case ReturnValue.ESS:
				case ReturnValue.EGK:
				case ReturnValue.NoState:
					ErrorInfoEventDisposal(ComValue);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 分料器清洗机出口以及冲孔机构发送U命令的数据信息处理
		/// </summary>
		/// <param name="ComValue">通信返回数值</param>
		private void MoveToCleaningPositionDisppsal(string ComValue)
		{
			if (ComValue == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
				return;

			ReturnValue retValue = ReturnValue.SCC;
			retValue = CmddeFiniens.ConvertReturnValueEnum(CmddeFiniens.GetReturnCmdState(ComValue.Trim()));
			switch (retValue)
			{
				case ReturnValue.SGT:
					// Characters 3 and 4 are parsed as a decimal canister number, so "07" gives 7;
					// a non-numeric field throws out to the catch-all of ComPort_DataReceived,
					// unlike the fill handler, which swallows it.
					int index = Convert.ToInt32(ComValue.Substring(3, 2));

					dispensers.CurrentCanister = index;
					break;
				//出错
				case ReturnValue.EMS:
				case ReturnValue.EVO:
				case ReturnValue.EVC:
				case ReturnValue.EGT:
				case ReturnValue.ERB:
				case ReturnValue.EGI:
				case ReturnValue.EBI:
				case ReturnValue.EVI:
				case ReturnValue.ESS:
				case ReturnValue.EGK:
				case ReturnValue.NoState:
					ErrorInfoEventDisposal(ComValue);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 分料器清洗进口以及冲孔机构发送L命令的数据信息逻辑处理
		/// </summary>
		/// <param name="ComValue">通信返回数值</param>
		private void MoveToFillPositionDisppsal(string ComValue)
		{
			if (ComValue == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
				return;

			ReturnValue retValue = ReturnValue.SCC;
			retValue = CmddeFiniens.ConvertReturnValueEnum(CmddeFiniens.GetReturnCmdState(ComValue.Trim()));
			switch (retValue)
			{
				case ReturnValue.SGT:
					// A parse failure is ignored, leaving dispensers.CurrentCanister at the value
					// StartMoveToFillPosition set.
					try
					{
						int index = Convert.ToInt32(ComValue.Substring(3, 2));
						dispensers.CurrentCanister = index;
					}
					catch
					{ }
					break;
				//出错
				case ReturnValue.EMS:
				case ReturnValue.EVO:
				case ReturnValue.EVC:
				case ReturnValue.EGT:
				case ReturnValue.ERB:
				case ReturnValue.EGI:
				case ReturnValue.EBI:
				case ReturnValue.EVI:
				case ReturnValue.ESS:
				case ReturnValue.EGK:
				case ReturnValue.NoState:
					ErrorInfoEventDisposal(ComValue);
					break;
				default:
					break;
			}
		}

		#region DataReceived 处理逻辑
        /******************SerialPort接收数据回调函数 ComPort_DataReceived********************/
		/// <summary>
		/// 分料器轮询的状态信息，和忙碌信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        protected void ComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Handles one reply line per event and routes it by commandState, so commandState must
            // be set before a command is sent. StartInit subscribes it to comPort and SetComInfo
            // to the private ComPort, but it always reads from comPort.
            int n;
            int channelAnalogInput;
            string info;
            try
            {
                // ReadLine blocks until the line terminator or the port's read timeout; a timeout
                // goes to the TimeoutException catch, which fails the active job.
                info = CmddeFiniens.GetCommand(comPort.ReadLine());
                // Every received line is appended with a timestamp to 12.log under DispenserPath
                // before any handling.
                SollaTra.Systems.Log.ApplicationLog.WriteLog(ConfigurationMain.DispenserPath + "\\12.log", DateTime.Now.ToString(), info);
                if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                    return;
				switch (commandState)
				{
					//给注入命令
					case JobType.StartDispense:
						switch (dispenserType)
						{
							//两通道起阳泵
							case DispenserProtocol.ReversiblePumpAndInjected:
								// Replies from ReversiblePumpAndInjected are dropped while
								// dispensing, so that type gets no progress or completion through
								// this path.
								break;
							//液缸式起阳泵
							case DispenserProtocol.PistonPump:
								if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
								{
									//注入完毕，清除注入结构缓冲区
									dispensers.Clear();

									// dialogId is raised before any dialog, so a later DialogClose
									// with the same id closes this prompt and not an older one.
									dialogId++;
									if (configurationInfo.CanPostionSensor != 0)
									{
                                        // With a can-position sensor, split segments F and M
                                        // finish at once: an abort is sent without waiting for
                                        // acknowledgement and the job completes. Other segments
                                        // show dialog 2 and finish when DispenserInfoDisposal sees
                                        // the can removed.
                                        if (dispenseJob.SplitJobOrder == "F" || dispenseJob.SplitJobOrder == "M")//前段或者中间段起动段
                                        {
                                            comPort.TransmittedCommandNoAck(command.Abort());
                                            canState = CanState.CanAbsent;
                                            commandState = JobType.NoTask;
                                            DoDispenserDone(this, 0, "", "StartDispense");
                                            CheckCanisterLevelState();
                                        }
                                        else
                                        {
                                            DoDialogShow(this, dialogId, 2, lang.MoveGoCan, null, MessageIcon.iconInformation);
                                        }
									}
									// Without a can-position sensor TaskDone alone completes the
									// job.
									if (configurationInfo.CanPostionSensor == 0)
									{
										commandState = JobType.NoTask;
										DoDispenserDone(this, 0,"", "StartDispense");
										CheckCanisterLevelState();
									}
								}
								else
									DispenserInfoDisposal(info);
								break;
                            //七通道起阳泵
							case DispenserProtocol.PistonPumpAndInjected:
								// For PistonPumpAndInjected the dispense buffer is not cleared at
								// TaskDone; StartFinishDispense subtracts each entry's
								// DispenserAmount and clears it afterwards.
								if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
								{
									repeatSendS = 0;
									dialogId++;
									if (configurationInfo.CanPostionSensor != 0)
									{
										DoDialogShow(this, dialogId, 2, lang.MoveGoCan, null, MessageIcon.iconInformation);
									}
									if (configurationInfo.CanPostionSensor == 0)
									{
										commandState = JobType.NoTask;
										DoDispenserDone(this, 0,"", "StartDispense");
										CheckCanisterLevelState();
									}
								}
								else
									DispenserInfoDisposal(info);
								break;
							default:
								break;
						}
						break;
					//清洗桶提
					case JobType.StartPurgeAll:
						if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
						{
							// Without a can-position sensor the can is marked absent, dialog 5
							// shows and PurgeAllDone fires here; with a sensor, dialog 2 shows and
							// completion waits for PurgeDisposal to see the can removed.
							dialogId++;
							if (configurationInfo.CanPostionSensor == 0)
							{
								canState = CanState.CanAbsent;
								DoDialogShow(this, dialogId, 5, lang.MoveGoCan, null, MessageIcon.iconInformation);
							}
							else
							{
								DoDialogShow(this, dialogId, 2, lang.MoveGoCan, null, MessageIcon.iconInformation);
							}
							if (configurationInfo.CanPostionSensor == 0)
							{
								DoPurgeAllDone(this, 0,"");
								commandState = JobType.NoTask;
							}
						}
						else
							PurgeDisposal(info);
						break;
					//简单初始化
					case JobType.StartReset:
						if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
						{
							commandState = JobType.NoTask;
							DoResetDone(this, 0,"");
							// isInitialized turns true only after ResetDone has been raised.
							isInitialized = true;
							//轮询一个智能清洗喷嘴事件
							if (purges.CheckIsSmartPugure())
							{
								// After a reset or init completes, StartSmartPugure is raised when
								// the purge data reports a smart purge due.
								DoStartSmartPugureEvent(this);
							}
						}
						else
							ResetInfoDisposal(info);
						break;
					//复杂初始化
					case JobType.StartInit:
						if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
						{
							commandState = JobType.NoTask;
							DoInitDone(this, 0,"");
							isInitialized = true;
							//初始化之后发出余量不足的警告
							CheckCanisterLevelState();
							//轮询一个智能清洗喷嘴事件
							if (purges.CheckIsSmartPugure())
							{
								DoStartSmartPugureEvent(this);
							}
						}
						else
						{
							// During init only PistonPump replies are parsed; for the other types
							// non-TaskDone replies, errors included, are ignored.
							switch (dispenserType)
							{
								case DispenserProtocol.PistonPumpAndInjected:
								case DispenserProtocol.ReversiblePumpAndInjected:
								case DispenserProtocol.NoKindow:
								default:
									break;
								case DispenserProtocol.PistonPump:
									InitInfoDisposal(info);
									break;
							}
						}
						break;
					//清洗进料口
					case JobType.StartMoveToCleaningPosition:
						if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
						{
							commandState = JobType.NoTask;
							DoMoveToCleaningPositionDone(this, 0,"");
						}
						else
							MoveToCleaningPositionDisppsal(info);
						break;
					//提出进料口
					case JobType.StartMoveToFillPosition:
						if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
						{
							commandState = JobType.NoTask;
							DoMoveToFillPositionDone(this, 0,"");
						}
						else
						{
							// Fill-position replies are parsed only for PistonPump; the injected
							// types ignore them until TaskDone.
							switch (dispenserType)
							{
								case DispenserProtocol.PistonPumpAndInjected:
								case DispenserProtocol.ReversiblePumpAndInjected:
									break;
								case DispenserProtocol.PistonPump:
									MoveToFillPositionDisppsal(info);
									break;
							}
						}
						break;
					//清洗桶提
					case JobType.StartPurge:
						if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
						{
							dialogId++;
							if (configurationInfo.CanPostionSensor == 0)
							{
								canState = CanState.CanAbsent;
								DoDialogShow(this, dialogId, 5, lang.MoveGoCan, null, MessageIcon.iconInformation);
							}
							else
							{
								DoDialogShow(this, dialogId, 2, lang.MoveGoCan, null, MessageIcon.iconInformation);
							}
							if (configurationInfo.CanPostionSensor == 0)
							{
								DoPurgeDone(this, 0,"");
								commandState = JobType.NoTask;
							}
						}
						else
							PurgeDisposal(info);
						break;
					//清洗智能桶提
					case JobType.StartPurgeSmart:
						if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
						{
							dialogId++;
							if (configurationInfo.CanPostionSensor == 0)
							{
								canState = CanState.CanAbsent;
								DoDialogShow(this, dialogId, 5, lang.MoveGoCan, null, MessageIcon.iconInformation);
							}
							else
							{
								DoDialogShow(this, dialogId, 2, lang.MoveGoCan, null, MessageIcon.iconInformation);
							}
							if (configurationInfo.CanPostionSensor == 0)
							{
								DoPurgeSmartDone(this, 0,"");
								commandState = JobType.NoTask;
							}
						}
						else
							PurgeDisposal(info);
						break;
					//关闭驱动程序
					case JobType.StartShutdown:
						if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
						{
							// Shutdown tears down the driver's state: the handler is removed and
							// the port and data objects are dropped. StartInit reassigns all of
							// them except canisters, which only the constructor creates.
							comPort.DataReceived -= new SerialDataReceivedEventHandler(ComPort_DataReceived);
							comPort = null;
							configurationInfo = null;
							canisters.Clear();
							canisters = null;
							canisterInfo.Clear();
							canisterInfo = null;
							channelInfo.Clear();
							channelInfo = null;
							dispensers.Clear();
							dispensers = null;
							purges.Clear();
							purges = null;

							DoShutDownDone(this, 0,"");
							isInitialized = false;
						}
						break;
                    // TaskDone in this state raises DispenserDone with the source StepDispenser
                    // and leaves commandState unchanged.
                    case JobType.StartStepDispense:
                        if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))//step = X;(01X=01X)\r
                        {
                            DoDispenserDone(this, 0, "", "StepDispenser");
                        }
                        break;
					//清洗管道
					case JobType.StartRecirculation:
						if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))//注入B命令的返回信息
						{
							DoRecirculationDone(this, 0, "", "StartRecirculation");
						}
						else
							BackFlowDisposal(info);
						break;
					//无作业时候的处理
					case JobType.NoTask:
						{	
							// While idle, TaskDone and empty lines are ignored.
							if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.TaskDone))
								return;
							else if (info.Length == 0)
								return;
							switch (dispenserType)
							{
								case DispenserProtocol.PistonPump:
								case DispenserProtocol.ReversiblePumpAndInjected:
									// For PistonPump and ReversiblePumpAndInjected, error replies
									// seen while idle are queued; the next Start* call,
									// DispenserStep, SetRecirculation with ids or CanQueryState
									// takes the oldest one and reports it.
									if (info.Substring(0, 1) == "E")
									{
										noTaskReturnValue.Add(CmddeFiniens.GetPerformErrorNumber(info));
									}
									break;
								default:
									break;
							}
							// Idle sensor replies longer than four characters can withdraw queued
							// errors: flags 1 and 0 remove one "E11", flags 2 and 0 remove one
							// "E12", since List.Remove drops only the first equal entry.
							if (info.Length > 4 && info.Substring(0, 3) == "SSS")
							{
								n = 0;
								channelAnalogInput = 0;
								CmddeFiniens.GetSensorStatge(info, ref n, ref channelAnalogInput);
								switch (dispenserType)
								{
									case DispenserProtocol.PistonPump:
									case DispenserProtocol.ReversiblePumpAndInjected:
										//液缸出来以后机器自动退回，所以出现vessel out所有的返回信息
										if (n == 1 && channelAnalogInput == 0)
										{
											noTaskReturnValue.Remove("E11");
										}
										if (n == 2 && channelAnalogInput == 0)
										{
											noTaskReturnValue.Remove("E12");
										}
										break;
									default:
										break;
								}
							}
						}
						break;
					default:
						break;
				}
			}
			catch (System.InvalidOperationException)
			{
				// An InvalidOperationException shows the PortAlreadyOpened text in a message box
				// and returns to NoTask without raising any Done event.
				System.Windows.Forms.MessageBox.Show(lang.PortAlreadyOpened);
				commandState = JobType.NoTask;
			}
			catch(System.TimeoutException)
			{
				// A read timeout is reported with the code from PortCommunicationsOvertime; only
				// dispense, the three purge types and recirculation get a Done event, and every
				// state returns to NoTask.
				int ErrorCode=0;
				string ErrorText="";
				repeatSendS = 0;
				ErrorInfoAnalyze(lang.PortCommunicationsOvertime,out ErrorCode,out ErrorText);
				switch (commandState)
				{
					case JobType.StartDispense:
						DoDispenserDone(this, ErrorCode, ErrorText, "StartDispense");
						break;
					case JobType.StartPurge:
						DoPurgeDone(this, ErrorCode, ErrorText);
						break;
					case JobType.StartPurgeAll:
						DoPurgeAllDone(this, ErrorCode, ErrorText);
						break;
					case JobType.StartPurgeSmart:
						DoPurgeSmartDone(this, ErrorCode, ErrorText);
						break;
					case JobType.StartRecirculation:
						DoRecirculationDone(this, ErrorCode, ErrorText, "StartRecirculation");
						break;
				}
				commandState = JobType.NoTask;
			}
			catch(Exception)
			{
				// Any other failure shows the UnbeknownError text and returns to NoTask with no
				// event.
				System.Windows.Forms.MessageBox.Show(lang.UnbeknownError);
				commandState = JobType.NoTask;
            }
        }
		#endregion
		#endregion

		#region 初始化主要过程
		/// <summary>
		/// 初始化桶提的信息，根据桶提配置文件
		/// </summary>
		/// <returns>执行结果</returns>
		private bool InitCanistersInfo()
		{
            // Builds one Canister for each control whose Disabled is not 1, linking each back to
            // canisterInfo; entries are appended without clearing the list, and the result is
            // always true.
            Canister canister;
			foreach (Systems.Configuration.CanisterContorl con in canisterInfo)
			{
				if (con.Disabled != 1)
				{
					canister = new Canister(con.CanisterId.ToString(),
					    con.ComponentId,
					    con.MaxLevel,
					    con.CurrentAmount,
					    con.WarnLevel,
					    con.MinLevel,
					    con.ComponentDensity,
					    con.LastRefill);
					// Each canister holds a reference to the shared canisterInfo rather than a
					// copy of it.
					canister.Canisters = canisterInfo;
					canisters.Add(canister);
				}
			}
			return true;
		}

		/// <summary>
		/// 分散器没有初始化的时候设定的属性，初始化相关的通信条件
		/// </summary>
		private void SetDispenserDriverConfiguration()
		{
			try
			{
				//设定分料器的属性
				id = configurationInfo.ID;
				// Enum.Parse is case-sensitive and needs the exact member name or a numeric
				// string; a failure is rethrown as DriverException and ends in StartInit's
				// DriverException handler.
				dispenserType = (DispenserProtocol) Enum.Parse(typeof (DispenserProtocol), configurationInfo.Type);
				canisterCount = canisterInfo.CanisterCount;
                serialCode = configurationInfo.DataLink;
                // maxBarrel and largeDefineAmount come from the canister configuration, not from
                // the driver configuration.
                maxBarrel = canisterInfo.MaxBarrel;
				largeDefineAmount = canisterInfo.LargeDefineAmount;
			}
			catch (Exception e)
			{
				string s = lang.UnbeknownError + "\r\n" + e.TargetSite.ToString() + "  " + e.Message;
				throw new DriverException(className, s);
			}
		}

        /// <summary>
        /// Opens the private ComPort used by the private Transmitted* methods and subscribes
        /// ComPort_DataReceived to it; returns 0 on success and 1 to 5 by exception type, while any
        /// other exception escapes.
        /// </summary>
        private int SetComInfo()
        {
            /************设置串口参数**********/
            try
            {
                // A new SerialPort is created on every call, and the handler is attached to that
                // new instance.
                ComPort = new SerialPort(serialCode);
                ComPort.DataReceived += new SerialDataReceivedEventHandler(ComPort_DataReceived);
                ComPort.BaudRate = 9600;
                ComPort.DataBits = 8;
                ComPort.StopBits = StopBits.One;
                ComPort.Parity = Parity.Even;
                //添加后赋以"NewLine"指定结束符,它能识别出多个字符
                ComPort.NewLine = ConvertcFunction.Chrs((byte)3);	//ETX (806-0228) ' End Of Transmittion 00000011 3
                ComPort.WriteTimeout = 8000;//毫秒
                // Calibrator mode only lengthens the read timeout; the write timeout stays at 8000
                // ms.
                if (!calibratorMode)
                    ComPort.ReadTimeout = 8000;
                else
                    ComPort.ReadTimeout = 20000;//校准模式吸收A6的标准超时
                ComPort.Open();
                return 0;
            }
            catch (System.InvalidOperationException)
            {
                return 1;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                // ArgumentOutOfRangeException derives from ArgumentException, so its catch has to
                // come first to return 2 instead of 3.
                return 2;
            }
            catch (System.ArgumentException)
            {
                return 3;
            }
            catch (System.IO.IOException)
            {
                return 4;
            }
            catch (System.UnauthorizedAccessException)
            {
                return 5;
            }
        }
		#endregion

		#region 分料器操作
		/// <summary>
		/// 中断分料器当前的作业
		/// </summary>
		public void Abort()
		{
			// PistonPump aborts without waiting for acknowledgement; the zero-valued protocol uses
			// TransmittedCCorJSCommand with 0 and reports a failed send as code 2501 during a
			// dispense. Both tests run independently.
			if (dispenserType == DispenserProtocol.PistonPump)
			{
				comPort.TransmittedCommandNoAck(command.Abort());
			}
			if (dispenserType == 0)
			{
				try
				{
					comPort.TransmittedCCorJSCommand(command.Abort(), 0);
				}
				catch (Exception e)
				{
					if (commandState == JobType.StartDispense)
					{
						canState = CanState.CanAbsent;
						dispensers.Clear();
						DoDispenserDone(this, 2501, e.Message, "Dispense");
					}
					commandState = JobType.NoTask;
					return;
				}
			}
			// A successful abort raises no Done event; a running dispense is only marked can
			// absent and its buffer cleared.
			if (commandState == JobType.StartDispense)
			{
				canState = CanState.CanAbsent;
				dispensers.Clear();
			}
			commandState = JobType.NoTask;
		}

		/// <summary>
		/// 分料器继续工作
		/// </summary>
		public void ContinueWork()
		{
			// Resumes with the same split by protocol as Abort, passing 1 to
			// TransmittedCCorJSCommand; no state changes, and send exceptions reach the caller.
			if (dispenserType == DispenserProtocol.PistonPump)
			{
				comPort.TransmittedCommandNoAck(command.ContinueWork());
			}
			if (dispenserType == 0)
			{
				comPort.TransmittedCCorJSCommand(command.ContinueWork(), 1);
			}
		}

		/// <summary>
		/// 根据配置文件初始化分料器
		/// </summary>
		/// <param name="ConfigFile">配置文件的路径</param>
		public void StartInit(string ConfigFile)
		{
			int errorCode;
			string errorText;
			try
			{
				// The state is set first so that replies arriving during loading are routed to the
				// StartInit case; dialogId restarts at 0.
				commandState = JobType.StartInit;
				isEventRead = false;
				dialogId = 0;
				configFile = ConfigFile;
				// DriverFile.Instance is keyed by the path, and the static XmlFile is set to the
				// same path.
				driverFile = DriverFile.Instance(configFile);
				DriverFile.XmlFile = ConfigFile;
				driverFile.LocaleID = localeID;
				// Order matters: configurationInfo and canisterInfo must exist before
				// SetDispenserDriverConfiguration reads them, and the dispenserType it sets
				// chooses the command builder below.
				configurationInfo = new DriverConfig(configFile, lang);
				canisterInfo = new CanisterContorls(configFile);
				canisterInfo.InitCanisters();
				channelInfo = new ChannelContorls(configFile);
				channelInfo.InitChannels();
				SetDispenserDriverConfiguration();
				// The mixer configuration is always read from Mixer\MaxerInfo.xml under
				// DispenserPath, not from the given file.
				string mixerFile = ConfigurationMain.DispenserPath + "\\Mixer\\MaxerInfo.xml";
				mixerInfo = new MixerContorls(mixerFile);
				mixerInfo.InitMixers();
				// The reversible pump (正逆一体泵) takes the PistonPumpAndInjected commands. Every
				// later line that uses command depends on it.
				switch (dispenserType)
				{
					case DispenserProtocol.PistonPump:
						command = new Command();
						break;
					case DispenserProtocol.PistonPumpAndInjected:
					case DispenserProtocol.ReversiblePumpAndInjected:
						command = new PistonPumpAndInjectedCommand();
						break;
					// For any other protocol command stays null, so the next line throws and the
					// generic catch reports code 2501 through InitDone.
					default:
						break;
				}
				// The command builder shares the same configuration, canister, channel and mixer
				// objects by reference, so later level changes are visible to it.
				command.DriverInfo = configurationInfo;
				command.Canisters = canisterInfo;
				command.Channels = channelInfo;
				command.Mixers = mixerInfo;
				purges = new PurgeContorls(channelInfo, canisterInfo);
				purges.LocaleID = localeID;
				dispensers = new DispenserContorls(channelInfo, canisterInfo);
				dispensers.LocaleID = localeID;
				// The dispense buffer starts with canister 1 as its current canister.
				dispensers.CurrentCanister = 1;
				canisterCount = canisterInfo.CanisterCount;
				InitCanistersInfo();
				// Simulate equal to 1 selects the virtual port, whose delays come from the
				// configuration.
				if (configurationInfo.Simulate == 1)
				{
					// The simulated port takes its timing, in milliseconds, from the config delays.
					// The real port path sets no delays.
					comPort = VirtualPort.Instance(configurationInfo.DataLink);
					DelayParameters delay = new DelayParameters();
					delay.CloseValveDelay = configurationInfo.CloseValue;
					delay.OpenValveDelay = configurationInfo.OpenValue;
					delay.ValveInitDelay = configurationInfo.ValveInit;
					delay.SteppingMotorInitDelay = configurationInfo.MotorInit;
					delay.GIInitDelay = configurationInfo.RdiscInit;
					delay.StepperHomeDelay = configurationInfo.StepperHome;
					delay.GoToTablePositionDelay = configurationInfo.GoToTablePosition;
					delay.SensorStateDelay = configurationInfo.SensorState;
					comPort.DelayParameter = delay;
				}
				else
				{
					comPort = Port.Instance(configurationInfo.DataLink);
				}
				// The driver id and language are stamped on the port before it is opened.
				comPort.ID = id;
				comPort.LanguageID = localeID;
				// The port is shared by every driver of the process; a new StartInit of this driver
				// keeps one subscription.
				comPort.DataReceived -= new SerialDataReceivedEventHandler(ComPort_DataReceived);
				comPort.DataReceived += new SerialDataReceivedEventHandler(ComPort_DataReceived);

				//打开端口，失败的时候提示选择端口或者运行模式
				bool portReady = false;
				// Loops until the port opens or the user picks demo mode: 0 saves a changed serial
				// code, 2 ends the loop without a dialog and only leaves ErrorText set, and 1, 3,
				// 4 and 5 show the port dialog.
				while (!portReady)
				{
					string portError = null;
					switch (comPort.SetComInfo())
					{
						case 0:
							if (configurationInfo.DataLink != comPort.SerialCode)
							{
								configurationInfo.DataLink = comPort.SerialCode;
								configurationInfo.SaveDispenserInfo("SerialCode", configurationInfo.DataLink);
							}
							portReady = true;
							break;
						case 1:
							portError = string.Format(lang.PortAlreadyOpened, serialCode);
							break;
						case 2:
							frmPortState.ErrorText = lang.ArgumentOutOfRange;
							portReady = true;
							break;
						case 3:
							portError = string.Format(lang.PortNameFormatError, serialCode);
							break;
						case 4:
							portError = string.Format(lang.PortInvalidation, serialCode);
							break;
						case 5:
							portError = string.Format(lang.PortRefuseAccessing, serialCode);
							break;
						default:
							portReady = true;
							break;
					}
					// A null portError means the switch already ended the loop, since every branch
					// without a message also sets portReady.
					if (portError == null)
						continue;
					frmPortState.ErrorText = portError;
					// Cancelling throws a DriverException that is caught below and reported
					// through InitDone.
					if (frmPortState.ShowDialog() != DialogResult.OK)
						throw new DriverException(className, lang.ProhibitDriverMode);
					// Port retries the open with the chosen name, Forfend aborts initialization,
					// and Demo or any other choice leaves the loop without an open port.
					switch (frmPortState.RunPattern)
					{
						case RunMode.Port:
							comPort.SerialCode = frmPortState.ComPortName;
							break;
						case RunMode.Forfend:
							throw new DriverException(className, lang.ProhibitDriverMode);
						case RunMode.Demo:
						default:
							portReady = true;
							break;
					}
				}

				//检查分料器是否在线
				bool lineReady = false;
				// Loops until the device answers: 0 saves a changed serial code, 1 asks for
				// confirmation and tests again on OK, -1 and -2 open the port dialog, and any
				// other code proceeds.
				while (!lineReady)
				{
					bool askPort = false;
					switch (comPort.IsLine())
					{
						case 0:
							if (configurationInfo.DataLink != comPort.SerialCode)
							{
								configurationInfo.DataLink = comPort.SerialCode;
								configurationInfo.SaveDispenserInfo("SerialCode", configurationInfo.DataLink);
							}
							lineReady = true;
							break;
						case 1:
							if (MessageBox.Show(lang.DispenserStatusConfirmation, lang.DispenserStatusHintInfo, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) != DialogResult.OK)
								throw new DriverException(className, lang.ProhibitDriverMode);
							break;
						case -1:
							// Only -1 replaces the dialog text; -2 shows whatever ErrorText was
							// last set.
							frmPortState.ErrorText = lang.PortCommunicationsOvertime;
							askPort = true;
							break;
						case -2:
							askPort = true;
							break;
						default:
							lineReady = true;
							break;
					}
					if (!askPort)
						continue;
					if (frmPortState.ShowDialog() != DialogResult.OK)
						throw new DriverException(className, lang.ProhibitDriverMode);
					switch (frmPortState.RunPattern)
					{
						case RunMode.Port:
							comPort.SerialCode = frmPortState.ComPortName;
							// After choosing a port it is reopened and its return code ignored;
							// the loop then tests IsLine again.
							comPort.SetComInfo();
							break;
						case RunMode.Forfend:
							throw new DriverException(className, lang.ProhibitDriverMode);
						case RunMode.Demo:
						default:
							lineReady = true;
							break;
					}
				}
				// The init group is sent last; completion arrives asynchronously in
				// ComPort_DataReceived, which raises InitDone and sets isInitialized.
				comPort.TransmittedCommandGroup(command.Init());
			}
			catch (CanisterContorlException ce)
			{
				// Each typed catch marks the driver uninitialized, parses the message as
				// "code:text", raises InitDone, returns to NoTask and logs; a message without a
				// colon makes ErrorInfoAnalyze throw out of StartInit.
				isInitialized = false;
				ErrorInfoAnalyze(ce.Message, out errorCode, out errorText);
				DoInitDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), ce.Source, ce.TargetSite.ToString(), ce.Message);
			}
			catch (ChannelContorlException che)
			{
				isInitialized = false;
				ErrorInfoAnalyze(che.Message, out errorCode, out errorText);
				DoInitDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), che.Source, che.TargetSite.ToString(), che.Message);
			}
			catch (PortException pe)
			{
				isInitialized = false;
				ErrorInfoAnalyze(pe.Message, out errorCode, out errorText);
				DoInitDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (DriverFileException fe)
			{
				isInitialized = false;
				ErrorInfoAnalyze(fe.Message, out errorCode, out errorText);
				DoInitDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), fe.Source, fe.TargetSite.ToString(), fe.Message);
			}
			catch (DriverException de)
			{
				isInitialized = false;
				ErrorInfoAnalyze(de.Message, out errorCode, out errorText);
				DoInitDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), de.Source, de.TargetSite.ToString(), de.Message);
			}
			catch (Exception e)
			{
				isInitialized = false;
				// The generic catch uses the fixed code 2501 and passes the full text unparsed.
				DoInitDone(this, 2501, lang.UnbeknownError + "\r\n" + e.TargetSite.ToString() + "\r\n" + e.Message);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 显示配置编辑界面
		/// </summary>
		/// <param name="UserLevel">用户级别</param>
		/// <returns>是否成功</returns>
		public bool ShowConfigEditor(int UserLevel)
		{
			// Read anew: configurationInfo keeps the values of StartInit, not those saved here since.
			frmConfigShow.Config = new DriverConfig(configFile, lang);
			// The user level is handed to the form as is; the return value is true only when the
			// form closes with OK.
			frmConfigShow.UserLevel = UserLevel;
			return frmConfigShow.ShowDialog() == DialogResult.OK;
		}

		/// <summary>
		/// 分料器复位
		/// </summary>
		public void StartReset()
		{
			int errorCode;
			string errorText;
			// A queued idle error is reported through ResetDone, but unlike the other Start*
			// methods the reset still goes ahead.
			if (noTaskReturnValue.Count > 0)
			{
				GetErrorInfo(noTaskReturnValue[0], out errorCode, out errorText);
				noTaskReturnValue.RemoveAt(0);
				DoResetDone(this, errorCode, errorText);
			}
			commandState = JobType.StartReset;
			try
			{
				// Reset sends the same init group as StartInit without reloading any
				// configuration; completion comes through the StartReset case of
				// ComPort_DataReceived.
				comPort.TransmittedCommandGroup(command.Init());
			}
			catch (CanisterContorlException ce)
			{
				isInitialized = false;
				ErrorInfoAnalyze(ce.Message, out errorCode, out errorText);
				DoResetDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), ce.Source, ce.TargetSite.ToString(), ce.Message);
			}
			catch (ChannelContorlException che)
			{
				isInitialized = false;
				ErrorInfoAnalyze(che.Message, out errorCode, out errorText);
				DoResetDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), che.Source, che.TargetSite.ToString(), che.Message);
			}
			catch (PortException pe)
			{
				isInitialized = false;
				ErrorInfoAnalyze(pe.Message, out errorCode, out errorText);
				DoResetDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (DriverFileException fe)
			{
				isInitialized = false;
				ErrorInfoAnalyze(fe.Message, out errorCode, out errorText);
				DoResetDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), fe.Source, fe.TargetSite.ToString(), fe.Message);
			}
			catch (DriverException de)
			{
				isInitialized = false;
				ErrorInfoAnalyze(de.Message, out errorCode, out errorText);
				DoResetDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), de.Source, de.TargetSite.ToString(), de.Message);
			}
			catch (Exception e)
			{
				isInitialized = false;
				DoResetDone(this, 2501, lang.UnbeknownError + "\r\n" + e.TargetSite.ToString() + "\r\n" + e.Message);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 开始注入
		/// </summary>
		public void StartDispense()
		{
			int errorCode;
			string errorText;
			try
			{
				// A queued idle error is reported instead of dispensing; nothing is sent and
				// commandState stays as it was.
				if (noTaskReturnValue.Count > 0)
				{
					GetErrorInfo(noTaskReturnValue[0], out errorCode, out errorText);
					noTaskReturnValue.RemoveAt(0);
					DoDispenserDone(this, errorCode, errorText, "StartDispense");
					return;
				}
				// The state is set before building and sending so that replies go to the dispense
				// handlers.
				commandState = JobType.StartDispense;
				// The buffer is seeded with the last canister recorded by a position reply or a
				// fill move.
				dispensers.CurrentCanisterId = currentCanister;
				// The button captions are fixed strings and do not pass through lang.
				string[] MessageButtion = new string[2] { "放置", "取消" };
				dialogId++;
				switch (dispenserType)
				{
					case DispenserProtocol.PistonPump:
						dispensers.BuildDispenserCommand(dispenseJob);
						canState = CanState.CanAbsent;
						// Only the first segment ("F") or an unsplit job prompts for the can;
						// other segments are sent without a prompt.
						if (dispenseJob.SplitJobOrder == "F" || string.IsNullOrEmpty(dispenseJob.SplitJobOrder))
						{
							DoDialogShow(this, dialogId, 1, lang.PleasePutCan, MessageButtion, MessageIcon.iconWarning);
						}
						break;
					case DispenserProtocol.PistonPumpAndInjected:
						dispensers.BuildDispenserCommandA6(dispenseJob);
						// Only a sensor value of exactly 1 prompts; otherwise the can is assumed
						// present and canState set accordingly.
						if (configurationInfo.CanPostionSensor == 1)
						{
							canState = CanState.CanAbsent;
							DoDialogShow(this, dialogId, 1, lang.PleasePutCan, MessageButtion, MessageIcon.iconWarning);
						}
						else
						{
							canState = CanState.CanPresent;
						}
						break;
					// Other protocols build no command buffer and leave canState unchanged, yet
					// still send whatever command.Dispense makes of the buffer.
					default:
						break;
				}
				comPort.TransmittedCommandGroup(command.Dispense(dispensers));
				// CurrentPos is reset after sending so the position, punch and amount replies
				// index from the first entry.
				dispensers.CurrentPos = 0;
			}
			catch (PortException pe)
			{
				ErrorInfoAnalyze(pe.Message, out errorCode, out errorText);
				DoDispenserDone(this, errorCode, errorText, "StartDispenser");
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (DispenserContorlException de)
			{
				ErrorInfoAnalyze(de.Message, out errorCode, out errorText);
				DoDispenserDone(this, errorCode, errorText, "StartDispenser");
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), de.Source, de.TargetSite.ToString(), de.Message);
			}
			catch (Exception e)
			{
				ErrorInfoAnalyze(lang.UnbeknownError, out errorCode, out errorText);
				DoDispenserDone(this, errorCode, errorText + "\r\n" + e.TargetSite.ToString() + "\n\r" + e.Message, "StartDispensr");
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 单步注入
		/// </summary>
		/// <returns>是否执行成功</returns>
		public bool DispenserStep(int CanisterID, int Step, int Round, int valueControl, int moisturizingControl)
		{
			// A queued idle error is reported, but the step is still sent; the result is whatever
			// the port's step transmission returns.
			if (noTaskReturnValue.Count > 0)
			{
				int errorCode;
				string errorText;
				GetErrorInfo(noTaskReturnValue[0], out errorCode, out errorText);
				noTaskReturnValue.RemoveAt(0);
				DoDispenserDone(this, errorCode, errorText, "StartDispense");
			}
			return comPort.TransmittedStepCommand(command.DispenseStep(CanisterID, Step, Round, valueControl, moisturizingControl));
		}

		/// <summary>
		/// 清洗单个提桶
		/// </summary>
		/// <param name="CanisterId">提桶编号</param>
		public void StartPurge(string CanisterId)
		{
			int errorCode;
			string errorText;
			try
			{
				if (noTaskReturnValue.Count > 0)
				{
					GetErrorInfo(noTaskReturnValue[0], out errorCode, out errorText);
					noTaskReturnValue.RemoveAt(0);
					DoPurgeDone(this, errorCode, errorText);
					return;
				}
				// The purge list is rebuilt for one canister; a CanisterId that is not an integer
				// throws a FormatException, reported through PurgeDone with the UnbeknownError
				// code.
				commandState = JobType.StartPurge;
				purges.Clear();
				purges.Purge(int.Parse(CanisterId));
				string[] MessageButtion = new string[2] { "放置", "取消" };
				dialogId++;
				// The can is marked absent and the prompt shown before sending; completion then
				// comes through the StartPurge case of ComPort_DataReceived.
				canState = CanState.CanAbsent;
				DoDialogShow(this, dialogId, 1, lang.PleasePutCan, MessageButtion, MessageIcon.iconWarning);
				comPort.TransmittedCommandGroup(command.Purge(purges, int.Parse(CanisterId)));
			}
			catch (PortException pe)
			{
				ErrorInfoAnalyze(pe.Message, out errorCode, out errorText);
				DoPurgeDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (PurgeContorlException pce)
			{
				ErrorInfoAnalyze(pce.Message, out errorCode, out errorText);
				DoPurgeDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pce.Source, pce.TargetSite.ToString(), pce.Message);
			}
			catch (Exception e)
			{
				ErrorInfoAnalyze(lang.UnbeknownError, out errorCode, out errorText);
				DoPurgeDone(this, errorCode, errorText + "\r\n" + e.TargetSite.ToString() + "\n\r" + e.Message);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 清洗全部提桶
		/// </summary>
		public void StartPurgeAll()
		{
			int errorCode;
			string errorText;
			try
			{
				if (noTaskReturnValue.Count > 0)
				{
					GetErrorInfo(noTaskReturnValue[0], out errorCode, out errorText);
					noTaskReturnValue.RemoveAt(0);
					DoPurgeAllDone(this, errorCode, errorText);
					return;
				}
				commandState = JobType.StartPurgeAll;
				purges.Clear();
				purges.PurgeAll();
				// An empty purge list is reported as NoCanisterClean through PurgeAllDone, and
				// nothing is sent.
				if (purges.Count <= 0)
				{
					ErrorInfoAnalyze(lang.NoCanisterClean, out errorCode, out errorText);
					DoPurgeAllDone(this, errorCode, errorText);
					return;
				}
				// The cursor is reset before sending so the purge replies start at the first
				// canister.
				purges.CurrentPos = 0;
				string[] MessageButtion = new string[2] { "放置", "取消" };
				dialogId++;
				canState = CanState.CanAbsent;
				DoDialogShow(this, dialogId, 1, lang.PleasePutCan, MessageButtion, MessageIcon.iconWarning);
				comPort.TransmittedCommandGroup(command.PurgeAll(purges));
			}
			catch (PortException pe)
			{
				ErrorInfoAnalyze(pe.Message, out errorCode, out errorText);
				DoPurgeAllDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (PurgeContorlException pce)
			{
				ErrorInfoAnalyze(pce.Message, out errorCode, out errorText);
				DoPurgeAllDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pce.Source, pce.TargetSite.ToString(), pce.Message);
			}
			catch (Exception e)
			{
				ErrorInfoAnalyze(lang.UnbeknownError, out errorCode, out errorText);
				DoPurgeAllDone(this, errorCode, errorText + "\r\n\n\r" + e.Message);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 智能清洗提桶
		/// </summary>
		public void StartPurgeSmart()
		{
			int errorCode;
			string errorText;
			try
			{
				if (noTaskReturnValue.Count > 0)
				{
					GetErrorInfo(noTaskReturnValue[0], out errorCode, out errorText);
					noTaskReturnValue.RemoveAt(0);
					DoPurgeSmartDone(this, errorCode, errorText);
					return;
				}
				commandState = JobType.StartPurgeSmart;
				purges.Clear();
				// When SmallPurge returns false nothing is sent and no event is raised.
				if (purges.SmallPurge())
				{
					if (purges.Count <= 0)
					{
						ErrorInfoAnalyze(lang.NoCanisterClean, out errorCode, out errorText);
						DoPurgeSmartDone(this, errorCode, errorText);
						return;
					}
					purges.CurrentPos = 0;
					string[] MessageButtion = new string[2] { "放置", "取消" };
					dialogId++;
					canState = CanState.CanAbsent;
					DoDialogShow(this, dialogId, 1, lang.PleasePutCan, MessageButtion, MessageIcon.iconWarning);
					comPort.TransmittedCommandGroup(command.PurgeSmart(purges));
				}
			}
			catch (PortException pe)
			{
				ErrorInfoAnalyze(pe.Message, out errorCode, out errorText);
				DoPurgeSmartDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (PurgeContorlException pce)
			{
				ErrorInfoAnalyze(pce.Message, out errorCode, out errorText);
				DoPurgeSmartDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pce.Source, pce.TargetSite.ToString(), pce.Message);
			}
			catch (Exception e)
			{
				ErrorInfoAnalyze(lang.UnbeknownError, out errorCode, out errorText);
				DoPurgeSmartDone(this, errorCode, errorText + "\n\r" + e.TargetSite.ToString() + "\n\r" + e.Message);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 重置智能清洗的计时
		/// </summary>
		/// <param name="CanisterId">提桶编号</param>
		public void ResetSmartPurgeTimer(string CanisterId)
		{
		}

		/// <summary>
		/// 清洗喷嘴
		/// </summary>
		public void StartCleanNozzles()
		{
			int errorCode;
			string errorText;
			try
			{
				if (noTaskReturnValue.Count > 0)
				{
					GetErrorInfo(noTaskReturnValue[0], out errorCode, out errorText);
					noTaskReturnValue.RemoveAt(0);
					DoCleanNozzlesDone(this, errorCode, errorText);
					return;
				}
				commandState = JobType.StartCleanNozzles;
			}
			catch (PortException pe)
			{
				ErrorInfoAnalyze(pe.Message, out errorCode, out errorText);
				DoCleanNozzlesDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (Exception e)
			{
				ErrorInfoAnalyze(lang.UnbeknownError, out errorCode, out errorText);
				DoCleanNozzlesDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 提桶移动到加料位置
		/// </summary>
		/// <param name="CanisterId">提桶编号</param>
		public void StartMoveToFillPosition(string CanisterId)
		{
			int errorCode;
			string errorText;
			try
			{
				if (noTaskReturnValue.Count > 0)
				{
					GetErrorInfo(noTaskReturnValue[0], out errorCode, out errorText);
					noTaskReturnValue.RemoveAt(0);
					DoMoveToFillPositionDone(this, errorCode, errorText);
					return;
				}
				commandState = JobType.StartMoveToFillPosition;
				// Blocks the caller for one second, then backs up the levels before moving.
				Thread.Sleep(1000);
				driverFile.BackupLev();
				dispensers.CurrentCanister = int.Parse(CanisterId);
				// The target position comes from the channel and the offset from the canister
				// control; CanisterId must be an integer or the generic catch reports the failure.
				comPort.TransmittedCommand(command.MoveToFillPosition(channelInfo.GetPosByCanisterId(int.Parse(CanisterId)), canisterInfo.GetCanisterContorlByCanisterId(int.Parse(CanisterId)).FillOffset));
				// currentCanister is updated only after the command was sent without an exception.
				currentCanister = int.Parse(CanisterId);
			}
			catch (PortException pe)
			{
				ErrorInfoAnalyze(pe.Message, out errorCode, out errorText);
				DoMoveToFillPositionDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (Exception e)
			{
				ErrorInfoAnalyze(lang.UnbeknownError, out errorCode, out errorText);
				DoMoveToFillPositionDone(this, errorCode, errorText + "\n\r" + e.TargetSite.ToString() + "\n\r" + e.Message);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 提桶移动到清洗位置
		/// </summary>
		/// <param name="CanisterId">提桶编号</param>
		public void StartMoveToCleaningPosition(string CanisterId)
		{
			int errorCode;
			string errorText;
			try
			{
				if (noTaskReturnValue.Count > 0)
				{
					GetErrorInfo(noTaskReturnValue[0], out errorCode, out errorText);
					noTaskReturnValue.RemoveAt(0);
					DoMoveToCleaningPositionDone(this, errorCode, errorText);
					return;
				}
				commandState = JobType.StartMoveToCleaningPosition;
				dispensers.CurrentCanister = int.Parse(CanisterId);
				// The cleaning move uses the buffer's CleanOffice offset and does not update
				// currentCanister, unlike the fill move.
				comPort.TransmittedCommand(command.MoveToCleaningPosition(channelInfo.GetPosByCanisterId(int.Parse(CanisterId)), dispensers.CleanOffice));
			}
			catch (PortException pe)
			{
				ErrorInfoAnalyze(pe.Message, out errorCode, out errorText);
				DoMoveToCleaningPositionDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (Exception e)
			{
				ErrorInfoAnalyze(lang.UnbeknownError, out errorCode, out errorText);
				DoMoveToCleaningPositionDone(this, errorCode, errorText);
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 设定搅拌开关
		/// </summary>
		/// <param name="OnOff">开或关</param>
		public void SetAgitation(bool OnOff)
		{
			try
			{
				// Before initialization the request is ignored without notice; send failures are
				// only logged, with no event.
				if (isInitialized)
				{
					comPort.TransmittedCommand(command.SetAgitation(OnOff));
				}
			}
			catch (PortException pe)
			{
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (Exception e)
			{
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 设定指定提桶的搅拌开关
		/// </summary>
		/// <param name="OnOff">开或关</param>
		/// <param name="CanisterIds">提桶编号</param>
		public void SetAgitaion(bool OnOff, int[] CanisterIds)
		{
			try
			{
				if (isInitialized)
				{
					// Sends the agitation group for the listed canisters only; failures are
					// logged, not reported.
					comPort.TransmittedCommandGroup(command.SetAgitation(OnOff, CanisterIds));
				}
			}
			catch (PortException pe)
			{
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (Exception e)
			{
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 设定通道出料口的堵塞状态
		/// </summary>
		public void SetChannelGiveMouthState(int canisterID, int state)
		{
			try
			{
				// Only the in-memory channel control changes; an unknown canister is logged and
				// otherwise ignored.
				channelInfo.GetChannelContorlByCanisterId(canisterID).GivesMouthJam = state;
			}
			catch (Exception e)
			{
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 获取通道出料口的堵塞状态
		/// </summary>
		/// <returns>状态，出错时为-1</returns>
		public int GetChannelGiveMouthState(int canisterID)
		{
			try
			{
				// Returns -1 when the canister has no channel control or the lookup fails.
				return channelInfo.GetChannelContorlByCanisterId(canisterID).GivesMouthJam;
			}
			catch (Exception e)
			{
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
				return -1;
			}
		}

		/// <summary>
		/// 设定回流开关
		/// </summary>
		/// <param name="OnOff">开或关</param>
		public void SetRecirculation(bool OnOff)
		{
			// Unlike the other senders there is no catch here, so port exceptions reach the
			// caller.
			if (isInitialized)
			{
				comPort.TransmittedCommand(command.SetRecirculation(OnOff));
			}
		}

		/// <summary>
		/// 指定提桶进行回流
		/// </summary>
		/// <param name="CanisterIDs">提桶编号</param>
		public void SetRecirculation(int[] CanisterIDs)
		{
			int errorCode;
			string errorText;
			try
			{
				// A queued idle error is reported but the recirculation still proceeds; the state
				// is set even when uninitialized, in which case nothing is sent and no event
				// follows.
				if (noTaskReturnValue.Count > 0)
				{
					GetErrorInfo(noTaskReturnValue[0], out errorCode, out errorText);
					noTaskReturnValue.RemoveAt(0);
					DoRecirculationDone(this, errorCode, errorText, "StartRecirculation");
				}
				commandState = JobType.StartRecirculation;
				if (isInitialized)
				{
					comPort.TransmittedCommandGroup(command.SetRecirculation(CanisterIDs));
				}
			}
			catch (PortException pe)
			{
				ErrorInfoAnalyze(pe.Message, out errorCode, out errorText);
				DoRecirculationDone(this, errorCode, errorText, "StartRecirculation");
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (Exception e)
			{
				ErrorInfoAnalyze(lang.UnbeknownError, out errorCode, out errorText);
				DoRecirculationDone(this, errorCode, errorText + "\r\n" + e.TargetSite.ToString() + "\n\r" + e.Message, "StartRecirculation");
				commandState = JobType.NoTask;
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 关闭分料器
		/// </summary>
		public void StartShutdown()
		{
			int errorCode;
			string errorText;
			try
			{
				// An uninitialized driver returns without raising ShutdownDone.
				if (!isInitialized)
					return;
				comPort.TransmittedCommandGroup(command.StartShutdown());
				// The state is set after the group is sent; teardown happens when TaskDone arrives
				// in ComPort_DataReceived.
				commandState = JobType.StartShutdown;
			}
			catch (PortException pe)
			{
				ErrorInfoAnalyze(pe.Message, out errorCode, out errorText);
				DoShutDownDone(this, errorCode, errorText);
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), pe.Source, pe.TargetSite.ToString(), pe.Message);
			}
			catch (Exception e)
			{
				ErrorInfoAnalyze(lang.UnbeknownError, out errorCode, out errorText);
				DoShutDownDone(this, errorCode, errorText + "\n\r" + e.TargetSite.ToString() + "\n\r" + e.Message);
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 对话框按钮被按下
		/// </summary>
		public void SetDialogButtonPressed(int DialogId, int Button)
		{
		}

		/// <summary>
		/// 设定喷嘴开关
		/// </summary>
		/// <param name="Opened">是否打开</param>
		public void SetNozzle(bool Opened)
		{
			// No initialization check: before StartInit command and comPort are null.
			comPort.TransmittedCommand(command.SetNozzle(Opened));
		}

		/// <summary>
		/// 查询桶的状态
		/// </summary>
		public void CanQueryState()
		{
			// A queued idle error is thrown to the caller as DispenserContorlException with a
			// "code:text" message.
			if (noTaskReturnValue.Count > 0)
			{
				int errorCode;
				string errorText;
				GetErrorInfo(noTaskReturnValue[0], out errorCode, out errorText);
				noTaskReturnValue.RemoveAt(0);
				throw new DispenserContorlException(className, errorCode + ":" + errorText);
			}
			// SRC replies carrying "1A" are what InitInfoDisposal and ResetInfoDisposal store in
			// DispenserCommon.Dispenser1A.
			comPort.TransmittedCommand(CmddeFiniens.ModificationStartupParameter("1A", 23));
		}

		/// <summary>
		/// 提桶加料完毕
		/// </summary>
		/// <param name="CanisterId">提桶编号</param>
		public void StartFinishRefill(string CanisterId)
		{
			// Records the refill time in both the config control and the ICanister mirror; amounts
			// are not changed.
			canisterInfo.GetCanisterContorlByCanisterId(int.Parse(CanisterId)).LastRefill = DateTime.Now;
			GetCanisterById(CanisterId).LastRefill = DateTime.Now;
			DoFinishRefillDone(this, 0, "", "StartFinishRefill");
			CheckCanisterLevelState();
		}

		/// <summary>
		/// 多个提桶加料完毕，记录加料时间
		/// </summary>
		/// <param name="CanisterId">提桶编号</param>
		public void StartFinishRefillMult(string CanisterId)
		{
			// Unlike StartFinishRefill, raises no event and runs no level check.
			canisterInfo.GetCanisterContorlByCanisterId(int.Parse(CanisterId)).LastRefill = DateTime.Now;
			GetCanisterById(CanisterId).LastRefill = DateTime.Now;
		}

		/// <summary>
		/// 注入前的准备，校验注入作业
		/// </summary>
		public void StartPrepareDispense()
		{
			// The returned flag is dropped; callers learn the outcome from the prepare and
			// dispense events.
			CheckDispenserJob();
		}

		/// <summary>
		/// 注入完毕，更新提桶余量
		/// </summary>
		public void StartFinishDispense()
		{
			int canisterId;
			int k;
			int errorCode;
			string errorText;
			try
			{
				// Only PistonPumpAndInjected subtracts amounts here; PistonPump levels drop per
				// amount reply in DispenserInfoDisposal, and its buffer is cleared at TaskDone.
				switch (dispenserType)
				{
					case DispenserProtocol.PistonPumpAndInjected:
						for (k = 0; k < dispensers.Count; k++)
						{
							canisterId = dispensers[k].CanisterId;
							// The amount is divided by 1000 as in ReduceTheVolume: 1200 taken from
							// 3.0 leaves 1.8.
							canisterInfo.GetCanisterContorlByCanisterId(canisterId).CurrentAmount = canisterInfo.GetCanisterContorlByCanisterId(canisterId).CurrentAmount - dispensers[k].DispenserAmount / 1000.0;
							GetCanisterById(canisterId.ToString()).CurrentLevel = canisterInfo.GetCanisterContorlByCanisterId(canisterId).CurrentAmount;
							channelInfo.GetChannelContorlByCanisterId(canisterId).LastDispenser = DateTime.Now;
						}
						dispensers.Clear();
						break;
					default:
						break;
				}
				// The job is cleared only after FinishDispenseDone succeeds; after an exception it
				// stays as it was.
				DoFinishDispenseDone(this, 0, "", "StartFinishDispense");
				dispenseJob.Clear();
			}
			catch (CanisterContorlException ce)
			{
				ErrorInfoAnalyze(ce.Message, out errorCode, out errorText);
				DoFinishDispenseDone(this, errorCode, errorText, "StartFinishDispense");
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), ce.Source, ce.TargetSite.ToString(), ce.Message);
			}
			catch (ChannelContorlException che)
			{
				ErrorInfoAnalyze(che.Message, out errorCode, out errorText);
				DoFinishDispenseDone(this, errorCode, errorText, "StartFinishDispense");
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), che.Source, che.TargetSite.ToString(), che.Message);
			}
			catch (Exception e)
			{
				ErrorInfoAnalyze(lang.UnbeknownError, out errorCode, out errorText);
				DoFinishDispenseDone(this, errorCode, errorText + "\r\n" + e.TargetSite.ToString() + "\r\n" + e.Message, "StartFinishDispense");
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}

		/// <summary>
		/// 智能清洗完毕，更新提桶余量
		/// </summary>
		public void StartFinishSmartPurge()
		{
			int canisterId;
			int k;
			int errorCode;
			string errorText;
			try
			{
				// For PistonPump only the list is cleared, since its levels drop per amount reply;
				// errors are reported through FinishDispenseDone with source StartFinishDispense,
				// and success raises nothing.
				switch (dispenserType)
				{
					case DispenserProtocol.PistonPump:
						purges.Clear();
						break;
					case DispenserProtocol.PistonPumpAndInjected:
						for (k = 0; k < purges.Count; k++)
						{
							canisterId = purges[k].CanisterId;
							// The purge amount is divided by 1000, the same way as dispensed
							// amounts.
							canisterInfo.GetCanisterContorlByCanisterId(canisterId).CurrentAmount = canisterInfo.GetCanisterContorlByCanisterId(canisterId).CurrentAmount - purges[k].PurgeAmount / 1000.0;
							GetCanisterById(canisterId.ToString()).CurrentLevel = canisterInfo.GetCanisterContorlByCanisterId(canisterId).CurrentAmount;
							channelInfo.GetChannelContorlByCanisterId(canisterId).LastDispenser = DateTime.Now;
						}
						purges.Clear();
						break;
					default:
						break;
				}
			}
			catch (CanisterContorlException ce)
			{
				ErrorInfoAnalyze(ce.Message, out errorCode, out errorText);
				DoFinishDispenseDone(this, errorCode, errorText, "StartFinishDispense");
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), ce.Source, ce.TargetSite.ToString(), ce.Message);
			}
			catch (ChannelContorlException che)
			{
				ErrorInfoAnalyze(che.Message, out errorCode, out errorText);
				DoFinishDispenseDone(this, errorCode, errorText, "StartFinishDispense");
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), che.Source, che.TargetSite.ToString(), che.Message);
			}
			catch (Exception e)
			{
				ErrorInfoAnalyze(lang.UnbeknownError, out errorCode, out errorText);
				DoFinishDispenseDone(this, errorCode, errorText + "\r\n" + e.TargetSite.ToString() + "\r\n" + e.Message, "StartFinishDispense");
				ApplicationLog.WriteLog(ApplicationLog.DriverErrorLog, DateTime.Now.ToString(), e.Source, e.TargetSite.ToString(), e.Message);
			}
		}
		#endregion

		#region 通信
		/// <summary>
		/// 恢复事件读取端口
		/// </summary>
		private void EventReadCom()
		{
			// The flag goes back to true in the finally block of each private transmit method.
			isEventRead = true;
		}

		/// <summary>
		/// 直接读取端口，停止事件读取
		/// </summary>
		private void DirectRecordingCom()
		{
			// Set false while a private transmit method reads replies itself.
			isEventRead = false;
		}

		/// <summary>
		/// 进行圆形通信连接并执行命令；在清洗管道的时候进行发送多条命令
		/// </summary>
		/// <param name="commandList">发送通信的命令集合</param>
		/// <returns>bool，命令是否发送成功</returns>
		private bool TransmittedCommandGroup(List<string> commandList)
		{
			// Sends a command group inside a SYN/BYE handshake on the private ComPort, waiting for
			// an acknowledgement after each command.
			int n, i;
			int max = commandList.Count;
			int j;	//重发计数,用来发送的时候重复发送的时候检查最大错误返回数
			string info;	//返回数据
			bool done = false;
			n = 0;
			j = 0;
            // i is the resend budget for the whole group and j counts resends used, so resends on
            // commands 1, 2 and 3 spend it and a fourth resend anywhere ends the group with false.
            i = 3;
			//每一条命令必须有握手协议SYN ACK
			if (!ComPort.IsOpen)
				return done;

			//进行握手协议，确保分料器通信正常,停止轮询
			if (!TransmittedHandshakeProtocol(CmddeFiniens.HandSYN))
			{
				// A failed handshake returns before the try block, so the caller's list is not
				// cleared on this path.
				return done;
			}
            DirectRecordingCom();
            try
			{
				while (n < max)
				{
					ComPort.Write(commandList[n].Trim());
					bool acknowledged = false;
					//防止错乱，串口中的数据溢出，重复发送三次才返回
					do
					{
						// Lines other than ACK, BUSY and RESEND are skipped; a device that sends
						// none of them ends in a TimeoutException.
						info = CmddeFiniens.GetProtocolCommand(ComPort.ReadLine());
						//分料器返回正确的信息的处理，转到握手协议的处理
						if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
						{
							n++;
							acknowledged = true;
							break;
						}
						else if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
						{
							throw new DriverException(className, string.Format(lang.DispenserBusy,id));
						}
					} while (info != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend));
					if (acknowledged)
						continue;
					// A RESEND repeats the same command, because n advances only on an ACK.
					if (i > j)
					{
						j++;
						continue;
					}
					else
						return done;
				}
				//进行握手协议，确认缓冲区中的命令执行,恢复轮询状态
				if (!TransmittedHandshakeProtocol(CmddeFiniens.HandBYE))
				{
					return done;
				}
				done = true;
				return done;
			}
			catch (System.InvalidOperationException)
			{
				throw new DriverException(className, string.Format(lang.PortAlreadyOpened, serialCode));
			}
			catch (System.TimeoutException)
			{
				throw new DriverException(className, lang.PortCommunicationsOvertime);
			}
			catch (DriverException de)
			{
				// A DriverException is rewrapped keeping its own source.
				throw new DriverException(de.Source, de.Message);
			}
			catch (Exception e)
			{
				throw new DriverException(className, lang.UnbeknownError+"\r\n"+
							    e.TargetSite.ToString()+"\r\n"+e.Message);
			}		
			finally
			{
				// The caller's list is emptied on every path through the try block.
				commandList.Clear();
				EventReadCom();
			}
		}

        /// <summary>
        /// 进行圆形通信连接并执行一步动作
        /// </summary>
        /// <returns>bool，命令是否发送成功</returns>
        private bool TransmittedStepCommand(List<string> commandList)
        {
            // Sends a step command group, then reads result lines until the done marker, handling
            // can prompts and sensor replies on the way.
            int n, i;
            int max = commandList.Count;
            int j;	//重发计数,用来发送的时候重复发送的时候检查最大错误返回数
            string info;	//返回数据
            bool done = false;
            n = 0;
            j = 0;
            i = 3;
            //每一条命令必须有握手协议SYN ACK
            if (!ComPort.IsOpen)
                return done;
            //进行握手协议，确保分料器通信正常,停止轮询
            n = 0;
            j = 0;
            isEventRead = false;
            bool acknowledged = false;
            // A RESEND to SYN repeats the SYN, at most as many extra times as there are commands,
            // with n reused as the counter.
            while (true)
            {
                ComPort.Write(CmddeFiniens.HandSYN);
                do
                {
                    info = CmddeFiniens.GetProtocolCommand(ComPort.ReadLine());
                    //分料器返回正确的信息的处理，转到握手协议的处理
                    if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                    {
                        acknowledged = true;
                        break;
                    }
                    else if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                    {
                        throw new DriverException(className, lang.DispenserBusy);
                    }
                } while (info != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend));
                if (acknowledged || n >= max)
                    break;
                n++;
            }
            done = acknowledged;
            //发送指令命令;开始计数n，j归零
            info = "";
            n = 0;
            try
            {
                // Commands are sent with the same acknowledgement and resend budget as
                // TransmittedCommandGroup.
                while (n < max)
                {
                    ComPort.Write(commandList[n].Trim());
                    acknowledged = false;
                    //防止错乱，串口中的数据溢出，重复发送三次才返回
                    do
                    {
                        info = CmddeFiniens.GetProtocolCommand(ComPort.ReadLine());
                        //分料器返回正确的信息的处理，转到握手协议的处理
                        if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            n++;
                            acknowledged = true;
                            break;
                        }
                        else if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            throw new DriverException(className, string.Format(lang.DispenserBusy, id));
                        }
                    } while (info != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend));
                    if (acknowledged)
                        continue;
                    if (i > j)
                    {
                        j++;
                        continue;
                    }
                    else
                        return done;
                }
                //进行握手协议，确认缓冲区中的命令执行,恢复轮询状态
                info = "";
                n = 0;
                acknowledged = false;
                // The closing BYE is repeated on RESEND under the same limit as the opening SYN.
                while (true)
                {
                    ComPort.Write(CmddeFiniens.HandBYE);
                    do
                    {
                        info = CmddeFiniens.GetProtocolCommand(ComPort.ReadLine());
                        //分料器返回正确的信息的处理，转到握手协议的处理
                        if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            acknowledged = true;
                            break;
                        }
                        else if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
                            throw new DriverException(className, lang.DispenserBusy);
                        }
                    } while (info != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend));
                    if (acknowledged || n >= max)
                        break;
                    n++;
                }
                done = acknowledged;
                string strMessage = "";
                // After BYE, result lines are read until HandDone: an error code of 18 raises the
                // can prompt and reading continues, any other error throws, and a sensor reply
                // showing the can placed closes the prompt.
                strMessage = CmddeFiniens.GetCommand(ComPort.ReadLine());
                while (strMessage != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandDone))
                {
                    if (CmddeFiniens.GetReturnCmdState(strMessage).Substring(0, 1) == "E")
                    {
                        int intErrorCode;
                        string strErrorText;
                        GetErrorInfo(CmddeFiniens.GetPerformErrorNumber(strMessage), out intErrorCode, out strErrorText);
                        if (intErrorCode == 18)//18：取消注射，放置料桶
                        {
                            string[] MessageButtion = new string[2] { "放置", "取消" };
                            dialogId++;
                            canState = CanState.CanAbsent;
                            DoDialogShow(this, dialogId, 1, lang.PleasePutCan, MessageButtion, MessageIcon.iconWarning);
                        }
                        else
                        {
                            // The error is thrown with StepDispense as its source and "code:text"
                            // as its message, and the DriverException catch below keeps that
                            // source.
                            throw new DriverException("StepDispense", intErrorCode.ToString() + ":" + strErrorText);
                        }
                    }
                    //判断是不是示例S命令的信息返回：S:SS3120E4F(Vessel In,No Punch)
                    else if (CmddeFiniens.GetReturnCmdState(strMessage) == "SSS")
                    {
                        int iCanFlag = 0;
                        int iPunchFlag = 0;
                        CmddeFiniens.GetSensorStatge(strMessage, ref iCanFlag, ref iPunchFlag);
                        //检查桶是否放好
                        if (iCanFlag == 3 && iPunchFlag == 0)
                        {
                            canState = CanState.CanPresent;
                            DoDialogClose(this, dialogId);
                        }
                    }
                    strMessage = CmddeFiniens.GetCommand(ComPort.ReadLine());
                }
                done = true;
                return done;
            }
            catch (System.InvalidOperationException)
            {
                throw new DriverException(className, string.Format(lang.PortAlreadyOpened, serialCode));
            }
            catch (System.TimeoutException)
            {
                throw new DriverException(className, lang.PortCommunicationsOvertime);
            }
            catch (DriverException de)
            {
                throw new DriverException(de.Source, de.Message);
            }
            catch (Exception e)
            {
                throw new DriverException(className, lang.UnbeknownError + "\r\n" +
                            e.TargetSite.ToString() + "\r\n" + e.Message);
            }
            finally
            {
                // The caller's list is emptied on every path through the try block.
                commandList.Clear();
			}
        }

        /// <summary>
        /// Reads step results from ComPort until HandDone with the same rules as the tail of
        /// TransmittedStepCommand; it returns true only after HandDone, and any error other than 18
        /// throws.
        /// </summary>
        private bool ReadStepDispenserValue()
        {
            string strMessage = "";
            strMessage = CmddeFiniens.GetCommand(ComPort.ReadLine());
            while (strMessage != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandDone))
            {
                if (CmddeFiniens.GetReturnCmdState(strMessage).Substring(0, 1) == "E")
                {
					int intErrorCode;
					string strErrorText;
                    GetErrorInfo(CmddeFiniens.GetPerformErrorNumber(strMessage), out intErrorCode, out strErrorText);
                    if (intErrorCode == 18)//18：取消注射，放置料桶
                    {
                        string[] MessageButtion = new string[2] { "放置", "取消" };
                        dialogId++;
                        canState = CanState.CanAbsent;
                        DoDialogShow(this, dialogId, 1, lang.PleasePutCan, MessageButtion, MessageIcon.iconWarning);
                    }
                    else
                    {
                        throw new DriverException("StepDispense", intErrorCode.ToString() + ":" + strErrorText);
                    }
                }
                //判断是不是示例S命令的信息返回：S:SS3120E4F(Vessel In,No Punch)
                else if (CmddeFiniens.GetReturnCmdState(strMessage) == "SSS")
                {
                    int iCanFlag = 0;
                    int iPunchFlag = 0;
                    CmddeFiniens.GetSensorStatge(strMessage, ref iCanFlag, ref iPunchFlag);
                    //检查桶是否放好
                    if (iCanFlag == 3 && iPunchFlag == 0)
                    {
                        canState = CanState.CanPresent;
                        DoDialogClose(this, dialogId);
                    }
                }
                strMessage = CmddeFiniens.GetCommand(ComPort.ReadLine());
            }
            return true;
        }

		/// <summary>
		/// 进行圆形通信连接并执行命令；不是握手协议的处理方式
		/// </summary>
		/// <param name="commandList">发送通信的命令集合</param>
		/// <returns>bool，命令是否发送成功</returns>
		private bool TransmittedCommandGroupNoAck(List<string> commandList)
		{
			// Writes every command without waiting for acknowledgements.
			int n;
			int max = commandList.Count;
			bool done = false;

			n = 0;
			if (!ComPort.IsOpen)
				return done;
			//指令命令
			DirectRecordingCom();
			try
			{
				while (n < max)
				{
					ComPort.Write(commandList[n].Trim());
					n++;
				}
				// After a 20 ms pause the input buffer is discarded, so any replies that arrived
				// in that window are lost.
				Thread.Sleep(20);
				ComPort.DiscardInBuffer();
				done = true;
				return done;
			}
			catch (System.InvalidOperationException)
			{
				throw new DriverException(className, string.Format(lang.PortAlreadyOpened, serialCode));
			}
			catch (System.TimeoutException)
			{
				throw new DriverException(className, lang.PortCommunicationsOvertime);
			}
            catch (Exception e)
            {
                throw new DriverException(className, lang.UnbeknownError + "\r\n" +
                            e.TargetSite.ToString() + "\r\n" + e.Message);
            }
			finally
			{
				commandList.Clear();
				EventReadCom();
			}
		}

		/// <summary>
		/// 检查分料器是否在线
		/// </summary>
        /// <returns>（0－不忙碌，1－忙碌）</returns>
		private int IsLine()
		{
            // Probes the device with SYN: ACK gives 0, RESEND resends up to three writes in all
            // and then gives -1, a first BUSY aborts and probes again, and a second BUSY or a DOF
            // reply gives 1. For example, RESEND, RESEND, ACK returns 0 after three writes.
            int n;
			n = 1;
			int j;
			j = 3;
            int isReceiveBusy = 0;
            DirectRecordingCom();
            try
            {
                while (true)
                {
                    ComPort.Write(CmddeFiniens.HandSYN);
                    string info;
                    bool retry = false;
                    do
                    {
                        info = CmddeFiniens.GetProtocolCommand(ComPort.ReadLine());
                        //分料器返回正确的信息的处理，转到握手协议的处理
                        if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            return 0;
                        }
                        else if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            if (n < j)
                            {
                                n++;
                                retry = true;
                                break;
                            }
                            return -1;
                        }
                        else if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
							//如果是第一次收到，就发送中断，再试一遍
                            if (isReceiveBusy == 0)
                            {
                                // The abort is written, one pending line is read after 20 ms if
                                // bytes are waiting, and the rest of the input is discarded before
                                // retrying SYN.
                                ComPort.Write(CmddeFiniens.AbortCommand);
                                Thread.Sleep(20);
                                if (ComPort.BytesToRead > 0)
                                    ComPort.ReadLine();
                                ComPort.DiscardInBuffer();
                                isReceiveBusy = 1;
                                retry = true;
                                break;
                            }
                            return 1;
                        }
                    } while (info != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandDOF));
                    // A DOF reply ends the read loop without a retry, so the result is 1.
                    if (!retry)
                        return 1;
                }
			}
			catch(System.InvalidOperationException)
			{
				// Port exceptions become negative codes: -4 for an invalid operation, -2 for a
				// timeout, -3 for access denied; any other exception is thrown.
				return -4;
			}
			catch(System.TimeoutException)
			{
				return -2;
			}
			catch(System.UnauthorizedAccessException)
			{
				return -3;
            }
            catch (Exception e)
            {
                throw new DriverException(className, lang.UnbeknownError + "\r\n" +
							    e.TargetSite.ToString()+ "\r\n"+ e.Message);
            }
			finally
			{
				EventReadCom();
            }
		}

		/// <summary>
		/// 进行圆形通信连接并执行命令，同时进行握手协议
		/// </summary>
		/// <param name="cmd">发送通信的命令</param>
		/// <returns>bool，命令是否发送成功</returns>
		private bool TransmittedCommand(string cmd)
		{
			// Sends one command inside a SYN/BYE handshake on the private ComPort.
			string info;
			bool done = false;
			//一开始首先握手协议，确认分料器通信正常，停止轮询
			if (!TransmittedHandshakeProtocol(CmddeFiniens.HandSYN))
			{
				return done;
			}
			//命令发送
			DirectRecordingCom();
            // i counts resends: three RESEND replies are answered, making four writes in all, and
            // a fourth RESEND throws ResendDataError.
            int i = 0;
            try
            {
                while (true)
                {
                    ComPort.Write(cmd);
                    do
                    {
                        info = CmddeFiniens.GetProtocolCommand(ComPort.ReadLine());
                        //分料器返回正确的信息的处理，转到握手协议的处理
                        if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
                        {
                            done = true;
                            break;
                        }
                        else if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
                        {
                            if (i < 3)
                            {
                                i++;
                                break;
                            }
                            else
                                throw new DriverException(className, lang.ResendDataError);
                        }
                        else if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
                        {
							throw new DriverException(className, string.Format(lang.DispenserBusy,id));
                        }
                    }
                    while (true);
                    if (done)
                        break;
                }
                if (TransmittedHandshakeProtocol(CmddeFiniens.HandBYE))
                {
                    done = false;
                }
                return done;
            }
            catch (System.InvalidOperationException)
            {
                throw new DriverException(className, string.Format(lang.PortAlreadyOpened, serialCode));
            }
            catch (System.TimeoutException)
            {
                throw new DriverException(className, lang.PortCommunicationsOvertime);
            }
            catch (Exception e)
            {
                throw new DriverException(className, lang.UnbeknownError + "\r\n" +
                            e.TargetSite.ToString() + "\r\n" + e.Message);
            }
            finally
            {
                EventReadCom();
			}
		}

		/// <summary>
		/// 进行圆形通信连接并执行命令，同时不进行握手协议
		/// </summary>
		/// <param name="cmd">发送通信的命令</param>
		/// <returns>bool: 命令是否发送成功</returns>
		private bool TransmittedCommandNoAck(string cmd)
		{
            // Writes one command without a handshake or any wait for acknowledgement.
            bool done = false;
			DirectRecordingCom();
			try
			{
				ComPort.Write(cmd);
				done = true;
				Thread.Sleep(20);
				//清除在途命令
				if (ComPort.BytesToRead > 0)
					ComPort.ReadLine();
				// Reading one pending line and then discarding the rest leaves the input empty
				// after the command.
				ComPort.DiscardInBuffer();
				return done;
			}
			catch (System.InvalidOperationException)
			{
				throw new DriverException(className, string.Format(lang.PortAlreadyOpened,serialCode));
			}
			catch (System.TimeoutException)
			{
				throw new DriverException(className, lang.PortCommunicationsOvertime);
			}
			catch (Exception e)
			{
                throw new DriverException(className, lang.UnbeknownError + "\r\n" +
                            e.TargetSite.ToString() + "\r\n" + e.Message);
			}
			finally
			{
				EventReadCom();
			}
		}

		/// <summary>
		/// 进行与分料器之间的握手协议,OK
		/// </summary>
		/// <param name="cmd">发送的握手命令</param>
		/// <returns>bool，是否握手成功完成</returns>
		private bool TransmittedHandshakeProtocol(string cmd)
		{
			int n;
			int j;
			string info;
			bool done = false;

			// n starts at 1 and j is 3, so a RESEND is answered at most twice, giving three
			// writes; BUSY throws, and a DOF reply ends the exchange.
			n = 1;
			j = 3;
			DirectRecordingCom();
			try
			{
				while (true)
				{
					ComPort.Write(cmd);
					bool retry = false;
					do
					{
						info = CmddeFiniens.GetProtocolCommand(ComPort.ReadLine());
						//分料器返回正确的信息的处理，转到握手协议的处理
						if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandACK))
						{
							done = true;
							break;
						}
						else if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandBusy))
						{
							throw new DriverException(className, lang.DispenserBusy);
						}
						else if (info == CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandResend))
						{
							if (n < j)
							{
								n++;
								retry = true;
								break;
							}
							else
							{
								done = false;
								break;
							}
						}
					} while (info != CmddeFiniens.GetProtocolCommand(CmddeFiniens.HandDOF));
					if (!retry)
						break;
				}
				done = true;
				return done;
			}
			catch (System.InvalidOperationException)
			{
				throw new DriverException(className, string.Format(lang.PortAlreadyOpened,serialCode));
			}
			catch (System.TimeoutException)
			{
				throw new DriverException(className, lang.PortCommunicationsOvertime);
			}
			catch (DriverException drive)
			{
				// A DriverException is rethrown with this class as its source, replacing the
				// original source.
				throw new DriverException(className, drive.Message);
			}
			catch (Exception e)
			{
                throw new DriverException(className, lang.UnbeknownError + "\r\n" +
                            e.TargetSite.ToString() + "\r\n" + e.Message);
			}		
			finally
			{
				EventReadCom();
			}
		}
		#endregion

		#region 事件
		#region 事件的声明
		//抛送这种事件，让request的日志窗口写入到记录
		public event LogEntryEvent LogEntry;
		//初始化完毕
		public event InitDoneEvent InitDone;
		//复位完毕
		public event ResetDoneEvent ResetDone;
		/// <summary>
		/// Raised with ingredient index -1 and empty ids for punch steps, otherwise with the
		/// ingredient at the buffer's CurrentPos.
		/// </summary>
		public event DispenseProgressEvent DispenserProgress;
		/// <summary>
		/// Carries an ErrorSource naming the step that ended the dispense, such as
		/// CheckDispenserJob or StartDispense.
		/// </summary>
		public event DispenseDoneEvent DispenserDone;
		public event PurgeDoneEvent PurgeDone;
		public event PurgeAllDoneEvent PurgeAllDone;
		public event PurgeSmartDoneEvent PurgeSmartDone;
		public event CleanNozzlesDoneEvent CleanNozzleDone;
		public event MoveToFillPositionDoneEvent MoveToFillPosition;
		public event MoveToCleaningPositionDoneEvent MoveToCleaningPositionDone;
		//提桶余料警告
		public event CanisterWarningLevelEvent CanisterWarningLevel;
		//提桶为空
		public event CanisterEmptyEvent CanisterEmpty;
		//关闭驱动
		public event ShutdownDoneEvent ShutdownDone;
		/// <summary>
		/// 显示对话框
		/// </summary>
		public event DialogShowEvent DialogShow;
		/// <summary>
		/// 关闭对话框
		/// </summary>
		public event DialogCloseEvent DialogClose;
		/// <summary>
		/// 清理进度，提桶配置界面绑定
		/// </summary>
		public event PurgeProgressEvent PurgeProgress;

		/// <summary>
		/// 回流桶提的进度
		/// </summary>
		public event FinishRefillProgressEvent FinishRefillProgress;
		/// <summary>
		/// 加料完毕
		/// </summary>
		public event FinishRefillDoneEvent FinishRefillDone;

		/// <summary>
		/// 注入过程的过程事件，打印提桶编号
		/// </summary>
		public event PrepareDispenseProgressEvent PrepareDispenseProgress;
		/// <summary>
		/// 智能清洗喷嘴事件，驱动通知线程做状态轮询
		/// </summary>
		public event SmartPugureEvent StartSmartPugure;
		/// <summary>
		/// 注入过程的完成，校验充装批次文件中的提桶是否缺料
		/// </summary>
		public event PrepareDispenseDoneEvent PrepareDispenseDone;

		/// <summary>
		/// 注入后操作:和分散器分支更改配方结构和系统库里面提桶的怠工日期，检查液位
		/// </summary>
		public event FinishDispenseProgressEvent FinishDispenseProgress;
		/// <summary>
		/// 注入后操作完毕
		/// </summary>
		public event FinishDispenseDoneEvent FinishDispenseDone;
		/// <summary>
		/// 回流完毕
		/// </summary>
		public event RecirculationDoneEvent RecirculationDone;
		#endregion

		#region OnXXX事件的处理逻辑
		#region 日志指导
		/// <summary>
		/// Each Do* helper raises its event only when subscribed; most pass this as the sender and
		/// ignore the sender argument.
		/// </summary>
		private void DoLogEntry(object sender, string Text)
		{
			if (LogEntry != null)
			{
				LogEntryEventArgs e = new LogEntryEventArgs(Text);
				LogEntry(sender, e);
			}
		}
		#endregion

		#region 提桶界面显示 
		/// <summary>
		/// InitDone receives the same DoneEventArgs shape used by reset, purge, nozzle, move and
		/// shutdown completions.
		/// </summary>
		private void DoInitDone(object sender, int ResultCode, string ErrorText)
		{
			if (InitDone != null)
			{
				DoneEventArgs e = new DoneEventArgs(ResultCode, ErrorText);
				InitDone(this, e);
			}
		}
		#endregion

		#region Dispose 事件
		private void DoResetDone(object sender, int ResultCode, string ErrorText)
		{
			if (ResetDone != null)
			{
				DoneEventArgs e = new DoneEventArgs(ResultCode, ErrorText);
				ResetDone(this, e);
			}
		}
		#endregion

		#region 注入事件的实时状态
		private void DoDispenserProgress(object sender,int IngredientIndex,string IngredientComponentId,double AmountDispensed,AmountUnit AmountDispensedUnit,string CanisterId,bool Completed)
		{
			if (DispenserProgress != null)
			{
				DispenseProgressEventArgs e = new DispenseProgressEventArgs(IngredientIndex,IngredientComponentId,AmountDispensed,AmountDispensedUnit,CanisterId, Completed);
				DispenserProgress(this, e);
			}
		}
		#endregion

		#region 注入完毕
		/// <summary>
		/// Dispense completions use DoneSourceEventArgs so handlers can tell which step produced
		/// the result.
		/// </summary>
		private void DoDispenserDone(object sender, int ResultCode, string ErrorText, string ErrorSource)
		{
			if (DispenserDone != null)
			{
				DoneSourceEventArgs e = new DoneSourceEventArgs(ResultCode, ErrorText, ErrorSource);
				DispenserDone(this, e);
			}
		}
		#endregion

        #region 清洗桶提一次的事件完毕
        private void DoPurgeDone(object sender, int ResultCode, string ErrorText)
        {
			if (PurgeDone != null)
			{
				DoneEventArgs e = new DoneEventArgs(ResultCode, ErrorText);
				PurgeDone(this, e);
			}
        }
        #endregion

		#region 清洗桶提全部过程完毕
		private void DoPurgeAllDone(object sender, int ResultCode, string ErrorText)
		{
			if (PurgeAllDone != null)
			{
				DoneEventArgs e = new DoneEventArgs(ResultCode, ErrorText);
				PurgeAllDone(this, e);
			}
		}
		#endregion

		#region 智能清洗桶提的事件完毕
		private void DoPurgeSmartDone(object sender, int ResultCode, string ErrorText)
		{
			if (PurgeSmartDone != null)
			{
				DoneEventArgs e = new DoneEventArgs(ResultCode, ErrorText);
				PurgeSmartDone(this, e);
			}
		}
		#endregion

		#region 清洗喷嘴事件的完毕
		private void DoCleanNozzlesDone(object sender, int ResultCode, string ErrorText)
		{
			if (CleanNozzleDone != null)
			{
				DoneEventArgs e = new DoneEventArgs(ResultCode, ErrorText);
				CleanNozzleDone(this, e);
			}
		}
		#endregion

		#region 进料的过程中安装
		private void DoMoveToFillPositionDone(object sender, int ResultCode, string ErrorText)
		{
			if (MoveToFillPosition != null)
			{
				DoneEventArgs e = new DoneEventArgs(ResultCode, ErrorText);
				MoveToFillPosition(this, e);
			}
		}
		#endregion

		#region 移动门移动到清洗入口
		private void DoMoveToCleaningPositionDone(object sender, int ResultCode, string ErrorText)
		{
			if (MoveToCleaningPositionDone != null)
			{
				DoneEventArgs e = new DoneEventArgs(ResultCode, ErrorText);
				MoveToCleaningPositionDone(this, e);
			}
		}
		#endregion

		#region 桶提余量小于最小量，告警显示
		private void DoCanisterWarningLevelEvent(object sender, string CanisterId)
		{
			if (CanisterWarningLevel != null)
			{
				CanisterWarningEmptyEventArgs e = new CanisterWarningEmptyEventArgs(CanisterId);
				CanisterWarningLevel(this, e);
			}
		}
		#endregion

		#region 桶提余量为空提示
		private void DoCanisterEmpty(object sender, string CanisterId)
		{
			if (CanisterEmpty != null)
			{
				CanisterEmptyEventArgs e = new CanisterEmptyEventArgs(CanisterId);
				CanisterEmpty(this, e);
			}
		}
		#endregion

		#region 关闭驱动完毕
		private void DoShutDownDone(object sender, int ResultCode, string ErrorText)
		{
			if (ShutdownDone != null)
			{
				DoneEventArgs e = new DoneEventArgs(ResultCode, ErrorText);
				ShutdownDone(this, e);
			}
		}
		#endregion

		#region  对话框事件的处理
		/// <summary>
		/// 对话框的显示事件的驱动
		/// </summary>
		/// <param name="sender">自身所指的作用域</param>
		/// <param name="e">对话框的id</param>
		private void DoDialogShow(object sender, int DialogId, int MsgId, string MsgText, object Buttions, MessageIcon Icon)
		{
			// Unlike most helpers, the dialog events pass the given sender through unchanged.
			if (DialogShow != null)
			{
				DialogShowEventArgs e = new DialogShowEventArgs(DialogId, MsgId, MsgText, Buttions, Icon);
				DialogShow(sender, e);
			}
		}
		/// <summary>
		/// 对话框的关闭事件
		/// </summary>
		/// <param name="sender">触发的主体</param>
		/// <param name="e">对话框编号</param>
		private void DoDialogClose(object sender, int DialogId)
		{
			// The id must match the one given to DoDialogShow, which is why callers keep dialogId
			// until the can sensor reply arrives.
			if (DialogClose != null)
			{
				DialogCloseEventArgs e = new DialogCloseEventArgs(DialogId);
				DialogClose(sender, e);
			}
		}
		#endregion

		#region 清洗桶提过程中驱动发出的事件
		private void DoPurgeProgress(object sender, string CanisterId,bool Completed)
		{
			if (PurgeProgress != null)
			{
				PurgeProgressEventArgs e = new PurgeProgressEventArgs(CanisterId,Completed);
				PurgeProgress(this, e);
			}
		}
		#endregion
		#region 回流桶提过程中驱动发出的事件
		private void DoFinishRefillProgress(object sender, string CanisterId, ActionCode Action, double ProgressPercentage)
		{
			if (FinishRefillProgress != null)
			{
				FinishRefillProgressEventArgs e = new FinishRefillProgressEventArgs("",ActionCode.ActionAgitate ,ProgressPercentage);
				FinishRefillProgress(this, e);
			}
		}
		#region 回流桶提的过程完毕
		private void DoFinishRefillDone(object sender, int ResultCode, string ErrorText, string ErrorSource)
		{
			if (FinishRefillDone != null)
			{
				DoneSourceEventArgs e = new DoneSourceEventArgs(ResultCode, ErrorText, ErrorSource);
				FinishRefillDone(this, e);
			}
		}
		#endregion
		#endregion
		#region 校验充装批次文件
		/// <summary>
		/// 进行了充装批次文件的校验主要是针对警告代表缺料显示不合法的桶提的物料
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void DoPrepareDispenseProgree(object sender,int ResultCode, string ErrorText, string ErrorSource)
        {
            if (PrepareDispenseProgress != null)
            {
                DoneSourceEventArgs e = new DoneSourceEventArgs(ResultCode, ErrorText, ErrorSource);
                PrepareDispenseProgress(this, e);
            }
        }
        private void DoPrepareDispenseDone(object sender, int ResultCode, string ErrorText, string ErrorSource)
        {
            if (PrepareDispenseDone != null)
            {
                DoneSourceEventArgs e = new DoneSourceEventArgs(ResultCode, ErrorText, ErrorSource);
                PrepareDispenseDone(this, e);
            }
		}
		#endregion
		#region 注入过程的处理
		private void DoFinishDispenseProgress(object sender, int ErrorCode, string ErrorText, string ErrorSource)
		{
			if (FinishDispenseProgress != null)
			{
				DoneSourceEventArgs e = new DoneSourceEventArgs(ErrorCode, ErrorText, ErrorSource);
				FinishDispenseProgress(this, e);
			}
		}
        private void DoFinishDispenseDone(object sender,int ErrorCode, string ErrorText, string ErrorSource)
        {
            if (FinishDispenseDone != null)
            {
                DoneSourceEventArgs e = new DoneSourceEventArgs(ErrorCode, ErrorText, ErrorSource);
                FinishDispenseDone(this, e);
			}
		}
		#endregion
		#region 清洗流场
		private void DoRecirculationDone(object sender, int ErrorCode, string ErrorText, string ErrorSource)
		{
			if (RecirculationDone != null)
			{
				DoneSourceEventArgs e = new DoneSourceEventArgs(ErrorCode, ErrorText, ErrorSource);
				RecirculationDone(this, e);
			}
		}
		#endregion
		/// <summary>
		/// 触发智能清洗事件
		/// </summary>
		/// <param name="sender"></param>
        private void DoStartSmartPugureEvent(object sender)
        {
            if (StartSmartPugure != null)
            {
                // The smart purge notice carries no data, only a plain EventArgs.
                System.EventArgs e = new EventArgs();
                StartSmartPugure(sender, e);
            }
		}
		#endregion
		#endregion

		#region 搅拌机
        /// <summary>
        /// -1 while no mixer selection or time dialog is open; set to the job id only while one of
        /// them is shown.
        /// </summary>
        private int mixerJobID = -1;

        /// <summary>
        /// 当前开始搅拌的任务号
        /// </summary>
        public int MixerJobID
        {
            get { return mixerJobID; }
        }

        /// <summary>
        /// 搅拌机驱动开启搅拌程序
        /// </summary>
        /// <param name="showDialog">显示对话框否</param>
        /// <param name="jobID">配方任务号</param>
        /// <param name="weight">配方重量</param>
        /// <param name="mixerParam">配方参数</param>
        /// <param name="mixerControls">搅拌机配置</param>
        /// <returns></returns>
        public bool StartMixing(int showDialog, int jobID, double weight, int mixerParam, MixerContorls mixerControls)
        {
            int mixTime = 0;//搅拌时间（秒单位）
            int indexMixer = -1;//搅拌机索引
            int updateMixTime = -1;
            double dwWeight = weight;	//容量
            // A dialog is used when showDialog is 1 or the weight is 0; otherwise the mixer and
            // time are chosen automatically below.
            if (showDialog == 1 || weight == 0)
            {
                for (int i = 0; i < mixerControls.Count; i++)
                {
                    // A mixer qualifies when enabled, idle and large enough for the weight rounded
                    // up, so 12.3 needs a MaxWeight of at least 13.
                    if (mixerControls[i].MixerStatus == 1 &&
                        mixerControls[i].IsBusy == 0 &&
                        mixerControls[i].MaxWeight >= (int)Math.Ceiling(weight))
                    {
                        indexMixer = i;
                        break;
                    }
                }
                //no mixer machine lefted
                if (indexMixer < 0)
                {
                    return false;
                }
                //start choice
                frmMixer = new FrmMixersList(jobID, weight, mixerParam, mixerControls);
                mixerJobID = jobID;
                frmMixer.TopMost = true;
                if (DialogResult.OK == frmMixer.ShowDialog())
                {
                    mixTime = frmMixer.MixerTimes;
                    indexMixer = frmMixer.Index;
                    dwWeight = frmMixer.ChooseWeight;
						// mixerJobID is cleared whether the user confirms or cancels.
						mixerJobID = -1;
                    frmMixer.Close();
                }
                else
						{
							mixerJobID = -1;
                    frmMixer.Close();
                    return false;
                }
            }
            else//not show dialog
            {
                //search the index of machine
                for (int indexMixer_noPull = 0; indexMixer_noPull < mixerControls.Count; indexMixer_noPull++)
                {
                    // Without a dialog the first enabled, large enough, idle mixer is taken, along
                    // with its UpdateMixTime.
                    if (mixerControls[indexMixer_noPull].MixerStatus == 1 &&
                        mixerControls[indexMixer_noPull].MaxWeight >= (int)Math.Ceiling(weight) &&
                        mixerControls[indexMixer_noPull].IsBusy == 0)
                    {
                        indexMixer = indexMixer_noPull;
                        updateMixTime = mixerControls[indexMixer_noPull].UpdateMixTime;
                        break;
                    }
                }

                if (indexMixer < 0)
                {
                    return false;
                }
                //search the mixer times in mixtime list
                for (int indexTimes = 0; indexTimes < mixerControls[indexMixer].MixTimeList.Count; indexTimes++)
                {
                    // The time table is scanned in list order: the first entry whose weight is at
                    // least the requested weight gives the time, and a weight above every entry
                    // takes the last one. With entries 5→60, 10→120, 20→180, a weight of 12 gives
                    // 180 and 25 gives 180; an empty table leaves 0.
                    if (weight > mixerControls[indexMixer].MixTimeList[indexTimes].weight)
                    {
                        if (indexTimes == mixerControls[indexMixer].MixTimeList.Count - 1)
                        {
                            mixTime = mixerControls[indexMixer].MixTimeList[indexTimes].times;
                        }
                    }
                    else
                    {
                        mixTime = mixerControls[indexMixer].MixTimeList[indexTimes].times;
                        break;
                    }
                }
                //show time dialog with time dialog
                if (mixerParam == 1)
                {
                    // When mixerParam is 1 the time dialog opens with the computed time; OK
                    // replaces it, and cancelling keeps it.
                    frmTimes = new FrmMixerTimes(Convert.ToInt32(mixerControls[indexMixer].MixerCode), jobID, weight,
                                         mixTime,mixerParam, updateMixTime);
                    mixerJobID = jobID;
					frmTimes.TopMost = true;
                    if (DialogResult.OK == frmTimes.ShowDialog())
                    {
                        mixTime = frmTimes.MixerTime;
							mixerJobID = -1;
                        frmTimes.Close();
                    }
						mixerJobID = -1;
                }
            }
            //intergrated或者sinchronize by time
            try
            {
                // The mixer command gets the chosen weight rounded up and the time; on true the
                // mixer is marked busy and the update callback is called.
                if (comPort.TransmittedHYCommand(command.MixerHY(indexMixer, (int)Math.Ceiling(dwWeight), mixTime)))
                {
                    mixerControls[indexMixer].IsBusy = 1;
                    // updateMixerInfoCallBack must be assigned beforehand; an exception from it is
                    // caught below and the method returns false although the mixer was already
                    // marked busy.
                    updateMixerInfoCallBack(jobID, indexMixer, mixTime);
                    return true;
                }
                else
                    return false;
            }
            catch (PortException)
            {
                // Port failures give false with no other report.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取搅拌开启是否弹出对话框类型
        /// </summary>
        /// <returns></returns>
        public int GetMixerMachineDialogBox()
        {
            return configurationInfo.PMixingMachineDialogBox;
        }

        /// <summary>
        /// 获取和保存搅拌时间表时间时间参数，1-按配方时间，2-按搅拌数量
        /// </summary>
        /// <returns></returns>
        public int GetMixerParams()
        {
            return configurationInfo.MixingParams;
        }

        /// <summary>
        /// 获取和保存搅拌机配置
        /// </summary>
        public MixerContorls MixerInfo
        {
            // The setter replaces only this field; the command builder keeps the mixer set
            // assigned to it in StartInit.
            get { return mixerInfo; }
            set { mixerInfo = value; }
        }

        /// <summary>
        /// 设置和获取设置配置调用的搅拌状态更新函数
        /// </summary>
        public UpdateMixerInfo UpdateMixerInfoCallBack
        {
            // StartMixing calls this after a successful start with the job id, mixer index and mix
            // time.
            get { return updateMixerInfoCallBack; }
            set { updateMixerInfoCallBack = value; }
        }

        /// <summary>
        /// 设置和获取获取搅拌状态的函数
        /// </summary>
        public GetMixerJobState GetMixerJobStateCallBack
        {
            // PollingMixers calls this before each mixer poll and stops with 10000 when it returns
            // false.
            get { return getMixerJobStateCallBack; }
            set { getMixerJobStateCallBack = value; }
        }

        /// <summary>
        /// 驱动进行搅拌状态轮询
        /// </summary>
        /// <returns>轮询搅拌器的个数</returns>
        public int PollingMixers()
        {
            // Polls every enabled mixer and returns how many answered idle.
            int n = 0;
            int ret = -1;
            try
            {
                for (int i = 0; i < mixerInfo.Count; i++)
                {
                    // A false answer from getMixerJobStateCallBack returns 10000 at once, before
                    // the remaining mixers are polled; the callback must be set or the exception
                    // is rethrown.
                    if (!getMixerJobStateCallBack())//当前有搅拌任务安排
                    {
                        return 10000;
                    }
                    if (mixerInfo[i].MixerStatus != 0)
                    {
                        // Reply 0 marks the mixer idle and counts it, 1 marks it busy, and any
                        // other value marks it 2.
                        ret = comPort.TransmittedHCCommand(command.MixerHC(i));
                        if (ret == 0)       //S TH
                        {
                            mixerInfo[i].IsBusy = 0;
                            n++;
                        }
                        else if (1 == ret)
                        {
                            mixerInfo[i].IsBusy = 1;
                        }
                        else //comError
                        {
                            mixerInfo[i].IsBusy = 2;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return n;
        }

        /// <summary>
        /// 获取分料器唯一标识
        /// </summary>
        /// <returns>分料器唯一标识</returns>
        public string GetDispenserID()
        {
            // The same id the Id property returns after StartInit; before that configurationInfo
            // is null.
            return configurationInfo.ID;
        }

        /// <summary>
        /// 依据配方配置强迫轮询搅拌机状态
        /// </summary>
        /// <param name="index">搅拌机索引</param>
        /// <returns>是否空闲</returns>
        public bool GetMixersStateByCode(int index)
        {
            // A negative index returns false without polling; an index past the list throws inside
            // the try and also gives false.
            if (index < 0)
            {
                return false;
            }
            int ret = -1;
            try
            {
                //S TH
                ret = comPort.TransmittedHCCommand(command.MixerHC(index));
                if (ret == 0)
                {
                    mixerInfo[index].IsBusy = 0;
                    return true;
                }
                else if (1 == ret)
                {
                    mixerInfo[index].IsBusy = 1;
                    return false;
                }
                else
                {
                    mixerInfo[index].IsBusy = 2;
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 终止搅拌工作
        /// </summary>
        /// <param name="index">搅拌机索引号</param>
        public void AbortMixerJob(int index)
        {
			if (index < 0)
			{
				return;
			}
            // Only integrated control sends the stop; success marks the mixer idle, failure busy,
            // and otherwise nothing changes.
            if (configurationInfo.IntegratedControl == 1)
            {
                if (comPort.TransmittedHSCommand(command.MixerHS(index)))
                {
                    mixerInfo[index].IsBusy = 0;
                }
                else
                    mixerInfo[index].IsBusy = 1;
            }
        }

        /// <summary>
        /// 获取分料器配置文件对象指定
        /// </summary>
        /// <returns>驱动配置接口</returns>
        public DriverConfig GetDriverCfg()
        {
            // Returns the live configuration object loaded by StartInit, not a copy, and null
            // before StartInit.
            return configurationInfo;
        }

        /// <summary>
        /// 关闭驱动中的搅拌器对话框；异常抛出后关闭搅拌开启对话框
        /// </summary>
        public void CloseMixerForm()
        {
            // Each form is closed only if it was created and not yet disposed.
            if (frmMixer != null && !frmMixer.IsDisposed)
                frmMixer.Close();
			if (frmTimes != null && !frmTimes.IsDisposed)
			{
				frmTimes.Close();
			}
        }

        /// <summary>
        /// 开始轮询搅拌器，节点恢复启动
        /// </summary>
        /// <returns>通信异常的搅拌机信息</returns>
        public string StartPollingMixers()
        {
            int ret = -1;
            // Collects one localized line per mixer that failed twice; an empty string means every
            // enabled mixer answered.
            string errorMessages = "";
            try
            {
                for (int n = 0; n < mixerInfo.Count; n++)
                {
                    if (mixerInfo[n].MixerStatus != 0)
                    {
                        ret = comPort.TransmittedHCCommand(command.MixerHC(n));
                        if (ret == 0)
                        {
                            mixerInfo[n].IsBusy = 0;
                        }
                        else if ( 1 == ret)
                        {
                            mixerInfo[n].IsBusy = 1;
                        }
                        else
                        {
                            mixerInfo[n].IsBusy = 2;
                            // A non-0, non-1 reply is retried once, and only a second reply of
                            // exactly 2 disables the mixer and adds its code to the message; any
                            // other second result leaves IsBusy at 2 with no message.
                            ret = comPort.TransmittedHCCommand(command.MixerHC(n));
                            if (ret == 2)
                            {
                                mixerInfo[n].MixerStatus = 0;
                                errorMessages = errorMessages + string.Format(lang.MixerCommunicationAnomaly, mixerInfo[n].MixerCode) + "\r\n";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return errorMessages;
        }
        #endregion		
	}
}
