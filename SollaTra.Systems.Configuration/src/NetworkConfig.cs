/*
 * Keeps the network part of an XML configuration file in memory as typed fields and writes changes
 * back into the loaded document. The constructor loads the file, then GetNetworkConfig reads each
 * section node and passes each backing field by ref to XmlHelper.GetItemValue, so the field
 * initializers are the values held before that read. Each property setter first stores the value
 * in its field and then calls the matching SetItemValue overload. That overload finds the parent
 * element by an XPath built from the constants below and creates the child element if it is
 * absent. No change reaches disk until XmlSave is called.
 */
using SollaTra.Systems.PublicManager;
using SollaTra.Language;
using System;
using System.Xml;

namespace SollaTra.Systems.Configuration
{
  /// <summary>
  /// 配制文件操作类
  /// 操作程序主配置文件--主要用于网络相关配置操作
  /// </summary>
  public class NetworkConfig
  {
    #region 变量申明区

    /// <summary>
    /// Every section path in this class begins with this name and is evaluated relative to the
    /// document element. So the root element must have a Network child for any section to be found.
    /// </summary>
    private const string NETWORK = "Network";                     //主结点
    /// <summary>
    /// Section constants start with a descendant step. Joined to NETWORK they give, for example,
    /// Network//Proxy, which matches a Proxy element at any depth below Network.
    /// </summary>
    private const string NETWORK_PROXY = "//Proxy";               //网络模块的子结点--代理模块
    /// <summary>
    /// Also the first step of the software and formula paths, as in Network//Update//Software.
    /// SelectSingleNode takes the first matching element in document order.
    /// </summary>
    private const string NETWORK_UPDATE = "//Update";             //网络模块的子结点--更新模块
    /// <summary>
    /// Prefix for the Base, Email and Ftp upload paths, as in Network//Upload//Base and
    /// Network//Upload//Ftp.
    /// </summary>
    private const string NETWORK_UPLOAD = "//Upload";             //网络模块的子结点--上传模块
    private const string NETWORK_EMAIL = "//Email";               //网络模块的子结点--电子邮件模块
    private const string NETWORK_FTP = "//Ftp";                   //网络模块的子结点--FTP上传模块
    private const string NETWORK_WEBSERVICE = "//WebService";     //网络模块的子结点--WebService上传模块

    /// <summary>
    /// Its two children are read as ints into the dial-mode and check-count fields. Setters reach
    /// it through the path Network//General.
    /// </summary>
    private const string NETWORK_GENERAL = "//General";           //网络模块的子结点--通用模块
    /// <summary>
    /// Child names carry no slashes because they are looked up directly under the node that a
    /// section path has already found.
    /// </summary>
    private const string NETWORK_GENERAL_NETDIALOG = "NetDialog"; //网络模块的子结点--通用模块--拨号方式
    private const string NETWORK_GENERAL_NETNUMBER = "NetNumber"; //网络模块的子结点--通用模块--网络连接验证次数

    /// <summary>
    /// Control section. Its six children are read as ints by GetNetworkConfig and written back
    /// through the int overload of SetItemValue.
    /// </summary>
    private const string NETWORK_PARAMS = "//Params";             //网络模块的子结点--控制模块
    private const string NETWORK_PARAMS_INTERVAL = "Interval";    //网络模块的子结点--控制模块--侦听时间
    private const string NETWORK_PARAMS_TRYNUMBER = "TryNumber";  //网络模块的子结点--控制模块--尝试次数
    /// <summary>
    /// Same text as the Update section name, but only ever used as a child name under the Params
    /// node, never as a path step.
    /// </summary>
    private const string NETWORK_PARAMS_UPDATE = "Update";        //网络模块的子结点--控制模块--是否更新
    /// <summary>
    /// Same text as the Upload section name, but only ever used as a child name under the Params
    /// node.
    /// </summary>
    private const string NETWORK_PARAMS_UPLOAD = "Upload";        //网络模块的子结点--控制模块--是否上传
    private const string NETWORK_PARAMS_INTERVALERRDATE = "IntervalErrDate";//网络模块的子结点--控制模块--错误时间间隔
    private const string NETWORK_PARAMS_RATEERRDATE = "RateErrDate";//网络模块的子结点--控制模块--错误时间折算系数

    /// <summary>
    /// Authentication section. The IP check, the mode and the close switch below are all stored as
    /// int elements under Network//Auth.
    /// </summary>
    private const string NETWORK_AUTH = "//Auth";                 //网络模块的子结点--验证模块
    private const string NETWORK_AUTH_ISCHECKIP = "IsCheckIP";    //网络模块的子结点--验证模块--是否进行IP验证
    private const string NETWORK_AUTH_MODEL = "Model";            //网络模块的子结点--验证模块--验证模式
    private const string NETWORK_AUTH_CLOSE = "Close";            //网络模块的子结点--验证模块--是否关闭验证机制

    /// <summary>
    /// Proxy children. Use and Port are handled as ints. Host, User, Pass and Domain are handled as
    /// strings.
    /// </summary>
    private const string NETWORK_PROXY_USE = "Use";               //网络模块的子结点--代理模块--是否使用代理
    private const string NETWORK_PROXY_HOST = "Host";             //网络模块的子结点--代理模块--主机
    private const string NETWORK_PROXY_PORT = "Port";             //网络模块的子结点--代理模块--端口
    private const string NETWORK_PROXY_USER = "User";             //网络模块的子结点--代理模块--用户名
    private const string NETWORK_PROXY_PASS = "Pass";             //网络模块的子结点--代理模块--密码
    private const string NETWORK_PROXY_DOMAIN = "Domain";         //网络模块的子结点--代理模块--域

    /// <summary>
    /// The Software and Formula sections reuse the child names Manual, Type, Address, User, Pass,
    /// OutTime, TryNumber and Interval. They stay apart only because each lookup starts from its
    /// own section node.
    /// </summary>
    private const string NETWORK_UPDATE_SOFTWARE = "//Software";              //网络模块的子结点--更新模块--软件更新
    private const string NETWORK_UPDATE_SOFTWARE_MANUAL = "Manual";           //网络模块的子结点--更新模块--手工更新
    private const string NETWORK_UPDATE_SOFTWARE_TYPE = "Type";               //网络模块的子结点--更新模块--软件更新模式
    private const string NETWORK_UPDATE_SOFTWARE_ADDRESS = "Address";         //网络模块的子结点--更新模块--软件更新文件夹路径
    private const string NETWORK_UPDATE_SOFTWARE_USER = "User";               //网络模块的子结点--更新模块--软件更新用户名（若FTP形式要用）
    private const string NETWORK_UPDATE_SOFTWARE_PASS = "Pass";               //网络模块的子结点--更新模块--软件更新密码（若FTP形式要用）
    private const string NETWORK_UPDATE_SOFTWARE_OUTTIME = "OutTime";         //网络模块的子结点--更新模块--软件更新超时要求
    private const string NETWORK_UPDATE_SOFTWARE_TRYNUMBER = "TryNumber";     //网络模块的子结点--更新模块--软件更新尝试次数
    private const string NETWORK_UPDATE_SOFTWARE_INTERVAL = "Interval";       //网络模块的子结点--更新模块--软件更新时间间隔

    private const string NETWORK_UPDATE_FORMULA = "//Formula";                //网络模块的子结点--更新模块--基础数据更新
    private const string NETWORK_UPDATE_FORMULA_TYPE = "Type";                //网络模块的子结点--更新模块--基础数据更新形式
    private const string NETWORK_UPDATE_FORMULA_MANUAL = "Manual";            //网络模块的子结点--更新模块--基础数据是否手工调试
    private const string NETWORK_UPDATE_FORMULA_ADDRESS = "Address";          //网络模块的子结点--更新模块--基础数据更新文件夹路径
    private const string NETWORK_UPDATE_FORMULA_USER = "User";                //网络模块的子结点--更新模块--基础数据更新用户名（若FTP形式要用）
    private const string NETWORK_UPDATE_FORMULA_PASS = "Pass";                //网络模块的子结点--更新模块--基础数据更新密码（若FTP形式要用）
    /// <summary>
    /// Path exists only under Formula. The Software section has no matching child.
    /// </summary>
    private const string NETWORK_UPDATE_FORMULA_PATH = "Path";                //网络模块的子结点--更新模块--基础数据下载文件夹（若FTP形式要用）
    private const string NETWORK_UPDATE_FORMULA_OUTTIME = "OutTime";          //网络模块的子结点--更新模块--基础数据更新超时要求
    private const string NETWORK_UPDATE_FORMULA_TRYNUMBER = "TryNumber";      //网络模块的子结点--更新模块--基础数据更新尝试次数
    private const string NETWORK_UPDATE_FORMULA_INTERVAL = "Interval";        //网络模块的子结点--更新模块--基础数据更新时间间隔

    /// <summary>
    /// Basic upload section. Its children are read and written under Network//Upload//Base.
    /// </summary>
    private const string NETWORK_UPLOAD_BASE = "//Base";                      //网络模块的子结点--上传模块--基本传输模块
    private const string NETWORK_UPLOAD_BASE_MANUAL = "Manual";               //网络模块的子结点--上传模块--是否手工调试
    private const string NETWORK_UPLOAD_BASE_UPLOADTYPE = "UploadType";       //网络模块的子结点--上传模块--上传形式
    private const string NETWORK_UPLOAD_BASE_FILETYPE = "FileType";           //网络模块的子结点--上传模块--上传文件形式
    private const string NETWORK_UPLOAD_BASE_USERINFO = "UserInfo";       //网络模块的子结点--上传模块--上传店名
    private const string NETWORK_UPLOAD_BASE_SHOPNUMBER = "ShopNumber";       //网络模块的子结点--上传模块--上传店号
    private const string NETWORK_UPLOAD_BASE_FORMATEXPORT = "FormatExport";   //网络模块的子结点--上传模块--上传转换形式
    /// <summary>
    /// The element written is named FormatExportFile. Its partner FormatExportClass names the class
    /// inside that file.
    /// </summary>
    private const string NETWORK_UPLOAD_BASE_FORMATEXPORT_FILENAME = "FormatExportFile";       //网络模块的子结点--上传模块--上传转换形式--上传转换DLL文件
    private const string NETWORK_UPLOAD_BASE_FORMATEXPORT_CLASSNAME = "FormatExportClass";//网络模块的子结点--上传模块--上传转换形式--上传转换DLL中相应class
    private const string NETWORK_UPLOAD_BASE_FORMATUPLOAD = "FormatUpload";   //网络模块的子结点--上传模块--上传格式形式
    private const string NETWORK_UPLOAD_BASE_FORMATUPLOAD_FILENAME = "FormatUploadFile"; //网络模块的子结点--上传模块--上传格式形式--转换DLL文件
    private const string NETWORK_UPLOAD_BASE_FORMATUPLOAD_CLASSNAME = "FormatUploadClass";//网络模块的子结点--上传模块--上传格式形式--转换DLL中相应class
    private const string NETWORK_UPLOAD_BASE_OUTTIME = "OutTime";             //网络模块的子结点--上传模块--上传超时要求
    private const string NETWORK_UPLOAD_BASE_TRYNUMBER = "TryNumber";         //网络模块的子结点--上传模块--上传尝试次数
    private const string NETWORK_UPLOAD_BASE_PATHUPLOAD = "PathUpload";       //网络模块的子结点--上传模块--上传文件夹
    private const string NETWORK_UPLOAD_BASE_DATEUPLOAD = "DateUpload";       //网络模块的子结点--上传模块--上传时间
    private const string NETWORK_UPLOAD_BASE_FILEUPLOAD = "FileUpload";       //网络模块的子结点--上传模块--上传文件名
    private const string NETWORK_UPLOAD_BASE_DATESPLIT = "DateSplit";         //网络模块的子结点--上传模块--日志时间截取方法
    private const string NETWORK_UPLOAD_BASE_DATEFORMULA = "DateFormula";     //网络模块的子结点--上传模块--日志公式时间
    private const string NETWORK_UPLOAD_BASE_RESTORENUMBER = "RestoreNumber"; //网络模块的子结点--上传模块--恢复短信次数
    private const string NETWORK_UPLOAD_BASE_INTERVAL = "Interval";           //网络模块的子结点--上传模块--日志上传时间间隔
    private const string NETWORK_UPLOAD_BASE_ZIP = "Zip";                     //网络模块的子结点--上传模块--数据压缩方式

    /// <summary>
    /// Same text as NETWORK_EMAIL, but it follows NETWORK_UPLOAD here, giving the path
    /// Network//Upload//Email.
    /// </summary>
    private const string NETWORK_UPLOAD_EMAIL = "//Email";        //网络模块的子结点--上传模块--电子邮件
    private const string NETWORK_UPLOAD_EMAIL_SERVER = "Server";  //网络模块的子结点--上传模块--电子邮件--邮件服务器
    private const string NETWORK_UPLOAD_EMAIL_PORT = "Port";      //网络模块的子结点--上传模块--电子邮件--端口号
    private const string NETWORK_UPLOAD_EMAIL_FROM = "From";      //网络模块的子结点--上传模块--电子邮件--发件人地址
    private const string NETWORK_UPLOAD_EMAIL_PASS = "Pass";      //网络模块的子结点--上传模块--电子邮件--密码
    private const string NETWORK_UPLOAD_EMAIL_RECEIVE = "Receive";//网络模块的子结点--上传模块--电子邮件--收件人地址
    private const string NETWORK_UPLOAD_EMAIL_SSL = "SSL";        //网络模块的子结点--上传模块--电子邮件--是否采用SSL

    /// <summary>
    /// Follows NETWORK_UPLOAD to form Network//Upload//Ftp. It is not used as a standalone section
    /// path.
    /// </summary>
    private const string NETWORK_UPLOAD_FTP = "//Ftp";            //网络模块的子结点--上传模块--Ftp
    private const string NETWORK_UPLOAD_FTP_SERVER = "Server";    //网络模块的子结点--上传模块--Ftp--服务器名
    private const string NETWORK_UPLOAD_FTP_PORT = "Port";        //网络模块的子结点--上传模块--Ftp--端口号
    private const string NETWORK_UPLOAD_FTP_USER = "User";        //网络模块的子结点--上传模块--Ftp--用户名
    private const string NETWORK_UPLOAD_FTP_PASS = "Pass";        //网络模块的子结点--上传模块--Ftp--密码

    /// <summary>
    /// In-memory document filled by the constructor. The readers and all three SetItemValue
    /// overloads work on it, and setters change only this copy until XmlSave writes it out.
    /// </summary>
    private XmlDocument xmlApp;                 //配制文件对象
    /// <summary>
    /// Path handed to the constructor. It is checked for existence, loaded, and reused by XmlSave
    /// as the save target.
    /// </summary>
    private string nameXmlApp;                  //配制文件名
    /// <summary>
    /// Supplies the localized message texts given to each exception this class throws.
    /// </summary>
    private ConfigLanguage languageConfig;      //语言配制对象

    #endregion

    #region 属性区 --网络配置文件属性区
    /// <summary>
    /// 设置或获得网络模块的子结点--网络拨号模块--拨号方式
    /// </summary>
    public int Network_General_NetDialog
    {
      // The getter returns the cached field without touching the XML. It shows the last value read
      // from the file or set through the property.
      get
      {
        return network_General_NetDialog;
      }
      set
      {
        // The field is assigned before the XML write. If SetItemValue throws
        // FailedSaveConfigFileException, the property still returns the new value.
        network_General_NetDialog = value;
        // The parent path resolves to Network//General. A NetDialog element is appended under it
        // first if none exists.
        SetItemValue(NETWORK + NETWORK_GENERAL, NETWORK_GENERAL_NETDIALOG, network_General_NetDialog);
      }
    }
    /// <summary>
    /// No initializer, so the field is 0 until GetNetworkConfig fills it from the file.
    /// </summary>
    private int network_General_NetDialog;

    /// <summary>
    /// 设置或获得网络模块的子结点--网络拨号模块--验证次数
    /// </summary>
    public int Network_General_NetNumber
    {
      get
      {
        return network_General_NetNumber;
      }
      set
      {
        network_General_NetNumber = value;
        // Writes NetNumber as an int under the General node. The file on disk stays unchanged
        // until XmlSave.
        SetItemValue(NETWORK + NETWORK_GENERAL, NETWORK_GENERAL_NETNUMBER, network_General_NetNumber);
      }
    }
    /// <summary>
    /// The value 3 is set before the constructor body runs. GetNetworkConfig then passes the field
    /// by ref so the helper can replace it.
    /// </summary>
    private int network_General_NetNumber = 3;

    /// <summary>
    /// 设置或获得间隔网络模块的子结点--认证模块--验证延时
    /// </summary>
    public int Network_Auth_Close
    {
      get
      {
        return network_Auth_Close;
      }
      set
      {
        network_Auth_Close = value;
        // Writes the Close child of Network//Auth through the int overload.
        SetItemValue(NETWORK + NETWORK_AUTH, NETWORK_AUTH_CLOSE, network_Auth_Close);
      }
    }
    /// <summary>
    /// The model field is declared here, ahead of its property. Both it and the close field start
    /// at 0.
    /// </summary>
    private int network_Auth_Close;
    private int network_Auth_Model;

    /// <summary>
    /// 设置或获得间隔网络模块的子结点--认证模块--认证模式
    /// </summary>
    public int Network_Auth_Model
    {
      get
      {
        return network_Auth_Model;
      }
      set
      {
        network_Auth_Model = value;
        // Writes Model under the Auth node. If the Auth section is missing from the document, the
        // call ends in FailedSaveConfigFileException.
        SetItemValue(NETWORK + NETWORK_AUTH, NETWORK_AUTH_MODEL, network_Auth_Model);
      }
    }

    /// <summary>
    /// 设置或获得间隔网络模块的子结点--认证模块--是否进行IP验证
    /// </summary>
    public int Network_Auth_IsCheckIP
    {
      get
      {
        return network_Auth_IsCheckIP;
      }
      set
      {
        network_Auth_IsCheckIP = value;
        // Writes IsCheckIP as an int under the Auth node, the same node the two properties above
        // write to.
        SetItemValue(NETWORK + NETWORK_AUTH, NETWORK_AUTH_ISCHECKIP, network_Auth_IsCheckIP);
      }
    }
    /// <summary>
    /// Starts at 1 before the file is read, unlike the other two Auth fields, which start at 0.
    /// </summary>
    private int network_Auth_IsCheckIP = 1;

    /// <summary>
    /// 设置或获得网络模块的子结点--控制模块--错误间隔时间
    /// </summary>
    public int Network_Params_IntervalErrDate
    {
      get
      {
        return network_Params_IntervalErrDate;
      }
      set
      {
        network_Params_IntervalErrDate = value;
        // The parent path resolves to Network//Params, and the child written is IntervalErrDate.
        SetItemValue(NETWORK + NETWORK_PARAMS, NETWORK_PARAMS_INTERVALERRDATE, network_Params_IntervalErrDate);
      }
    }
    /// <summary>
    /// The value 90 is held until GetNetworkConfig reads the IntervalErrDate element.
    /// </summary>
    private int network_Params_IntervalErrDate = 90;

    /// <summary>
    /// 设置或获得网络模块的子结点--控制模块--错误间隔时间折算系数
    /// </summary>
    public int Network_Params_RateErrDate
    {
      get
      {
        return network_Params_RateErrDate;
      }
      set
      {
        network_Params_RateErrDate = value;
        // Writes RateErrDate under the Params node through the int overload.
        SetItemValue(NETWORK + NETWORK_PARAMS, NETWORK_PARAMS_RATEERRDATE, network_Params_RateErrDate);
      }
    }
    /// <summary>
    /// The value 72 is set before the file is read.
    /// </summary>
    private int network_Params_RateErrDate = 72;
    
    /// <summary>
    /// 设置或获得网络模块的子结点--控制模块--IP更新控制
    /// </summary>
    public int Network_Params_Update
    {
      get
      {
        return network_Params_Update;
      }
      set
      {
        network_Params_Update = value;
        // Writes the Update child of the Params node, not the Update section. The parent path here
        // is Network//Params.
        SetItemValue(NETWORK + NETWORK_PARAMS, NETWORK_PARAMS_UPDATE, network_Params_Update);
      }
    }
    /// <summary>
    /// Starts at 1 before the file is read.
    /// </summary>
    private int network_Params_Update = 1;

    /// <summary>
    /// 设置或获得网络模块的子结点--控制模块--IP上传控制
    /// </summary>
    public int Network_Params_Upload
    {
      get
      {
        return network_Params_Upload;
      }
      set
      {
        network_Params_Upload = value;
        // Writes the Upload child of the Params node, whose parent path is Network//Params, not
        // the Upload section.
        SetItemValue(NETWORK + NETWORK_PARAMS, NETWORK_PARAMS_UPLOAD, network_Params_Upload);
      }
    }
    private int network_Params_Upload = 1;

    /// <summary>
    /// 设置或获得间隔网络模块的子结点--控制模块--网络侦听时间
    /// </summary>
    public int Network_Params_Interval
    {
      get
      {
        return network_Params_Interval;
      }
      set
      {
        network_Params_Interval = value;
        // Writes Interval under Params. The name also appears under the Software, Formula and Base
        // nodes, but each lookup starts from its own section node.
        SetItemValue(NETWORK + NETWORK_PARAMS, NETWORK_PARAMS_INTERVAL, network_Params_Interval);
      }
    }
    /// <summary>
    /// The value 30 is held until the Params section is read.
    /// </summary>
    private int network_Params_Interval = 30;

    /// <summary>
    /// 设置或获得间隔网络模块的子结点--控制模块--网络侦听尝试次数
    /// </summary>
    public int Network_Params_TryNumber
    {
      get
      {
        return network_Params_TryNumber;
      }
      set
      {
        network_Params_TryNumber = value;
        // Writes TryNumber under Params through the int overload.
        SetItemValue(NETWORK + NETWORK_PARAMS, NETWORK_PARAMS_TRYNUMBER, network_Params_TryNumber);
      }
    }
    /// <summary>
    /// Starts at 3, while the Software, Formula and Base try counts have no initializer and start
    /// at 0.
    /// </summary>
    private int network_Params_TryNumber = 3;

    /// <summary>
    /// 设置或获得网络模块的子结点--代理模块--是否采用代理
    /// </summary>
    public int Network_Proxy_Use
    {
      get
      {
        return network_Proxy_Use;
      }
      set
      {
        network_Proxy_Use = value;
        // The parent path resolves to Network//Proxy. Use is stored as an int.
        SetItemValue(NETWORK + NETWORK_PROXY, NETWORK_PROXY_USE, network_Proxy_Use);
      }
    }
    /// <summary>
    /// Starts at 1 before the file is read.
    /// </summary>
    private int network_Proxy_Use = 1;

    /// <summary>
    /// 设置或获得网络模块的子结点--代理模块--代理主机
    /// </summary>
    public string Network_Proxy_Host
    {
      get
      {
        return network_Proxy_Host;
      }
      set
      {
        network_Proxy_Host = value;
        // A string property, so the call binds to the string overload of SetItemValue. Overload
        // choice follows the field's type.
        SetItemValue(NETWORK + NETWORK_PROXY, NETWORK_PROXY_HOST, network_Proxy_Host);
      }
    }
    private string network_Proxy_Host = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--代理模块--代理端口
    /// </summary>
    public int Network_Proxy_Port
    {
      get
      {
        return network_Proxy_Port;
      }
      set
      {
        network_Proxy_Port = value;
        // An int property, so the int overload is chosen. For example, setting 8080 writes that
        // number into the Port child of the Proxy node.
        SetItemValue(NETWORK + NETWORK_PROXY, NETWORK_PROXY_PORT, network_Proxy_Port);
      }
    }
    /// <summary>
    /// The value 80 is held until the Proxy section is read.
    /// </summary>
    private int network_Proxy_Port = 80;

    /// <summary>
    /// 设置或获得网络模块的子结点--代理模块--用户名
    /// </summary>
    public string Network_Proxy_User
    {
      get
      {
        return network_Proxy_User;
      }
      set
      {
        network_Proxy_User = value;
        SetItemValue(NETWORK + NETWORK_PROXY, NETWORK_PROXY_USER, network_Proxy_User);
      }
    }
    private string network_Proxy_User = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--代理模块--密码
    /// </summary>
    public string Network_Proxy_Pass
    {
      get
      {
        return network_Proxy_Pass;
      }
      set
      {
        network_Proxy_Pass = value;
        // Writes the Pass child of the Proxy node through the string overload.
        SetItemValue(NETWORK + NETWORK_PROXY, NETWORK_PROXY_PASS, network_Proxy_Pass);
      }
    }
    private string network_Proxy_Pass = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--代理模块--域名
    /// </summary>
    public string Network_Proxy_Domain
    {
      get
      {
        return network_Proxy_Domain;
      }
      set
      {
        network_Proxy_Domain = value;
        // Writes Domain under the Proxy node. The element is appended first if the section lacks
        // it.
        SetItemValue(NETWORK + NETWORK_PROXY, NETWORK_PROXY_DOMAIN, network_Proxy_Domain);
      }
    }
    private string network_Proxy_Domain = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--软件更新超时时间
    /// </summary>
    public int Network_Update_Software_OutTime
    {
      get
      {
        return network_Update_Software_OutTime;
      }
      set
      {
        network_Update_Software_OutTime = value;
        // Three-step path Network//Update//Software. Only that node's OutTime child is written, so
        // the Formula section's OutTime stays untouched.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_SOFTWARE, NETWORK_UPDATE_SOFTWARE_OUTTIME, network_Update_Software_OutTime);
      }
    }
    /// <summary>
    /// The value 600 is set before the read, the same initial value used for the Formula and Base
    /// timeouts.
    /// </summary>
    private int network_Update_Software_OutTime = 600;

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--软件更新尝试次数
    /// </summary>
    public int Network_Update_Software_TryNumber
    {
      get
      {
        return network_Update_Software_TryNumber;
      }
      set
      {
        network_Update_Software_TryNumber = value;
        // Writes TryNumber under the Software node through the int overload.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_SOFTWARE, NETWORK_UPDATE_SOFTWARE_TRYNUMBER, network_Update_Software_TryNumber);
      }
    }
    /// <summary>
    /// No initializer, so the field is 0 until the file supplies a value.
    /// </summary>
    private int network_Update_Software_TryNumber;

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--软件更新时间间隔
    /// </summary>
    public int Network_Update_Software_Interval
    {
      get
      {
        return network_Update_Software_Interval;
      }
      set
      {
        network_Update_Software_Interval = value;
        // Writes Interval under the Software node.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_SOFTWARE, NETWORK_UPDATE_SOFTWARE_INTERVAL, network_Update_Software_Interval);
      }
    }
    /// <summary>
    /// The value 20 is held until GetNetworkConfig reads the Software section.
    /// </summary>
    private int network_Update_Software_Interval = 20;

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--软件更新模式
    /// </summary>
    public string Network_Update_Software_Type
    {
      get
      {
        return network_Update_Software_Type;
      }
      set
      {
        network_Update_Software_Type = value;
        // The mode is stored as free text through the string overload. No check against a fixed
        // set of names happens here.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_SOFTWARE, NETWORK_UPDATE_SOFTWARE_TYPE, network_Update_Software_Type);
      }
    }
    /// <summary>
    /// Starts as the text Ftp.
    /// </summary>
    private string network_Update_Software_Type = "Ftp";

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--软件更新手工调试开关
    /// </summary>
    public int Network_Update_Software_Manual
    {
      get
      {
        return network_Update_Software_Manual;
      }
      set
      {
        network_Update_Software_Manual = value;
        // Writes Manual under the Software node as an int.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_SOFTWARE, NETWORK_UPDATE_SOFTWARE_MANUAL, network_Update_Software_Manual);
      }
    }
    /// <summary>
    /// Starts at 1, while the Formula manual switch starts at 0.
    /// </summary>
    private int network_Update_Software_Manual = 1;

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--软件更新文件夹
    /// </summary>
    public string Network_Update_Software_Address
    {
      get
      {
        return network_Update_Software_Address;
      }
      set
      {
        network_Update_Software_Address = value;
        // Writes Address under the Software node.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_SOFTWARE, NETWORK_UPDATE_SOFTWARE_ADDRESS, network_Update_Software_Address);
      }
    }
    private string network_Update_Software_Address = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--软件更新用户名
    /// </summary>
    public string Network_Update_Software_User
    {
      get
      {
        return network_Update_Software_User;
      }
      set
      {
        network_Update_Software_User = value;
        // Writes User under the Software node, a different element from the Formula, Proxy and Ftp
        // User children.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_SOFTWARE, NETWORK_UPDATE_SOFTWARE_USER, network_Update_Software_User);
      }
    }
    private string network_Update_Software_User = "";

    /// <summary>
    /// 设置或获得设置或获得网络模块的子结点--更新模块--软件更新密码
    /// </summary>
    public string Network_Update_Software_Pass
    {
      get
      {
        return network_Update_Software_Pass;
      }
      set
      {
        network_Update_Software_Pass = value;
        // Writes Pass under the Software node through the string overload.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_SOFTWARE, NETWORK_UPDATE_SOFTWARE_PASS, network_Update_Software_Pass);
      }
    }
    private string network_Update_Software_Pass = "";

    /// <summary>
    /// 设置或获得设置或获得网络模块的子结点--更新模块--基础数据规律数据更新模式
    /// </summary>
    public string Network_Update_Formula_Type
    {
      get
      {
        return network_Update_Formula_Type;
      }
      set
      {
        network_Update_Formula_Type = value;
        // Three-step path Network//Update//Formula. Type is written as a string.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_FORMULA, NETWORK_UPDATE_FORMULA_TYPE, network_Update_Formula_Type);
      }
    }
    /// <summary>
    /// Starts as the text Service, while the Software type starts as Ftp.
    /// </summary>
    private string network_Update_Formula_Type = "Service";

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--基础数据规律数据手工调试开关
    /// </summary>
    public int Network_Update_Formula_Manual
    {
      get
      {
        return network_Update_Formula_Manual;
      }
      set
      {
        network_Update_Formula_Manual = value;
        // Writes Manual under the Formula node as an int.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_FORMULA, NETWORK_UPDATE_FORMULA_MANUAL, network_Update_Formula_Manual);
      }
    }
    /// <summary>
    /// The explicit 0 matches the default an int field would have anyway.
    /// </summary>
    private int network_Update_Formula_Manual = 0;

    /// <summary>
    /// 设置或获得设置或获得网络模块的子结点--更新模块--基础数据规律数据更新文件夹
    /// </summary>
    public string Network_Update_Formula_Address
    {
      get
      {
        return network_Update_Formula_Address;
      }
      set
      {
        network_Update_Formula_Address = value;
        // Writes Address under the Formula node.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_FORMULA, NETWORK_UPDATE_FORMULA_ADDRESS, network_Update_Formula_Address);
      }
    }
    private string network_Update_Formula_Address = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--基础数据规律数据更新用户名
    /// </summary>
    public string Network_Update_Formula_User
    {
      get
      {
        return network_Update_Formula_User;
      }
      set
      {
        network_Update_Formula_User = value;
        // Writes User under the Formula node.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_FORMULA, NETWORK_UPDATE_FORMULA_USER, network_Update_Formula_User);
      }
    }
    private string network_Update_Formula_User = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--基础数据规律数据更新密码
    /// </summary>
    public string Network_Update_Formula_Pass
    {
      get
      {
        return network_Update_Formula_Pass;
      }
      set
      {
        network_Update_Formula_Pass = value;
        // Writes Pass under the Formula node through the string overload.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_FORMULA, NETWORK_UPDATE_FORMULA_PASS, network_Update_Formula_Pass);
      }
    }
    private string network_Update_Formula_Pass = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--基础数据规律数据更新路径
    /// </summary>
    public string Network_Update_Formula_Path
    {
      get
      {
        return network_Update_Formula_Path;
      }
      set
      {
        network_Update_Formula_Path = value;
        // Writes Path, a child that exists only in the Formula section.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_FORMULA, NETWORK_UPDATE_FORMULA_PATH, network_Update_Formula_Path);
      }
    }
    private string network_Update_Formula_Path = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--基础数据规律数据超时时间
    /// </summary>
    public int Network_Update_Formula_OutTime
    {
      get
      {
        return network_Update_Formula_OutTime;
      }
      set
      {
        network_Update_Formula_OutTime = value;
        // Writes OutTime under the Formula node.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_FORMULA, NETWORK_UPDATE_FORMULA_OUTTIME, network_Update_Formula_OutTime);
      }
    }
    /// <summary>
    /// The value 600 is held until the Formula section is read.
    /// </summary>
    private int network_Update_Formula_OutTime = 600;

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--基础数据规律数据更新尝试次数
    /// </summary>
    public int Network_Update_Formula_TryNumber
    {
      get
      {
        return network_Update_Formula_TryNumber;
      }
      set
      {
        network_Update_Formula_TryNumber = value;
        // Writes TryNumber under the Formula node as an int.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_FORMULA, NETWORK_UPDATE_FORMULA_TRYNUMBER, network_Update_Formula_TryNumber);
      }
    }
    /// <summary>
    /// No initializer, so the field is 0 until read.
    /// </summary>
    private int network_Update_Formula_TryNumber;

    /// <summary>
    /// 设置或获得网络模块的子结点--更新模块--基础数据规律数据更新时间间隔
    /// </summary>
    public int Network_Update_Formula_Interval
    {
      get
      {
        return network_Update_Formula_Interval;
      }
      set
      {
        network_Update_Formula_Interval = value;
        // Writes Interval under the Formula node.
        SetItemValue(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_FORMULA, NETWORK_UPDATE_FORMULA_INTERVAL, network_Update_Formula_Interval);
      }
    }
    /// <summary>
    /// Starts at 20, like the Software interval.
    /// </summary>
    private int network_Update_Formula_Interval = 20;

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传日志获得日期方式
    /// </summary>
    public string Network_Upload_Base_DateFormula
    {
      get
      {
        return network_Upload_Base_DateFormula;
      }
      set
      {
        network_Upload_Base_DateFormula = value;
        // Three-step path Network//Upload//Base. DateFormula is stored as text and not parsed in
        // this class.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_DATEFORMULA, network_Upload_Base_DateFormula);
      }
    }
    /// <summary>
    /// Starts as the date-like text 1900-1-1, the same initial value as DateUpload.
    /// </summary>
    private string network_Upload_Base_DateFormula = "1900-1-1";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传时间间隔
    /// </summary>
    public int Network_Upload_Base_Interval
    {
      get
      {
        return network_Upload_Base_Interval;
      }
      set
      {
        network_Upload_Base_Interval = value;
        // Writes Interval under the Base node as an int.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_INTERVAL, network_Upload_Base_Interval);
      }
    }
    /// <summary>
    /// The value 10 is held until the Base section is read.
    /// </summary>
    private int network_Upload_Base_Interval = 10;

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传时间截取方法
    /// </summary>
    public string Network_Upload_Base_DateSplit
    {
      get
      {
        return network_Upload_Base_DateSplit;
      }
      set
      {
        network_Upload_Base_DateSplit = value;
        // Writes DateSplit under the Base node as text.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_DATESPLIT, network_Upload_Base_DateSplit);
      }
    }
    /// <summary>
    /// Starts as the text General.
    /// </summary>
    private string network_Upload_Base_DateSplit = "General";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--手工调试开关
    /// </summary>
    public int Network_Upload_Base_Manual
    {
      get
      {
        return network_Upload_Base_Manual;
      }
      set
      {
        network_Upload_Base_Manual = value;
        // Writes Manual under the Base node as an int.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_MANUAL, network_Upload_Base_Manual);
      }
    }
    /// <summary>
    /// No initializer, so the field is 0 until read.
    /// </summary>
    private int network_Upload_Base_Manual;

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传模式
    /// </summary>
    public string Network_Upload_Base_UploadType
    {
      get
      {
        return network_Upload_Base_UploadType;
      }
      set
      {
        network_Upload_Base_UploadType = value;
        // Stored as a string, although its initial value comes from an enum.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_UPLOADTYPE, network_Upload_Base_UploadType);
      }
    }
    /// <summary>
    /// Enum.GetName returns the member's name, so the field holds the text Caixin98 rather than the
    /// enum's numeric value.
    /// </summary>
    private string network_Upload_Base_UploadType = Enum.GetName(typeof(SollaTra.Systems.PublicManager.UploaderType), UploaderType.Caixin98);

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传文件模式
    /// </summary>
    public string Network_Upload_Base_FileType
    {
      get
      {
        return network_Upload_Base_FileType;
      }
      set
      {
        network_Upload_Base_FileType = value;
        // Written as text under the Base node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_FILETYPE, network_Upload_Base_FileType);
      }
    }
    /// <summary>
    /// Enum.GetName gives the text Log as the initial value.
    /// </summary>
    private string network_Upload_Base_FileType = Enum.GetName(typeof(SollaTra.Systems.PublicManager.UploadFileType), UploadFileType.Log);

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传用户信息开关
    /// </summary>
    public int Network_Upload_Base_UserInfo
    {
      get
      {
        return network_Upload_Base_UserInfo;
      }
      set
      {
        network_Upload_Base_UserInfo = value;
        // Writes UserInfo under the Base node as an int.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_USERINFO, network_Upload_Base_UserInfo);
      }
    }
    /// <summary>
    /// Starts at 1 before the file is read.
    /// </summary>
    private int network_Upload_Base_UserInfo = 1;
    /// <summary>
    /// Filled from the ShopNumber child of the Base node by GetNetworkConfig. It is declared beside
    /// UserInfo with no property of its own.
    /// </summary>
    private string network_Upload_Base_ShopNumber = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传压缩方式
    /// </summary>
    public int Network_Upload_Base_Zip
    {
      get
      {
        return network_Upload_Base_Zip;
      }
      set
      {
        network_Upload_Base_Zip = value;
        // Writes Zip under the Base node as an int.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_ZIP, network_Upload_Base_Zip);
      }
    }
    /// <summary>
    /// No initializer, so the field is 0 until read.
    /// </summary>
    private int network_Upload_Base_Zip;

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传转换形式
    /// </summary>
    public string Network_Upload_Base_FormatExport
    {
      get
      {
        return network_Upload_Base_FormatExport;
      }
      set
      {
        network_Upload_Base_FormatExport = value;
        // Writes FormatExport under the Base node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_FORMATEXPORT, network_Upload_Base_FormatExport);
      }
    }
    /// <summary>
    /// The export trio and the upload trio below start with identical name, file and class values.
    /// </summary>
    private string network_Upload_Base_FormatExport = "SollaTra_XML";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传转换DLL文件名
    /// </summary>
    public string Network_Upload_Base_FormatExportFile
    {
      get
      {
        return network_Upload_Base_FormatExportFile;
      }
      set
      {
        network_Upload_Base_FormatExportFile = value;
        // Writes the FormatExportFile child, the file name paired with the class name in
        // FormatExportClass.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_FORMATEXPORT_FILENAME, network_Upload_Base_FormatExportFile);
      }
    }
    private string network_Upload_Base_FormatExportFile = "SollaTra.Systems.ConvertToSollaTra_XML.dll";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传转换DLL类名
    /// </summary>
    public string Network_Upload_Base_FormatExportClass
    {
      get
      {
        return network_Upload_Base_FormatExportClass;
      }
      set
      {
        network_Upload_Base_FormatExportClass = value;
        // Writes FormatExportClass under the Base node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_FORMATEXPORT_CLASSNAME, network_Upload_Base_FormatExportClass);
      }
    }
    private string network_Upload_Base_FormatExportClass = "ConvertToSollaTra_XML";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传格式转换形式
    /// </summary>
    public string Network_Upload_Base_FormatUpload
    {
      get
      {
        return network_Upload_Base_FormatUpload;
      }
      set
      {
        network_Upload_Base_FormatUpload = value;
        // Writes FormatUpload under the Base node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_FORMATUPLOAD, network_Upload_Base_FormatUpload);
      }
    }
    private string network_Upload_Base_FormatUpload = "SollaTra_XML";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传格式转换DLL文件名
    /// </summary>
    public string Network_Upload_Base_FormatUploadFile
    {
      get
      {
        return network_Upload_Base_FormatUploadFile;
      }
      set
      {
        network_Upload_Base_FormatUploadFile = value;
        // Writes FormatUploadFile under the Base node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_FORMATUPLOAD_FILENAME, network_Upload_Base_FormatUploadFile);
      }
    }
    private string network_Upload_Base_FormatUploadFile = "SollaTra.Systems.ConvertToSollaTra_XML.dll";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传格式转换DLL类名
    /// </summary>
    public string Network_Upload_Base_FormatUploadClass
    {
      get
      {
        return network_Upload_Base_FormatUploadClass;
      }
      set
      {
        network_Upload_Base_FormatUploadClass = value;
        // Writes FormatUploadClass under the Base node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_FORMATUPLOAD_CLASSNAME, network_Upload_Base_FormatUploadClass);
      }
    }
    private string network_Upload_Base_FormatUploadClass = "ConvertToSollaTra_XML";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传超时超时时间
    /// </summary>
    public int Network_Upload_Base_OutTime
    {
      get
      {
        return network_Upload_Base_OutTime;
      }
      set
      {
        network_Upload_Base_OutTime = value;
        // Writes OutTime under the Base node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_OUTTIME, network_Upload_Base_OutTime);
      }
    }
    /// <summary>
    /// The value 600 is held until read.
    /// </summary>
    private int network_Upload_Base_OutTime = 600;

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传尝试次数
    /// </summary>
    public int Network_Upload_Base_TryNumber
    {
      get
      {
        return network_Upload_Base_TryNumber;
      }
      set
      {
        network_Upload_Base_TryNumber = value;
        // Writes TryNumber under the Base node as an int.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_TRYNUMBER, network_Upload_Base_TryNumber);
      }
    }
    /// <summary>
    /// No initializer, so the field is 0 until read.
    /// </summary>
    private int network_Upload_Base_TryNumber;

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传文件路径
    /// </summary>
    public string Network_Upload_Base_PathUpload
    {
      get
      {
        return network_Upload_Base_PathUpload;
      }
      set
      {
        network_Upload_Base_PathUpload = value;
        // Writes PathUpload under the Base node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_PATHUPLOAD, network_Upload_Base_PathUpload);
      }
    }
    private string network_Upload_Base_PathUpload = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--上传文件名
    /// </summary>
    public string Network_Upload_Base_FileUpload
    {
      get
      {
        return network_Upload_Base_FileUpload;
      }
      set
      {
        network_Upload_Base_FileUpload = value;
        // Writes FileUpload under the Base node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_FILEUPLOAD, network_Upload_Base_FileUpload);
      }
    }
    private string network_Upload_Base_FileUpload = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--手工控制日志处理起始日期
    /// </summary>
    public string Network_Upload_Base_DateUpload
    {
      get
      {
        return network_Upload_Base_DateUpload;
      }
      set
      {
        network_Upload_Base_DateUpload = value;
        // Stored as text, the same as DateFormula. No date parsing happens here.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_DATEUPLOAD, network_Upload_Base_DateUpload);
      }
    }
    private string network_Upload_Base_DateUpload = "1900-1-1";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--基本传输模块--恢复短信次数
    /// </summary>
    public int Network_Upload_Base_RestoreNumber
    {
      get
      {
        return network_Upload_Base_RestoreNumber;
      }
      set
      {
        network_Upload_Base_RestoreNumber = value;
        // Writes RestoreNumber under the Base node as an int.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE, NETWORK_UPLOAD_BASE_RESTORENUMBER, network_Upload_Base_RestoreNumber);
      }
    }
    /// <summary>
    /// The value 10 is held until the Base section is read.
    /// </summary>
    private int network_Upload_Base_RestoreNumber = 10;

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--电子邮件--邮件服务器
    /// </summary>
    public string Network_Upload_Email_Server
    {
      get
      {
        return network_Upload_Email_Server;
      }
      set
      {
        network_Upload_Email_Server = value;
        // Path Network//Upload//Email. Server is written as text.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_EMAIL, NETWORK_UPLOAD_EMAIL_SERVER, network_Upload_Email_Server);
      }
    }
    private string network_Upload_Email_Server = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--电子邮件--端口号
    /// </summary>
    public int Network_Upload_Email_Port
    {
      get
      {
        return network_Upload_Email_Port;
      }
      set
      {
        network_Upload_Email_Port = value;
        // Writes Port under the Email node, a different element from the Proxy and Ftp Port
        // children.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_EMAIL, NETWORK_UPLOAD_EMAIL_PORT, network_Upload_Email_Port);
      }
    }
    /// <summary>
    /// The value 25 is held until the Email section is read.
    /// </summary>
    private int network_Upload_Email_Port = 25;

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--电子邮件--发件人地址
    /// </summary>
    public string Network_Upload_Email_From
    {
      get
      {
        return network_Upload_Email_From;
      }
      set
      {
        network_Upload_Email_From = value;
        // Writes From under the Email node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_EMAIL, NETWORK_UPLOAD_EMAIL_FROM, network_Upload_Email_From);
      }
    }
    private string network_Upload_Email_From = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--电子邮件--收件人地址
    /// </summary>
    public string Network_Upload_Email_Receive
    {
      get
      {
        return network_Upload_Email_Receive;
      }
      set
      {
        network_Upload_Email_Receive = value;
        // Writes Receive under the Email node as one string. Any splitting into several addresses
        // would happen outside this class.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_EMAIL, NETWORK_UPLOAD_EMAIL_RECEIVE, network_Upload_Email_Receive);
      }
    }
    private string network_Upload_Email_Receive = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--电子邮件--密码
    /// </summary>
    public string Network_Upload_Email_Pass
    {
      get
      {
        return network_Upload_Email_Pass;
      }
      set
      {
        network_Upload_Email_Pass = value;
        // Writes Pass under the Email node through the string overload.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_EMAIL, NETWORK_UPLOAD_EMAIL_PASS, network_Upload_Email_Pass);
      }
    }
    private string network_Upload_Email_Pass = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--电子邮件--是否采用SSL
    /// </summary>
    public int Network_Upload_Email_SSL
    {
      get
      {
        return network_Upload_Email_SSL;
      }
      set
      {
        network_Upload_Email_SSL = value;
        // Writes SSL under the Email node as an int.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_EMAIL, NETWORK_UPLOAD_EMAIL_SSL, network_Upload_Email_SSL);
      }
    }
    /// <summary>
    /// Starts at 1 before the file is read.
    /// </summary>
    private int network_Upload_Email_SSL = 1;

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--FTP--服务器地址
    /// </summary>
    public string Network_Upload_Ftp_Server
    {
      get
      {
        return network_Upload_Ftp_Server;
      }
      set
      {
        network_Upload_Ftp_Server = value;
        // Path Network//Upload//Ftp. Server is written as text.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_FTP, NETWORK_UPLOAD_FTP_SERVER, network_Upload_Ftp_Server);
      }
    }
    private string network_Upload_Ftp_Server = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--FTP--端口号
    /// </summary>
    public int Network_Upload_Ftp_Port
    {
      get
      {
        return network_Upload_Ftp_Port;
      }
      set
      {
        network_Upload_Ftp_Port = value;
        // Writes Port under the Ftp node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_FTP, NETWORK_UPLOAD_FTP_PORT, network_Upload_Ftp_Port);
      }
    }
    /// <summary>
    /// The value 21 is held until the Ftp section is read.
    /// </summary>
    private int network_Upload_Ftp_Port = 21;

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--FTP--用户名
    /// </summary>
    public string Network_Upload_Ftp_User
    {
      get
      {
        return network_Upload_Ftp_User;
      }
      set
      {
        network_Upload_Ftp_User = value;
        // Writes User under the Ftp node.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_FTP, NETWORK_UPLOAD_FTP_USER, network_Upload_Ftp_User);
      }
    }
    private string network_Upload_Ftp_User = "";

    /// <summary>
    /// 设置或获得网络模块的子结点--上传模块--FTP--密码
    /// </summary>
    public string Network_Upload_Ftp_Pass
    {
      get
      {
        return network_Upload_Ftp_Pass;
      }
      set
      {
        network_Upload_Ftp_Pass = value;
        // Writes Pass under the Ftp node through the string overload.
        SetItemValue(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_FTP, NETWORK_UPLOAD_FTP_PASS, network_Upload_Ftp_Pass);
      }
    }
    private string network_Upload_Ftp_Pass = "";

    private string network_Update_Formula_WebService_Passport = "";
    private string network_Update_Formula_WebService_UpDownloader = "";
    private string network_Upload_WebService_Passport = "";
    private string network_Upload_WebService_UpDownloader = "";

    #endregion

    #region 配制文件操作区
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="nameXml">配制文件名</param>
    public  NetworkConfig(string nameXml)
    {
      //获得语言配制文件
      languageConfig = ConfigLanguage.Instance();
      // Set before anything below can throw, because each exception message is read from
      // languageConfig.
      languageConfig.LanguageID = ConfigurationMain.LanguageID;

      //初始化
      nameXmlApp = nameXml;
      // An empty document is created first and filled by Load. The file name is already stored for
      // XmlSave.
      xmlApp=new XmlDocument();
      
      //打开文件
      //若文件存在则读入内存，否则抛出异常
      if (System.IO.File.Exists(nameXmlApp))
      {
        // The bare catch turns any failure into FailedLoadConfigFileException. That covers a parse
        // error from Load, an IO error, or the FailedReadConfigFileException from
        // GetNetworkConfig, and the original exception is not kept.
        try
        {
          // Load must come before the read, because GetNetworkConfig queries
          // xmlApp.DocumentElement.
          xmlApp.Load(nameXmlApp);
          // Overwrites the field initializers with values from the file.
          GetNetworkConfig();
        }
        catch
        {
          // Raised for both load and read failures, since the read runs inside this try.
          throw new FailedLoadConfigFileException(languageConfig.FailedLoadConfigFile);
        }
      }
      else
      {
        // A missing file gets its own exception type. It is thrown outside the try, so it is not
        // turned into a load failure.
        throw new NoneExistConfigFileException(languageConfig.NoneExistConfigFile);
      }
    }

    /// <summary>
    /// 获得网路模块属性的值
    /// </summary>
    public void GetNetworkConfig()
    {
      // Public, so it can be called again to reload the fields from xmlApp. Any exception inside,
      // including one from a missing document element, becomes FailedReadConfigFileException.
      try
      {
        //***************************************************
        //网络配置文件中属性值
        //***************************************************
        XmlElement rootNode = xmlApp.DocumentElement;

        //网络模块的子结点--通用模块
        XmlNode temp = rootNode.SelectSingleNode(NETWORK + NETWORK_GENERAL);
        // temp is reused for every section. Each GetItemValue call takes the section node and a
        // child name and writes into the field by ref.
        XmlHelper.GetItemValue(temp, NETWORK_GENERAL_NETDIALOG, ref network_General_NetDialog);
        XmlHelper.GetItemValue(temp, NETWORK_GENERAL_NETNUMBER, ref network_General_NetNumber);

        //网络模块的子结点--认证模块
        temp = rootNode.SelectSingleNode(NETWORK + NETWORK_AUTH);
        // The three Auth reads are independent of each other. Their order differs from the
        // constant order without effect.
        XmlHelper.GetItemValue(temp, NETWORK_AUTH_ISCHECKIP, ref network_Auth_IsCheckIP);
        XmlHelper.GetItemValue(temp, NETWORK_AUTH_MODEL, ref network_Auth_Model);
        XmlHelper.GetItemValue(temp, NETWORK_AUTH_CLOSE, ref network_Auth_Close);

        //网络模块的子结点--控制模块
        temp = rootNode.SelectSingleNode(NETWORK + NETWORK_PARAMS);
        // Params reads. The children Update and Upload here fill the control switches, not the
        // Update or Upload sections.
        XmlHelper.GetItemValue(temp, NETWORK_PARAMS_TRYNUMBER, ref network_Params_TryNumber);
        XmlHelper.GetItemValue(temp, NETWORK_PARAMS_INTERVAL, ref network_Params_Interval);
        XmlHelper.GetItemValue(temp, NETWORK_PARAMS_UPDATE, ref network_Params_Update);
        XmlHelper.GetItemValue(temp, NETWORK_PARAMS_UPLOAD, ref network_Params_Upload);
        XmlHelper.GetItemValue(temp, NETWORK_PARAMS_INTERVALERRDATE, ref network_Params_IntervalErrDate);
        XmlHelper.GetItemValue(temp, NETWORK_PARAMS_RATEERRDATE, ref network_Params_RateErrDate);

        //网络模块的子结点--代理模块
        temp = rootNode.SelectSingleNode(NETWORK + NETWORK_PROXY);
        // Use and Port go into int fields, and the other proxy children go into string fields. The
        // field type selects the GetItemValue overload.
        XmlHelper.GetItemValue(temp, NETWORK_PROXY_USE, ref network_Proxy_Use);
        XmlHelper.GetItemValue(temp, NETWORK_PROXY_HOST, ref network_Proxy_Host);
        XmlHelper.GetItemValue(temp, NETWORK_PROXY_PORT, ref network_Proxy_Port);
        XmlHelper.GetItemValue(temp, NETWORK_PROXY_USER, ref network_Proxy_User);
        XmlHelper.GetItemValue(temp, NETWORK_PROXY_PASS, ref network_Proxy_Pass);
        XmlHelper.GetItemValue(temp, NETWORK_PROXY_DOMAIN, ref network_Proxy_Domain);

        //网络模块的子结点--更新模块--软件更新模块
        temp = rootNode.SelectSingleNode(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_SOFTWARE);
        // Software section, found by the first match of Network//Update//Software in document
        // order.
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_SOFTWARE_MANUAL, ref network_Update_Software_Manual);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_SOFTWARE_TYPE, ref network_Update_Software_Type);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_SOFTWARE_ADDRESS, ref network_Update_Software_Address);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_SOFTWARE_USER, ref network_Update_Software_User);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_SOFTWARE_PASS, ref network_Update_Software_Pass);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_SOFTWARE_OUTTIME, ref network_Update_Software_OutTime);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_SOFTWARE_TRYNUMBER, ref network_Update_Software_TryNumber);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_SOFTWARE_INTERVAL, ref network_Update_Software_Interval);

        //网络模块的子结点--更新模块--基础数据更新模块
        temp = rootNode.SelectSingleNode(NETWORK + NETWORK_UPDATE + NETWORK_UPDATE_FORMULA);
        // Formula section. It has the extra Path child that Software lacks.
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_FORMULA_TYPE, ref network_Update_Formula_Type);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_FORMULA_MANUAL, ref network_Update_Formula_Manual);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_FORMULA_ADDRESS, ref network_Update_Formula_Address);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_FORMULA_USER, ref network_Update_Formula_User);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_FORMULA_PASS, ref network_Update_Formula_Pass);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_FORMULA_PATH, ref network_Update_Formula_Path);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_FORMULA_OUTTIME, ref network_Update_Formula_OutTime);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_FORMULA_TRYNUMBER, ref network_Update_Formula_TryNumber);
        XmlHelper.GetItemValue(temp, NETWORK_UPDATE_FORMULA_INTERVAL, ref network_Update_Formula_Interval);

        //网络模块的子结点--上传模块--基本传输模块
        temp = rootNode.SelectSingleNode(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_BASE);
        // Base section, the largest group, with twenty children read into mixed int and string
        // fields.
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_MANUAL, ref network_Upload_Base_Manual);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_UPLOADTYPE, ref network_Upload_Base_UploadType);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_FILETYPE, ref network_Upload_Base_FileType);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_USERINFO, ref network_Upload_Base_UserInfo);
        // The only read whose field has no public property.
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_SHOPNUMBER, ref network_Upload_Base_ShopNumber);
        // The format names, files and classes are read in an order that differs from the fields
        // above. Each call stands alone, so the order does not matter.
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_FORMATEXPORT, ref network_Upload_Base_FormatExport);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_FORMATUPLOAD, ref network_Upload_Base_FormatUpload);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_FORMATEXPORT_FILENAME, ref network_Upload_Base_FormatExportFile);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_FORMATUPLOAD_FILENAME, ref network_Upload_Base_FormatUploadFile);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_FORMATEXPORT_CLASSNAME, ref network_Upload_Base_FormatExportClass);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_FORMATUPLOAD_CLASSNAME, ref network_Upload_Base_FormatUploadClass);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_OUTTIME, ref network_Upload_Base_OutTime);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_TRYNUMBER, ref network_Upload_Base_TryNumber);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_PATHUPLOAD, ref network_Upload_Base_PathUpload);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_FILEUPLOAD, ref network_Upload_Base_FileUpload);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_DATEUPLOAD, ref network_Upload_Base_DateUpload);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_DATEFORMULA, ref network_Upload_Base_DateFormula);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_DATESPLIT, ref network_Upload_Base_DateSplit);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_ZIP, ref network_Upload_Base_Zip);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_BASE_INTERVAL, ref network_Upload_Base_Interval);

        //网络模块的子结点--上传模块--E-Mail
        temp = rootNode.SelectSingleNode(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_EMAIL);
        // Email section under Network//Upload//Email. Port and SSL are ints, and the rest are
        // strings.
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_EMAIL_SERVER, ref network_Upload_Email_Server);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_EMAIL_PORT, ref network_Upload_Email_Port);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_EMAIL_FROM, ref network_Upload_Email_From);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_EMAIL_PASS, ref network_Upload_Email_Pass);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_EMAIL_RECEIVE, ref network_Upload_Email_Receive);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_EMAIL_SSL, ref network_Upload_Email_SSL);

        //网络模块的子结点--上传模块--FTP
        temp = rootNode.SelectSingleNode(NETWORK + NETWORK_UPLOAD + NETWORK_UPLOAD_FTP);
        // Ftp section under Network//Upload//Ftp. Port is an int, and the rest are strings.
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_FTP_SERVER, ref network_Upload_Ftp_Server);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_FTP_PORT, ref network_Upload_Ftp_Port);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_FTP_USER, ref network_Upload_Ftp_User);
        XmlHelper.GetItemValue(temp, NETWORK_UPLOAD_FTP_PASS, ref network_Upload_Ftp_Pass);
      }
      catch
      {
        // This exception is itself caught by the constructor's catch when the read runs during
        // construction.
        throw new FailedReadConfigFileException(languageConfig.FailedReadConfigFile);
      }
    }

    /// <summary>
    /// 设置配制文件中指定节点下子节点值
    /// </summary>
    /// <param name="valueNode">配制文件指定父节点</param>
    /// <param name="valueItem">指定要设置的子节点</param>
    /// <param name="valueKey">欲设置的值</param>
    private void SetItemValue(string valueNode, string valueItem, string valueKey)
    {
      // Finds valueNode relative to the document element, makes sure a child named valueItem
      // exists, and hands the write to XmlHelper. For example, Network_Proxy_Host = "h" calls this
      // with Network//Proxy and Host.
      try
      {
        XmlElement rootNode = xmlApp.DocumentElement;
        // If nothing matches, node is null and the indexer below throws. The catch then reports
        // FailedSaveConfigFileException, and no missing section is created.
        XmlNode node = rootNode.SelectSingleNode(valueNode);
        // The XmlNode indexer returns the first child element with this name, or null when there
        // is none.
        if (node[valueItem] == null)
        {
          // The new element has no namespace and is appended as the last child of the section
          // node.
          XmlNode newNode = xmlApp.CreateElement(valueItem);
          node.AppendChild(newNode);
        }

        // Runs for both new and existing elements, so the value is written in either case.
        XmlHelper.SetItemValue(node, valueItem, valueKey);
      }
      catch
      {
        // Any failure in the lookup, the creation or the helper call ends up here.
        throw new FailedSaveConfigFileException(languageConfig.FailedSaveConfigFile);
      }
    }

    /// <summary>
    /// 设置配制文件中指定节点下子节点值
    /// </summary>
    /// <param name="valueNode">配制文件指定父节点</param>
    /// <param name="valueItem">指定要设置的子节点</param>
    /// <param name="valueKey">欲设置的值</param>
    private void SetItemValue(string valueNode, string valueItem, int valueKey)
    {
      // Same steps as the string overload. Only the value type handed to XmlHelper.SetItemValue
      // differs, and every int property setter uses this one.
      try
      {
        XmlElement rootNode = xmlApp.DocumentElement;
        // A missing section makes node null, and the indexer below then throws into the catch.
        XmlNode node = rootNode.SelectSingleNode(valueNode);
        if (node[valueItem] == null)
        {
          XmlNode newNode = xmlApp.CreateElement(valueItem);
          node.AppendChild(newNode);
        }

        // Writes the int value through XmlHelper's int overload.
        XmlHelper.SetItemValue(node, valueItem, valueKey);
      }
      catch
      {
        throw new FailedSaveConfigFileException(languageConfig.FailedSaveConfigFile);
      }
    }

    /// <summary>
    /// 设置配制文件中指定节点下子节点值
    /// </summary>
    /// <param name="valueNode">配制文件指定父节点</param>
    /// <param name="valueItem">指定要设置的子节点</param>
    /// <param name="valueKey">欲设置的值</param>
    private void SetItemValue(string valueNode, string valueItem, double valueKey)
    {
      // Same lookup and create steps as the other overloads, with a double value passed to
      // XmlHelper.
      try
      {
        XmlElement rootNode = xmlApp.DocumentElement;
        XmlNode node = rootNode.SelectSingleNode(valueNode);
        // Only the first child with this name is checked. A new element is appended only when none
        // exists.
        if (node[valueItem] == null)
        {
          XmlNode newNode = xmlApp.CreateElement(valueItem);
          node.AppendChild(newNode);
        }

        // Writes the double value through XmlHelper's double overload.
        XmlHelper.SetItemValue(node, valueItem, valueKey);
      }
      catch
      {
        throw new FailedSaveConfigFileException(languageConfig.FailedSaveConfigFile);
      }
    }

    /// <summary>
    /// 保存配制文件
    /// </summary>
    public void XmlSave()
    {
      // Writes the whole in-memory document, including every change made by setters, to the
      // constructor's path. It has no try/catch, so errors from Save reach the caller unwrapped.
      xmlApp.Save(nameXmlApp);
    }
    #endregion

  }
}
