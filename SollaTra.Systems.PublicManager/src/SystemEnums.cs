using System;

namespace SollaTra.Systems.PublicManager
{
    /// <summary>
    /// 公式查找类型
    /// 使用在公式查找时候的优先级
    /// </summary>
    public enum FormulaQueryType : long
    {
        /// <summary>
        /// 优先查询标准库
        /// </summary>
        STANDARD=0,
        /// <summary>
        /// 优先查询客户端
        /// </summary>
        CUSTOMER=1
    }

    /// <summary>
    /// 1:1转换列表类型
    /// </summary>
    public enum InterfaceType : int
    {
        /// <summary>
        /// Numeric values are fixed; keep them if they are persisted or compared as integers.
        /// </summary>
        SOLLATRA=0,
        CPS_DRIVER=1,
        CPS_SHOP=2,
        FFM_DRIVER=3
    }
    /// <summary>
    /// 客户端（数据库）类型
    /// </summary>
    public enum ClientType : int
    {
        /// <summary>
        /// 本公司第三方配色系统
        /// </summary>
        SOLLATRA = 0,
        /// <summary>
        /// FFM系统
        /// </summary>
        FFM = 1,
        /// <summary>
        /// CPS系统
        /// </summary>
        CPS = 2,
        /// <summary>
        /// 授权系统
        /// </summary>
        AUTH = 3
    }
    /// <summary>
    /// 压力值显示格式
    /// </summary>
    public enum DecimalType : long
    {
        /// <summary>
        /// Windows, Comma and Dot name the decimal separator used when values are displayed.
        /// </summary>
        Windows=0,
        Comma=1,
        Dot=2
    };
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DataBaseType : long
    {
        /// <summary>
        /// 标准库
        /// </summary>
        Standard,
        /// <summary>
        /// 客户库
        /// </summary>
        Customer,
        /// <summary>
        /// 分发库
        /// </summary>
        Dispensed,
        /// <summary>
        /// 主库
        /// </summary>
        Master,
        /// <summary>
        /// FireBird数据库
        /// </summary>
        FireBird,
        /// <summary>
        /// 嵌入式数据库
        /// </summary>
        Embedded
    }

    public enum PriceType : int
    {
        /// <summary>
        /// Explicit values; renumbering would change anything stored as an integer.
        /// </summary>
        SOLLATRA = 0,
        CINA = 1,
        CompletedRate = 2
    };
    /// <summary>
    /// 数据上传器类型
    /// </summary>
    public enum UploaderType : long
    {
        /// <summary>
        /// Uploader kinds differ from UploadType, where Email is 0 rather than 2.
        /// </summary>
        Socket=0,
        Ftp=1,
        Email=2,
        Service=3,
        Caixin98=4
    };
    /// <summary>
    /// 统计上传方式
    /// </summary>
    public enum UploadType : long
    {
        /// <summary>
        /// Email is 0 and Ftp is 1 here, the reverse of ordering in UploaderType.
        /// </summary>
        Email=0,
        Ftp=1
    };
    /// <summary>
    /// 上传文件类型
    /// </summary>
    public enum UploadFileType : long
    {
        csv = 0,
        txt = 1,
        xml = 2,
        Log = 3
    };

    /// <summary>
    /// 编辑标签类型
    /// </summary>
    public enum LabelFunction : long
    {
        Base = 0,
        Dispense = 1,
        FormulaDetail = 2
    }

    /// <summary>
    /// 工作类型
    /// </summary>
    public enum LanguageProject : int
    {
        Dispense = 0,
        Driver = 1,
        Job = 2,
        Periphery = 3,
        PublicDll = 4,
        SCMConstract = 5,
        TintLanguage = 6,
        d_SollaTra_BatchCom_Update = 7,
        AllotCansColor = 8
    }

    /// <summary>
    /// 工作单元类型
    /// </summary>
    public enum LanguageUnit : int
    {
        Forms = 0,
        Units = 1,
        DefaultLanguage = 2,
        Project = 3,
        ChineseSimple = 4,
        SollaTraMiddleware = 5
    }

    /// <summary>
    /// 组件类型
    /// 主色
    /// 基材
    /// 底粉
    /// 手动添加
    /// </summary>
    public enum ComponentType : long
    {
        /// <summary>
        /// Values are explicit, so code reading stored numbers maps 0 to colorant and 3 to manual.
        /// </summary>
        COLORANT=0,
        BASE=1,
        PREFILL=2,
        MANUAL=3
    }

    /// <summary>
    /// 价格类型
    /// </summary>
    public enum PriceDisplayType : long
    {
        SollaTra = 0,
        Nippon = 1,
        Principal = 2
    }
    /// <summary>
    /// 导出类型
    /// </summary>
    public enum ExportType : long 
    {
        SollaTra = 0, Nippon = 1, SourcePrice = 2
    }
    /// <summary>
    /// Underlying type is the default int, unlike the long-based export and price enums.
    /// </summary>
    public enum ExportUploadKind
    {
        General = 0,
        ManualUpload = 1,//手动上传
        AutoUpload =2 //自动上传
    }
    /// <summary>
    /// 实际用量
    /// </summary>
    public struct ElementInfo
    {
        /// <summary>
        /// 32-bit ids; the struct is a value type, so copies do not share changes.
        /// </summary>
        public Int32 idFormula;         //公式Id
        public Int32 lineFormula;       //公式行bit
        public Int32 idComponent;       //色母Id
        public double amountComponent;  //色母用量
    }
    /// <summary>
    /// 组件价格
    /// </summary>
    public struct PriceInfo
    {
        public string code;
        public double price;
        /// <summary>
        /// Default value of a new PriceInfo is COLORANT, since that member is 0.
        /// </summary>
        public ComponentType type;
    }
    /// <summary>
    /// 快捷键类型
    /// </summary>
    public enum TintShortCut : int {
        /// <summary>
        /// Values are implicit from 0, so reordering or inserting members changes the number of
        /// every later shortcut.
        /// </summary>
        FormulaManager,   //公式管理
        TintManager,      //调色管理
        SystemConfig,     //系统配置
        DataManager,        //数据管理
        StandFormula,       //公式管理-标准公式
        CustomerFormula,    //公式管理-客户公式
        DispensedFormula,   //公式管理-作业公式
        ManualTint,         //调色管理-配色管理
        TintMaintenance,    //调色管理-调色台维护
        TintStatus,         //调色管理-状态维护
        Left,               //操作快捷键：反向
        Right,              //操作快捷键：顺向
        Price,              //操作快捷键：查看价格
        Dispense,           //操作快捷键：调色
        Save,               //操作快捷键：保存
        Print,              //操作快捷键：打印
        Clear,              //操作快捷键：清空
        Help,               //操作快捷键：帮助
        Lock,               //操作快捷键：锁定
        LogOut,             //操作快捷键：注销退出
        /// <summary>
        /// DataBase has no comment and, being last, takes the highest value.
        /// </summary>
        DataBase 
    };
}
