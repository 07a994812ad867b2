using System;
using System.Windows.Forms;


namespace SollaTra.Language 
{
    /// <summary>
    /// Holds the error and help texts for the tint module as one shared object. Each text starts
    /// out as a built-in English string set in the constructor. When LanguageID changes, the texts
    /// are overwritten from the language file. Callers read the current text through the read-only
    /// properties, so they always see the texts of the last successful load.
    /// </summary>
    public class TintLanguage 
    {     
        #region The Description Of Variable
        /// <summary>
        /// 语言文件中的类名称 Tint
        /// </summary>
        private const string CLASSNAME = "Tint";
        #endregion The Description Of Variable

        #region The Description Of Variable
        /// <summary>
        /// 码盘的条码不能为空
        /// <para>Bar code of dispenser can't be empty</para>
        /// </summary>
        private const string NULLCODESYSTEM = "nullCodeSystem";

        /// <summary>
        /// 码盘的名称不能为空
        /// <para>Dispenser name can't be empty</para>
        /// </summary>
        private const string NULLNAMESYSTEM = "nullNameSystem";

        /// <summary>
        /// 码盘的组不能没有
        /// <para>Dispenser group can't be empty</para>
        /// </summary>
        private const string NULLDATASYSTEM = "nullDataSystem";

        /// <summary>
        /// 未发现该系统编码的信息
        /// <para>Not found information of this System code</para>
        /// </summary>
        private const string NONECODESYSTEM = "noneCodeSystem";

        /// <summary>
        /// 未发现该系统课名称的信息
        /// <para>Not find information of this System name</para>
        /// </summary>
        private const string NONENAMESYSTEM = "noneNameSystem";

        /// <summary>
        /// 该系统名称已经存在了
        /// <para>The System name exist already</para>
        /// </summary>
        private const string EXISTNAMESYSTEM = "existNameSystem";

        /// <summary>
        /// 查找系统配色方案的信息失败
        /// <para>Search System formula information failed</para>
        /// </summary>
        private const string FAILEDSEARCHSYSTEM = "failedSearchSystem";

        /// <summary>
        /// 插入系统配色方案信息失败
        /// <para>Insert System formula information failed</para> 
        /// </summary>
        private const string FAILEDINSERTSYSTEM = "failedInsertSystem";

        /// <summary>
        /// 更新系统配色方案信息失败
        /// <para>Update System formula information failed</para>
        /// </summary>
        private const string FAILEDUPDATESYSTEM = "failedUpdateSystem";

        /// <summary>
        /// 删除系统配色方案信息失败
        /// <para>Delete System formula information failed</para>
        /// </summary>
        private const string FAILEDDELETESYSTEM = "failedDeleteSystem";
        #endregion The Description Of Variable

        #region The Description Of Variable
        /// <summary>
        /// 产品编码不能为空
        /// </summary>
        private const string NULLCODEPRODUCT = "nullCodeProduct";

        /// <summary>
        /// 产品名称不能为空
        /// <para>Product name can't be empty</para>
        /// </summary>
        private const string NULLNAMEPRODUCT = "nullNameProduct";

        /// <summary>
        /// 产品组不能没有
        /// <para>Product group information can't be empty</para>
        /// </summary>
        private const string NULLDATAPRODUCT = "nullDataProduct";

        /// <summary>
        /// 未发现该产品编码的信息
        /// <para>Not find information of this product code</para>
        /// </summary>
        private const string NONECODEPRODUCT = "noneCodeProduct";

        /// <summary>
        /// 未发现该产品名称的信息
        /// <para>Not find information of this product name</para>
        /// </summary>
        private const string NONENAMEPRODUCT = "noneNameProduct";

        /// <summary>
        /// 该产品名称已经存在了
        /// <para>The product name exist already</para>
        /// </summary>
        private const string EXISTNAMEPRODUCT = "existNameProduct";

        /// <summary>
        /// 查找产品配色方案的信息失败
        /// <para>Search tinted paint formula product information failed</para>
        /// </summary>
        private const string FAILEDSEARCHPRODUCT = "failedSearchProduct";

        /// <summary>
        /// 插入产品配色方案信息失败
        /// <para>Insert tinted paint formula product information failed</para> 
        /// </summary>
        private const string FAILEDINSERTPRODUCT = "failedInsertProduct";

        /// <summary>
        /// 更新产品配色方案信息失败
        /// <para>update tinted paint formula product information failed</para>
        /// </summary>
        private const string FAILEDUPDATEPRODUCT = "failedUpdateProduct";

        /// <summary>
        /// 删除产品配色方案信息失败
        /// <para>Delete tinted paint formula product information failed</para>
        /// </summary>
        private const string FAILEDDELETEPRODUCT = "failedDeleteProduct";
        #endregion The Description of Variable

        #region The Description Of Variable
        /// <summary>
        /// 颜色编码不能够为空
        /// <para>Forumla code can't be empty</para>
        /// </summary>
        private const string NULLCODECOLOR = "nullCodeColor";

        /// <summary>
        /// 颜色名称不能够为空
        /// <para>Formula name can't be empty</para>
        /// </summary>
        private const string NULLNAMECOLOR = "nullNameColor";

        /// <summary>
        /// 颜色组不能没有
        /// <para>Formula group information can't be empty</para>
        /// </summary>
        private const string NULLDATACOLOR = "nullDataColor";

        /// <summary>
        /// 未发现该颜色编码的信息
        /// <para>Not find information of this formula code</para>
        /// </summary>
        private const string NONECODECOLOR = "noneCodeColor";

        /// <summary>
        /// 未发现该颜色名称的信息
        /// <para>Not find information of this formula name</para>
        /// </summary>
        private const string NONENAMECOLOR = "noneNameColor";

        /// <summary>
        /// 该颜色名称已经存在了
        /// <para>The formula name exist already</para>
        /// </summary>
        private const string EXISTNAMECOLOR = "existNameColor";

        /// <summary>
        /// 查找颜色配色方案的信息失败
        /// <para>Search tinted paint formula color information failed</para>
        /// </summary>
        private const string FAILEDSEARCHCOLOR = "failedSearchColor";

        /// <summary>
        /// 插入颜色配色方案信息失败
        /// <para>Insert tinted paint formula color information failed</para> 
        /// </summary>
        private const string FAILEDINSERTCOLOR = "failedInsertColor";

        /// <summary>
        /// 更新颜色配色方案信息失败
        /// <para>Update tinted paint formula color information failed</para></summary>
        private const string FAILEDUPDATECOLOR = "failedUpdateColor";

        /// <summary>
        /// 删除颜色配色方案信息失败
        /// <para>Delete tinted paint formula color information failed</para>
        /// </summary>
        private const string FAILEDDELETECOLOR = "failedDeleteColor";
        #endregion The Description Of Variable

        #region The Description Of Variable
        /// <summary>
        /// 客户名称不能为空
        /// <para>Customer name can't be empty</para>
        /// </summary>
        private const string NULLNAMECUSTOMER = "nullNameCustomer";

        /// <summary>
        /// 客户折扣大于100%
        /// <para>customer discount more than 100%</para>
        /// </summary>
        private const string OVERDISCOUNTCUSTOMER = "overDiscountCustomer";

        /// <summary>
        /// 客户组不能没有
        /// <para>Customer group information can't be empty</para>
        /// </summary>
        private const string NULLDATACUSTOMER = "nullDataCustomer";

        /// <summary>
        /// 未发现该客户名称的信息
        /// <para>Not find information of this customer name</para>
        /// </summary>
        private const string NONENAMECUSTOMER = "noneNameCustomer";

        /// <summary>
        /// 该客户名称已经存在了
        /// <para>The customer name exist already</para>
        /// </summary>
        private const string EXISTNAMECUSTOMER = "existNameCustomer";

        /// <summary>
        /// 查找客户的信息失败
        /// <para>Search tinted paint customer information failed</para>
        /// </summary>
        private const string FAILEDSEARCHCUSTOMER = "failedSearchCustomer";

        /// <summary>
        /// 插入客户信息失败
        /// <para>Insert tinted paint customer information failed</para> 
        /// </summary>
        private const string FAILEDINSERTCUSTOMER = "failedInsertCustomer";

        /// <summary>
        /// 更新客户信息失败
        /// <para>Update tinted paint customer information failed</para></summary>
        private const string FAILEDUPDATECUSTOMER = "failedUpdateCustomer";

        /// <summary>
        /// 删除客户信息失败
        /// <para>Delete tinted paint customer information failed</para>
        /// </summary>
        private const string FAILEDDELETECUSTOMER = "failedDeleteCustomer";
        #endregion The Description Of Variable

        #region The Description Of Variable
        /// <summary>
        /// 添加色母的编码不能为空
        /// <para>Add component code can't be empty</para>
        /// </summary>
        private const string NULLCODECOMPONENT = "nullCodeComponent";

        /// <summary>
        /// 添加色母的名称不能为空
        /// <para>Add component name can't be empty</para>
        /// </summary>
        private const string NULLNAMECOMPONENT = "nullNameComponent";

        /// <summary>
        /// 添加色母的密度不能为零
        /// <para>Add component density can't be zero</para>
        /// </summary>
        private const string ZERODENSITYCOMPONENT = "zeroDensityComponent";

        /// <summary>
        /// 添加色母的RGB值不能小于零
        /// <para>Add component rgb value can't be less than zero</para>
        /// </summary>
        private const string ZERORGBCOMPONENT = "zeroRGBComponent";

        /// <summary>
        /// 添加色母的价格不能小于零
        /// <para>Add component price can't be less zero</para>
        /// </summary>
        private const string ZEROPRICECOMPONENT = "zeroPriceComponent";

        /// <summary>
        /// 色母组不能没有
        /// <para>Add componnet group information can't be empty</para>
        /// </summary>
        private const string NULLDATACOMPONENT = "nullDataComponent";

        /// <summary>
        /// 未发现色母信息
        /// <para>Not find information of add component</para>
        /// </summary>
        private const string NONECOMPONENT = "noneComponent";

        /// <summary>
        /// 未发现添加色母编码的信息
        /// <para>Not find information of add component code</para>
        /// </summary>
        private const string NONECODECOMPONENT = "noneCodeComponent";

        /// <summary>
        /// 未发现添加色母名称的信息
        /// <para>Not find information of add component name</para>
        /// </summary>
        private const string NONENAMECOMPONENT = "noneNameComponent";

        /// <summary>
        /// 添加色母编码已经存在了
        /// <para>Add component code exist already</para>
        /// </summary>
        private const string EXISTCODECOMPONENT = "existCodeComponent";

        /// <summary>
        /// 添加色母名称已经存在了
        /// <para>Add component name exist already</para>
        /// </summary>
        private const string EXISTNAMECOMPONENT = "existNameComponent";

        /// <summary>
        /// 添加色母编码已经被配色方案使用了
        /// <para>Can't Delete Add component code is being used</para>
        /// </summary>
        private const string FAILEDUSEDDELETECOMPONENT = "failedUsedDeleteComponent";

        /// <summary>
        /// 查找添加色母的信息失败
        /// <para>Search add component information failed</para>
        /// </summary>
        private const string FAILEDSEARCHCOMPONENT = "failedSearchComponent";

        /// <summary>
        /// 添加色母配色方案信息失败
        /// <para>Insert add component information failed</para> 
        /// </summary>
        private const string FAILEDINSERTCOMPONENT = "failedInsertComponent";

        /// <summary>
        /// 更新添加色母配色方案信息失败
        /// <para>Update add component information failed</para></summary>
        private const string FAILEDUPDATECOMPONENT = "failedUpdateComponent";

        /// <summary>
        /// 删除添加色母配色方案信息失败
        /// <para>Delete add component information failed</para>
        /// </summary>
        private const string FAILEDDELETECOMPONENT = "failedDeleteComponent";
        #endregion The Description Of Variable

        #region The Description Of Variable
        /// <summary>
        /// 桶的名称不能为空
        /// <para>Can name can't be empty</para>
        /// </summary>
        private const string NULLNAMECAN = "nullNameCan";

        /// <summary>
        /// 桶的容量不能为零
        /// <para>Can capacity can't be zero</para>
        /// </summary>
        private const string ZEROCAPACITYCAN = "zeroCapacityCan";

        /// <summary>
        /// 桶的单位不能为空
        /// <para>Can unit can't be empty</para>
        /// </summary>
        private const string NONEUNITCAN = "noneUnitCan";

        /// <summary>
        /// 桶组不能没有
        /// <para>Can group information can't be empty</para>
        /// </summary>
        private const string NULLDATACAN = "nullDataCan";

        /// <summary>
        /// 未发现桶的信息
        /// <para>Not find information of can</para>
        /// </summary>
        private const string NONENAMECAN = "noneNameCan";        

        /// <summary>
        /// 桶的名称已经存在了
        /// <para>can name exist already</para>
        /// </summary>
        private const string EXISTNAMECAN = "existNameCan";

        /// <summary>
        /// 查找桶的信息失败
        /// <para>Search can information failed</para>
        /// </summary>
        private const string FAILEDSEARCHCAN = "failedSearchCan";

        /// <summary>
        /// 插入桶的信息失败
        /// <para>Insert can information failed</para> 
        /// </summary>
        private const string FAILEDINSERTCAN = "failedInsertCan";

        /// <summary>
        /// 更新桶的信息失败
        /// <para>Update can information failed</para></summary>
        private const string FAILEDUPDATECAN = "failedUpdateCan";

        /// <summary>
        /// 删除桶的信息失败
        /// <para>Delete can information failed</para>
        /// </summary>
        private const string FAILEDDELETECAN = "failedDeleteCan";
        #endregion The Description Of Variable

        #region The Description Of Variable
        /// <summary>
        /// 预配方桶的百分比不能为零
        /// <para>The prefilled can precent can't be zero</para>
        /// </summary>
        private const string ZEROPRECENTCANPREFILL = "zeroPrecentCanPreFill";

        /// <summary>
        /// 预配方桶的价格不能小于零
        /// <para>The prefilled can price can't be less than zero</para>
        /// </summary>
        private const string ZEROPRICECANPREFILL = "zeroPriceCanPreFill";

        /// <summary>
        /// 预配方桶组不能没有
        /// <para>The prefilled can group information can't be empty</para>
        /// </summary>
        private const string NULLDATACANPREFILL = "nullDataCanPreFill";

        /// <summary>
        /// 未发现预配方桶的信息
        /// <para>Not find information of the prefilled can</para>
        /// </summary>
        private const string NONECANPREFILL = "noneCanPreFill";

        /// <summary>
        /// 预配方桶的信息已经存在了
        /// <para>The prefilled can information exist already</para>
        /// </summary>
        private const string EXISTCANPREFILL = "existCanPreFill";

        /// <summary>
        /// 查找预配方桶的信息失败
        /// <para>Search the perfilled can information failed</para>
        /// </summary>
        private const string FAILEDSEARCHCANPREFILL = "failedSearchCanPreFill";

        /// <summary>
        /// 插入预配方桶的信息失败
        /// <para>Insert the perfilled can information failed</para> 
        /// </summary>
        private const string FAILEDINSERTCANPREFILL = "failedInsertCanPreFill";

        /// <summary>
        /// 更新预配方桶的信息失败
        /// <para>Update the perfilled can information failed</para></summary>
        private const string FAILEDUPDATECANPREFILL = "failedUpdateCanPreFill";

        /// <summary>
        /// 删除预配方桶的信息失败
        /// <para>Delete the perfilled can information failed</para>
        /// </summary>
        private const string FAILEDDELETECANPREFILL = "failedDeleteCanPreFill";
        #endregion The Description Of Variable

        #region The Description Of Variable
        /// <summary>
        /// 单位的名称不能为空
        /// <para>Unit name can't be empty</para>
        /// </summary>
        private const string NULLNAMEUNIT = "nullNameUnit";

        /// <summary>
        /// 单位的精度要大于零
        /// <para>Unit precision can't be less than zero</para>
        /// </summary>
        private const string ZEROPERCISIONUNIT = "zeroPrecisionUnit";

        /// <summary>
        /// 单位要么是固定比率要么配色方案相关,不能为零
        /// <para>Unit ratio can't be zero</para>
        /// </summary>
        private const string ZERORATIONUNIT = "zeroRatioUnit";

        /// <summary>
        /// 转换单位操作失败
        /// <para>Transfering unit failed</para>
        /// </summary>
        private const string FAILEDTRANSLATEUNIT = "failedTranslateUnit";

        /// <summary>
        /// 组不能没有
        /// <para>Unit group information can't be empty</para>
        /// </summary>
        private const string UNLLDATAUNIT = "nullDataUnit";

        /// <summary>
        /// 未发现该名称的单位信息
        /// <para>Not find information of this unit name</para>
        /// </summary>
        private const string NONENAMEUNIT = " noneNameUnit";

        /// <summary>
        /// 该名称的单位已经存在了
        /// <para>Unit already exists</para>
        /// </summary>
        private const string EXISTNAMEUNIT = "existNameUnit";

        /// <summary>
        /// 该名称的单位已经被桶信息使用了不能删除
        /// <para>Unit is being uesed by can information</para>
        /// </summary>
        private const string FAILEDCANDELETEUNIT = "failedCanDeleteUnit";

        /// <summary>
        /// 该名称的单位已经被配方信息使用了不能删除
        /// <para>Unit is being used by formula information</para>
        /// </summary>
        private const string FAILEDFORMULADELETEUNIT = "failedFormulaDeleteUnit";

        /// <summary>
        /// 查找单位的信息失败
        /// <para>Search unit information failed</para>
        /// </summary>
        private const string FAILEDSEARCHUNIT = "failedSearchUnit";

        /// <summary>
        /// 插入单位的信息失败
        /// <para>Insert unit information failed</para> 
        /// </summary>
        private const string FAILEDINSERTUNIT = "failedInsertUnit";

        /// <summary>
        /// 更新单位的信息失败
        /// <para>Update unit information failed</para></summary>
        private const string FAILEDUPDATEUNIT = "failedUpdateUnit";

        /// <summary>
        /// 删除单位的信息失败
        /// <para>Delete unit information failed</para>
        /// </summary>
        private const string FAILEDDELETEUNIT = "failedDeleteUnit";
        #endregion The Description Of Variable

        #region The Description Of Variable
        /// <summary>
        /// 桶数量不能为零
        /// <para>Dispense num to barrel can't be zero</para>
        /// </summary>
        private const string ZEROAMOUNTBARREL = "zeroAmountBarrel";

        /// <summary>
        /// 配方基础量不能为零
        /// <para>Formula base amount can't be zero</para>
        /// </summary>
        private const string ZEROAMOUNTBASEFORMULA = "zeroAmountBaseFormula";

        /// <summary>
        /// 配方的RGB值不能小于零
        /// <para>Formula rgb value can't be less than zero</para>
        /// </summary>
        private const string ZERORGBFORMULA = "zeroRGBFormula";

        /// <summary>
        /// 配方的配色件数不能为零
        /// <para>Number of color of formula can't be zero</para>
        /// </summary>
        private const string ZERONUMCOMPONENTFORMULA = "zeroNumComponentFormla";

        /// <summary>
        /// 配方的颜色件数跟源配方的配色件数不相等
        /// <para>Number of color of detail formula is not the same as number of color of cource formula</para>
        /// </summary>
        private const string DIFFCOMPONENTANDAMOUNTFORMULA = "diffComponentAndAmountFormula";

        /// <summary>
        /// 没有选中任何配方
        /// <para>No formula is selected</para>
        /// </summary>
        private const string NONESELECTEDFORMULA = "noneSelectedFormula";

        /// <summary>
        /// 配方组不能没有
        /// <para>Formula group information can't be empty</para>
        /// </summary>
        private const string NULLDATAFORMULA = "nullDataFormula";

        /// <summary>
        /// 配方已经存在了
        /// <para>The formula date/time exist already</para>
        /// </summary>
        private const string EXISTFORMULA = "existFormula";

        /// <summary>
        /// 未发现该配方日期/时间的信息
        /// <para>Not find information of this date/time in formula </para>
        /// </summary>
        private const string NONEFORMULA = "noneFormula";

        /// <summary>
        /// 查找配方的信息失败
        /// <para>Search formula information failed</para>
        /// </summary>
        private const string FAILEDSEARCHFORMULA = "failedSearchFormula";

        /// <summary>
        /// 插入配方的信息失败
        /// <para>Insert formula information failed</para> 
        /// </summary>
        private const string FAILEDINSERTFORMULA = "failedInsertFormula";

        /// <summary>
        /// 更新配方的信息失败
        /// <para>Update formula information failed</para></summary>
        private const string FAILEDUPDATEFORMULA = "failedUpdateFormula";

        /// <summary>
        /// 删除配方的信息失败
        /// <para>Delete formula information failed</para>
        /// </summary>
        private const string FAILEDDELETEFORMULA = "failedDeleteFormula";
        #endregion The Description Of Variable

        #region The Description Of Variable
        /// <summary>
        /// 配方元素的分量不能为零
        /// <para>Colorant amount of formula element can't be zero</para>
        /// </summary>
        private const string ZEROAMOUNTCOMPONENTELEMENT = "zeroAmountComponentElement";

        /// <summary>
        /// 配方元素组不能没有
        /// <para>Formula element group information can't be empty</para>
        /// </summary>
        private const string NULLDATAFORMULAELEMENT = "nullDataFormulaElement";

        /// <summary>
        /// 配方元素已经存在了
        /// <para>The formula element exist already</para>
        /// </summary>
        private const string EXISTFORMULAELEMENT = "existFormulaElement";

        /// <summary>
        /// 未发现配方元素的信息
        /// <para>Not find information of this formula element</para>
        /// </summary>
        private const string NONEFORMULAELEMENT = "noneFormulaElement";

        /// <summary>
        /// 查找配方元素的信息失败
        /// <para>Search formula element information failed</para>
        /// </summary>
        private const string FAILEDSEARCHELEMENT = "failedSearchElement";

        /// <summary>
        /// 插入配方元素的信息失败
        /// <para>Insert formula element information failed</para> 
        /// </summary>
        private const string FAILEDINSERTELEMENT = "failedInsertElement";

        /// <summary>
        /// 更新配方元素的信息失败
        /// <para>Update formula element information failed</para></summary>
        private const string FAILEDUPDATEELEMENT = "failedUpdateElement";

        /// <summary>
        /// 删除配方元素的信息失败
        /// <para>Delete formula element information failed</para>
        /// </summary>
        private const string FAILEDDELETEELEMENT = "failedDeleteElement";        
        #endregion The Description Of Variable               

        #region The Description Of Variable
        /// <summary>
        /// 配方的颜色个数超过最大限制
        /// <para>Too Many Colors,Don't To Dispense</para>
        /// </summary>
        private const string FAILEDFORMULACOLORNUMBER = "failedFormulaColorNumber";
        #endregion The Description Of Variable

        #region The Description Of Variable
        /// <summary>
        /// Key of the help text about can size. Unlike the error keys above, its built-in text
        /// carries no numeric prefix.
        /// </summary>
        private const string HELPCANSIZELARGE = "helpCanSizeLarge";
        #endregion The Description Of Variable

        #region The Description Of Variable
        /// <summary>
        /// 语言对象.
        /// <para>Language Object</para>
        /// </summary>
        LanguageManager lan;

        /// <summary>
        /// 语言地区编码
        /// </summary>
        private int languageID;

        /// <summary>
        /// 码盘的条码不能为空
        /// <para>Bar code of dispenser can't be empty</para>
        /// </summary>
        private string nullCodeSystem;

        /// <summary>
        /// 码盘的名称不能为空
        /// <para>Dispenser name can't be empty</para>
        /// </summary>
        private string nullNameSystem;

        /// <summary>
        /// 码盘的组不能没有
        /// <para>Dispenser group can't be empty</para>
        /// </summary>
        private string nullDataSystem;

        /// <summary>
        /// 未发现该系统编码的信息
        /// <para>Not found information of this System code</para>
        /// </summary>
        private string noneCodeSystem;

        /// <summary>
        /// 未发现该系统课名称的信息
        /// <para>Not find information of this System name</para>
        /// </summary>
        private string noneNameSystem;

        /// <summary>
        /// 该系统编码已经存在了
        /// <para>The System code exist already</para>
        /// </summary>
        private string existCodeSystem;

        /// <summary>
        /// 该系统名称已经存在了
        /// <para>The System name exist already</para>
        /// </summary>
        private string existNameSystem;

        /// <summary>
        /// 查找系统配色方案的信息失败
        /// <para>Search System formula information failed</para>
        /// </summary>
        private string failedSearchSystem;

        /// <summary>
        /// 插入系统配色方案信息失败
        /// <para>Insert System formula information failed</para> 
        /// </summary>
        private string failedInsertSystem;

        /// <summary>
        /// 更新系统配色方案信息失败
        /// <para>Update System formula information failed</para>
        /// </summary>
        private string failedUpdateSystem;

        /// <summary>
        /// 删除系统配色方案信息失败
        /// <para>Delete System formula information failed</para>
        /// </summary>
        private string failedDeleteSystem;

        /// <summary>
        /// 产品编码不能为空
        /// </summary>
        private string nullCodeProduct;

        /// <summary>
        /// 产品名称不能为空
        /// <para>Product name can't be empty</para>
        /// </summary>
        private string nullNameProduct;

        /// <summary>
        /// 产品组不能没有
        /// <para>Product group information can't be empty</para>
        /// </summary>
        private string nullDataProduct;

        /// <summary>
        /// 未发现该产品编码的信息
        /// <para>Not find information of this product code</para>
        /// </summary>
        private string noneCodeProduct;

        /// <summary>
        /// 未发现该产品名称的信息
        /// <para>Not find information of this product name</para>
        /// </summary>
        private string noneNameProduct;

        /// <summary>
        /// 该产品编码已经存在了
        /// <para>The product code exist already</para>
        /// </summary>
        private string existCodeProduct;

        /// <summary>
        /// 该产品名称已经存在了
        /// <para>The product name exist already</para>
        /// </summary>
        private string existNameProduct;

        /// <summary>
        /// 查找产品配色方案的信息失败
        /// <para>Search tinted paint formula product information failed</para>
        /// </summary>
        private string failedSearchProduct;

        /// <summary>
        /// 插入产品配色方案信息失败
        /// <para>Insert tinted paint formula product information failed</para> 
        /// </summary>
        private string failedInsertProduct;

        /// <summary>
        /// 更新产品配色方案信息失败
        /// <para>update tinted paint formula product information failed</para>
        /// </summary>
        private string failedUpdateProduct;

        /// <summary>
        /// 删除产品配色方案信息失败
        /// <para>Delete tinted paint formula product information failed</para>
        /// </summary>
        private string failedDeleteProduct;

        /// <summary>
        /// 颜色编码不能够为空
        /// <para>Forumla code can't be empty</para>
        /// </summary>
        private string nullCodeColor;

        /// <summary>
        /// 颜色名称不能够为空
        /// <para>Formula name can't be empty</para>
        /// </summary>
        private string nullNameColor;

        /// <summary>
        /// 颜色组不能没有
        /// <para>Formula group information can't be empty</para>
        /// </summary>
        private string nullDataColor;

        /// <summary>
        /// 未发现该颜色编码的信息
        /// <para>Not find information of this formula code</para>
        /// </summary>
        private string noneCodeColor;

        /// <summary>
        /// 未发现该颜色名称的信息
        /// <para>Not find information of this formula name</para>
        /// </summary>
        private string noneNameColor;

        /// <summary>
        /// 该颜色编码已经存在了
        /// <para>The formula code exist already</para>
        /// </summary>
        private string existCodeColor;

        /// <summary>
        /// 该颜色名称已经存在了
        /// <para>The formula name exist already</para>
        /// </summary>
        private string existNameColor;

        /// <summary>
        /// 查找颜色配色方案的信息失败
        /// <para>Search tinted paint formula color information failed</para>
        /// </summary>
        private string failedSearchColor;

        /// <summary>
        /// 插入颜色配色方案信息失败
        /// <para>Insert tinted paint formula color information failed</para> 
        /// </summary>
        private string failedInsertColor;

        /// <summary>
        /// 更新颜色配色方案信息失败
        /// <para>Update tinted paint formula color information failed</para></summary>
        private string failedUpdateColor;

        /// <summary>
        /// 删除颜色配色方案信息失败
        /// <para>Delete tinted paint formula color information failed</para>
        /// </summary>
        private string failedDeleteColor;

        /// <summary>
        /// 客户名称不能为空
        /// <para>Customer name can't be empty</para>
        /// </summary>
        private string nullNameCustomer;

        /// <summary>
        /// 客户折扣大于100%
        /// <para>customer discount more than 100%</para>
        /// </summary>
        private string overDiscountCustomer;

        /// <summary>
        /// 客户组不能没有
        /// <para>Customer group information can't be empty</para>
        /// </summary>
        private string nullDataCustomer;

        /// <summary>
        /// 未发现该客户名称的信息
        /// <para>Not find information of this customer name</para>
        /// </summary>
        private string noneNameCustomer;

        /// <summary>
        /// 该客户名称已经存在了
        /// <para>The customer name exist already</para>
        /// </summary>
        private string existNameCustomer;

        /// <summary>
        /// 查找客户的信息失败
        /// <para>Search tinted paint customer information failed</para>
        /// </summary>
        private string failedSearchCustomer;

        /// <summary>
        /// 插入客户信息失败
        /// <para>Insert tinted paint customer information failed</para> 
        /// </summary>
        private string failedInsertCustomer;

        /// <summary>
        /// 更新客户信息失败
        /// <para>Update tinted paint customer information failed</para></summary>
        private string failedUpdateCustomer;

        /// <summary>
        /// 删除客户信息失败
        /// <para>Delete tinted paint customer information failed</para>
        /// </summary>
        private string failedDeleteCustomer;

        /// <summary>
        /// 添加色母的编码不能为空
        /// <para>Add component code can't be empty</para>
        /// </summary>
        private string nullCodeComponent;

        /// <summary>
        /// 添加色母的名称不能为空
        /// <para>Add component name can't be empty</para>
        /// </summary>
        private string nullNameComponent;

        /// <summary>
        /// 添加色母的密度不能为零
        /// <para>Add component density can't be zero</para>
        /// </summary>
        private string zeroDensityComponent;

        /// <summary>
        /// 添加色母的RGB值不能小于零
        /// <para>Add component rgb value can't be less than zero</para>
        /// </summary>
        private string zeroRGBComponent;

        /// <summary>
        /// 添加色母的价格不能小于零
        /// <para>Add component price can't be less zero</para>
        /// </summary>
        private string zeroPriceComponent;

        /// <summary>
        /// 色母组不能没有
        /// <para>Add componnet group information can't be empty</para>
        /// </summary>
        private string nullDataComponent;

        /// <summary>
        /// 未发现色母信息
        /// <para>Not find information of add component</para>
        /// </summary>
        private string noneComponent;

        /// <summary>
        /// 未发现添加色母编码的信息
        /// <para>Not find information of add component code</para>
        /// </summary>
        private string noneCodeComponent;

        /// <summary>
        /// 未发现添加色母名称的信息
        /// <para>Not find information of add component name</para>
        /// </summary>
        private string noneNameComponent;

        /// <summary>
        /// 添加色母编码已经存在了
        /// <para>Add component code exist already</para>
        /// </summary>
        private string existCodeComponent;

        /// <summary>
        /// 添加色母名称已经存在了
        /// <para>Add component name exist already</para>
        /// </summary>
        private string existNameComponent;

        /// <summary>
        /// 添加色母编码已经被配色方案使用了
        /// <para>Can't Delete Add component code is being used</para>
        /// </summary>
        private string failedUsedDeleteComponent;

        /// <summary>
        /// 查找添加色母的信息失败
        /// <para>Search add component information failed</para>
        /// </summary>
        private string failedSearchComponent;

        /// <summary>
        /// 添加色母配色方案信息失败
        /// <para>Insert add component information failed</para> 
        /// </summary>
        private string failedInsertComponent;

        /// <summary>
        /// 更新添加色母配色方案信息失败
        /// <para>Update add component information failed</para></summary>
        private string failedUpdateComponent;

        /// <summary>
        /// 删除添加色母配色方案信息失败
        /// <para>Delete add component information failed</para>
        /// </summary>
        private string failedDeleteComponent;

        /// <summary>
        /// 桶的名称不能为空
        /// <para>Can name can't be empty</para>
        /// </summary>
        private string nullNameCan;

        /// <summary>
        /// 桶的容量不能为零
        /// <para>Can capacity can't be zero</para>
        /// </summary>
        private string zeroCapacityCan;

        /// <summary>
        /// 桶的单位不能为空
        /// <para>Can unit can't be empty</para>
        /// </summary>
        private string noneUnitCan;

        /// <summary>
        /// 桶组不能没有
        /// <para>Can group information can't be empty</para>
        /// </summary>
        private string nullDataCan;

        /// <summary>
        /// 未发现桶的信息
        /// <para>Not find information of can</para>
        /// </summary>
        private string noneNameCan;        

        /// <summary>
        /// 桶的名称已经存在了
        /// <para>can name exist already</para>
        /// </summary>
        private string existNameCan;

        /// <summary>
        /// 查找桶的信息失败
        /// <para>Search can information failed</para>
        /// </summary>
        private string failedSearchCan;

        /// <summary>
        /// 插入桶的信息失败
        /// <para>Insert can information failed</para> 
        /// </summary>
        private string failedInsertCan;

        /// <summary>
        /// 更新桶的信息失败
        /// <para>Update can information failed</para></summary>
        private string failedUpdateCan;

        /// <summary>
        /// 删除桶的信息失败
        /// <para>Delete can information failed</para>
        /// </summary>
        private string failedDeleteCan;

        /// <summary>
        /// 预配方桶的百分比不能为零
        /// <para>The prefilled can precent can't be zero</para>
        /// </summary>
        private string zeroPrecentCanPreFill;

        /// <summary>
        /// 预配方桶的价格不能小于零
        /// <para>The prefilled can price can't be less than zero</para>
        /// </summary>
        private string zeroPriceCanPreFill;

        /// <summary>
        /// 预配方桶组不能没有
        /// <para>The prefilled can group information can't be empty</para>
        /// </summary>
        private string nullDataCanPreFill;

        /// <summary>
        /// 未发现预配方桶的信息
        /// <para>Not find information of the prefilled can</para>
        /// </summary>
        private string noneCanPreFill;

        /// <summary>
        /// 预配方桶的信息已经存在了
        /// <para>The prefilled can information exist already</para>
        /// </summary>
        private string existCanPreFill;       

        /// <summary>
        /// 查找预配方桶的信息失败
        /// <para>Search the perfilled can information failed</para>
        /// </summary>
        private string failedSearchCanPreFill;

        /// <summary>
        /// 插入预配方桶的信息失败
        /// <para>Insert the perfilled can information failed</para> 
        /// </summary>
        private string failedInsertCanPreFill;

        /// <summary>
        /// 更新预配方桶的信息失败
        /// <para>Update the perfilled can information failed</para></summary>
        private string failedUpdateCanPreFill;

        /// <summary>
        /// 删除预配方桶的信息失败
        /// <para>Delete the perfilled can information failed</para>
        /// </summary>
        private string failedDeleteCanPreFill;

        /// <summary>
        /// 单位的名称不能为空
        /// <para>Unit name can't be empty</para>
        /// </summary>
        private string nullNameUnit;

        /// <summary>
        /// 单位的精度要大于零
        /// <para>Unit precision can't be less than zero</para>
        /// </summary>
        private string zeroPrecisionUnit;

        /// <summary>
        /// 单位要么是固定比率要么配色方案相关,不能为零
        /// <para>Unit ratio can't be zero</para>
        /// </summary>
        private string zeroRatioUnit;

        /// <summary>
        /// 转换单位操作失败
        /// <para>Transfering unit failed</para>
        /// </summary>
        private string failedTranslateUnit;

        /// <summary>
        /// 组不能没有
        /// <para>Unit group information can't be empty</para>
        /// </summary>
        private string nullDataUnit;

        /// <summary>
        /// 该名称的单位已经存在了
        /// <para>Unit already exists</para>
        /// </summary>
        private string existNameUnit;

        /// <summary>
        /// 未发现该名称的单位信息
        /// <para>Not find information of this unit name</para>
        /// </summary>
        private string noneNameUnit;

        /// <summary>
        /// 该名称的单位已经被桶信息使用了不能删除
        /// <para>Unit is being uesed by can information</para>
        /// </summary>
        private string failedCanDeleteUnit;

        /// <summary>
        /// 该名称的单位已经被配方信息使用了不能删除
        /// <para>Unit is being used by formula information</para>
        /// </summary>
        private string failedFormulaDeleteUnit;

        /// <summary>
        /// 查找单位的信息失败
        /// <para>Search unit information failed</para>
        /// </summary>
        private string failedSearchUnit;

        /// <summary>
        /// 插入单位的信息失败
        /// <para>Insert unit information failed</para> 
        /// </summary>
        private string failedInsertUnit;

        /// <summary>
        /// 更新单位的信息失败
        /// <para>Update unit information failed</para></summary>
        private string failedUpdateUnit;

        /// <summary>
        /// 删除单位的信息失败
        /// <para>Delete unit information failed</para>
        /// </summary>
        private string failedDeleteUnit;

        /// <summary>
        /// 配方基础量不能为零
        /// <para>Formula base amount can't be zero</para>
        /// </summary>
        private string zeroAmountBaseFormula;

        /// <summary>
        /// 配方的RGB值不能小于零
        /// <para>Formula rgb value can't be less than zero</para>
        /// </summary>
        private string zeroRGBFormula;

        /// <summary>
        /// 配方的配色件数不能为零
        /// <para>Number of color of formula can't be zero</para>
        /// </summary>
        private string zeroNumComponentFormla;

        /// <summary>
        /// 配方的颜色件数跟源配方的配色件数不相等
        /// <para>Number of color of detail formula is not the same as number of color of cource formula</para>
        /// </summary>
        private string diffComponentAndAmountFormula;

        /// <summary>
        /// 没有选中任何配方
        /// <para>No formula is selected</para>
        /// </summary>
        private string noneSelectedFormula;

        /// <summary>
        /// 配方组不能没有
        /// <para>Formula group information can't be empty</para>
        /// </summary>
        private string nullDataFormula;

        /// <summary>
        /// 桶数量不能为零
        /// <para>Dispense num to barrel can't be zero</para>
        /// </summary>
        private string zeroAmountBarrel;

        /// <summary>
        /// 配方已经存在了
        /// <para>The formula date/time exist already</para>
        /// </summary>
        private string existFormula;

        /// <summary>
        /// 未发现该配方日期/时间的信息
        /// <para>Not find information of this date/time in formula </para>
        /// </summary>
        private string noneFormula;

        /// <summary>
        /// 查找配方的信息失败
        /// <para>Search formula information failed</para>
        /// </summary>
        private string failedSearchFormula;

        /// <summary>
        /// 插入配方的信息失败
        /// <para>Insert formula information failed</para> 
        /// </summary>
        private string failedInsertFormula;

        /// <summary>
        /// 更新配方的信息失败
        /// <para>Update formula information failed</para></summary>
        private string failedUpdateFormula;

        /// <summary>
        /// 删除配方的信息失败
        /// <para>Delete formula information failed</para>
        /// </summary>
        private string failedDeleteFormula;

        /// <summary>
        /// 配方元素的分量不能为零
        /// <para>Colorant amount of formula element can't be zero</para>
        /// </summary>
        private string zeroAmountComponentElement;

        /// <summary>
        /// 配方元素组不能没有
        /// <para>Formula element group information can't be empty</para>
        /// </summary>
        private string nullDataFormulaElement;

        /// <summary>
        /// 配方元素已经存在了
        /// <para>The formula element exist already</para>
        /// </summary>
        private string existFormulaElement;

        /// <summary>
        /// 未发现配方元素的信息
        /// <para>Not find information of this formula element</para>
        /// </summary>
        private string noneFormulaElement;

        /// <summary>
        /// 查找配方元素的信息失败
        /// <para>Search formula element information failed</para>
        /// </summary>
        private string failedSearchElement;

        /// <summary>
        /// 插入配方元素的信息失败
        /// <para>Insert formula element information failed</para> 
        /// </summary>
        private string failedInsertElement;

        /// <summary>
        /// 更新配方元素的信息失败
        /// <para>Update formula element information failed</para></summary>
        private string failedUpdateElement;

        /// <summary>
        /// 删除配方元素的信息失败
        /// <para>Delete formula element information failed</para>
        /// </summary>
        private string failedDeleteElement;        

        /// <summary>
        /// 配方的颜色个数超过最大限制
        /// <para>Too Many Colors,Don't To Dispense</para>
        /// </summary>
        private string failedFormulaColorNumber;

        /// <summary>
        /// can size too large
        /// </summary>
        private string helpCanSizeLarge;
        #endregion The Description Of Variable

        #region The Description Of Property
        /// <summary>
        /// 语言地区编码
        /// </summary>
        public int LanguageID
        {
            get { return languageID; }
            // Setting the same ID again does nothing, so the language file is read only when the
            // locale actually changes.
            set
            {
                // Because of this check, an instance whose languageID is still zero never loads
                // from the file when zero is assigned. It keeps its built-in English texts.
                if (languageID != value)
                {
                    // The new ID is stored before loading, because GetInfoForLanguage passes
                    // LanguageID on to the language manager.
                    languageID = value;
                    // Any exception raised while loading is swallowed. LanguageID still holds the
                    // new value, and every text read before the failure keeps its translation. The
                    // rest keep their previous values, so the texts can be a mix of two languages.
                    try
                    {
                        // Texts are reloaded in place. The properties are read on demand, so a
                        // caller that copied a text earlier keeps the old wording.
                        GetInfoForLanguage();
                    }
                    catch
                    {
                    }
                }
            }
        }               

        /// <summary>
        /// 码盘的条码不能为空
        /// <para>Bar code of dispenser can't be empty</para>
        /// </summary>
        public string NullCodeSystem
        {
            get { return nullCodeSystem; }
        }

        /// <summary>
        /// 码盘的名称不能为空
        /// <para>Dispenser name can't be empty</para>
        /// </summary>
        public string NullNameSystem
        {
            get { return nullNameSystem; }
        }

        /// <summary>
        /// 码盘的组不能没有
        /// <para>Dispenser group can't be empty</para>
        /// </summary>
        public string NullDataSystem
        {
            get { return nullDataSystem; }
        }

        /// <summary>
        /// 该系统编码已经存在了
        /// <para>The System code exist already</para>
        /// </summary>
        public string ExistCodeSystem
        {
            get { return existCodeSystem; }
        }

        /// <summary>
        /// 该系统名称已经存在了
        /// <para>The System name exist already</para>
        /// </summary>
        public string ExistNameSystem
        {
            get { return existNameSystem; }
        }

        /// <summary>
        /// 未发现该系统编码的信息
        /// <para>Not found information of this System code</para>
        /// </summary>
        public string NoneCodeSystem
        {
            get { return noneCodeSystem; }
        }

        /// <summary>
        /// 未发现该系统课名称的信息
        /// <para>Not find information of this System name</para>
        /// </summary>
        public string NoneNameSystem
        {
            get { return noneNameSystem; }
        }

        /// <summary>
        /// 查找系统配色方案的信息失败
        /// <para>Search System formula information failed</para>
        /// </summary>
        public string FailedSearchSystem
        {
            get { return failedSearchSystem; }
        }

        /// <summary>
        /// 插入系统配色方案信息失败
        /// <para>Insert System formula information failed</para> 
        /// </summary>
        public string FailedInsertSystem
        {
            get { return failedInsertSystem; }
        }

        /// <summary>
        /// 更新系统配色方案信息失败
        /// <para>Update System formula information failed</para>
        /// </summary>
        public string FailedUpdateSystem
        {
            get { return failedUpdateSystem; }
        }

        /// <summary>
        /// 删除系统配色方案信息失败
        /// <para>Delete System formula information failed</para>
        /// </summary>
        public string FailedDeleteSystem
        {
            get { return failedDeleteSystem; }
        }

        /// <summary>
        /// 产品编码不能为空
        /// </summary>
        public string NullCodeProduct
        {
            get { return nullCodeProduct; }
        }

        /// <summary>
        /// 产品名称不能为空
        /// <para>Product name can't be empty</para>
        /// </summary>
        public string NullNameProduct
        {
            get { return nullNameProduct; }
        }

        /// <summary>
        /// 产品组不能没有
        /// <para>Product group information can't be empty</para>
        /// </summary>
        public string NullDataProduct
        {
            get { return nullDataProduct; }
        }

        /// <summary>
        /// 该产品编码已经存在了
        /// <para>The product code exist already</para>
        /// </summary>
        public string ExistCodeProduct
        {
            get { return existCodeProduct; }
        }

        /// <summary>
        /// 该产品名称已经存在了
        /// <para>The product name exist already</para>
        /// </summary>
        public string ExistNameProduct
        {
            get { return existNameProduct; }
        }

        /// <summary>
        /// 未发现该产品编码的信息
        /// <para>Not find information of this product code</para>
        /// </summary>
        public string NoneCodeProduct
        {
            get { return noneCodeProduct; }
        }

        /// <summary>
        /// 未发现该产品名称的信息
        /// <para>Not find information of this product name</para>
        /// </summary>
        public string NoneNameProduct
        {
            get { return noneNameProduct; }
        }

        /// <summary>
        /// 查找产品配色方案的信息失败
        /// <para>Search tinted paint formula product information failed</para>
        /// </summary>
        public string FailedSearchProduct
        {
            get { return failedSearchProduct; }
        }

        /// <summary>
        /// 插入产品配色方案信息失败
        /// <para>Insert tinted paint formula product information failed</para> 
        /// </summary>
        public string FailedInsertProduct
        {
            get { return failedInsertProduct; }
        }

        /// <summary>
        /// 更新产品配色方案信息失败
        /// <para>update tinted paint formula product information failed</para>
        /// </summary>
        public string FailedUpdateProduct
        {
            get { return failedUpdateProduct; }
        }

        /// <summary>
        /// 删除产品配色方案信息失败
        /// <para>Delete tinted paint formula product information failed</para>
        /// </summary>
        public string FailedDeleteProduct
        {
            get { return failedDeleteProduct; }
        }

        /// <summary>
        /// 颜色编码不能够为空
        /// <para>Forumla code can't be empty</para>
        /// </summary>
        public string NullCodeColor
        {
            get { return nullCodeColor; }
        }

        /// <summary>
        /// 颜色名称不能够为空
        /// <para>Formula name can't be empty</para>
        /// </summary>
        public string NullNameColor
        {
            get { return nullNameColor; }
        }

        /// <summary>
        /// 颜色组不能没有
        /// <para>Formula group information can't be empty</para>
        /// </summary>
        public string NullDataColor
        {
            get { return nullDataColor; }
        }

        /// <summary>
        /// 该颜色编码已经存在了
        /// <para>The formula code exist already</para>
        /// </summary>
        public string ExistCodeColor
        {
            get { return existCodeColor; }
        }

        /// <summary>
        /// 该颜色名称已经存在了
        /// <para>The formula name exist already</para>
        /// </summary>
        public string ExistNameColor
        {
            get { return existNameColor; }
        }

        /// <summary>
        /// 未发现该颜色编码的信息
        /// <para>Not find information of this formula code</para>
        /// </summary>
        public string NoneCodeColor
        {
            get { return noneCodeColor; }
        }

        /// <summary>
        /// 未发现该颜色名称的信息
        /// <para>Not find information of this formula name</para>
        /// </summary>
        public string NoneNameColor
        {
            get { return noneNameColor; }
        }

        /// <summary>
        /// 查找颜色配色方案的信息失败
        /// <para>Search tinted paint formula color information failed</para>
        /// </summary>
        public string FailedSearchColor
        {
            get { return failedSearchColor; }
        }

        /// <summary>
        /// 插入颜色配色方案信息失败
        /// <para>Insert tinted paint formula color information failed</para> 
        /// </summary>
        public string FailedInsertColor
        {
            get { return failedInsertColor; }
        }

        /// <summary>
        /// 更新颜色配色方案信息失败
        /// <para>Update tinted paint formula color information failed</para></summary>
        public string FailedUpdateColor
        {
            get { return failedUpdateColor; }
        }

        /// <summary>
        /// 删除颜色配色方案信息失败
        /// <para>Delete tinted paint formula color information failed</para>
        /// </summary>
        public string FailedDeleteColor
        {
            get { return failedDeleteColor; }
        }

        /// <summary>
        /// 客户名称不能为空
        /// <para>Customer name can't be empty</para>
        /// </summary>
        public string NullNameCustomer
        {
            get { return nullNameCustomer; }
        }

        /// <summary>
        /// 客户折扣大于100%
        /// <para>customer discount more than 100%</para>
        /// </summary>
        public string OverDiscountCustomer
        {
            get { return overDiscountCustomer; }
        }

        /// <summary>
        /// 客户组不能没有
        /// <para>Customer group information can't be empty</para>
        /// </summary>
        public string NullDataCustomer
        {
            get { return nullDataCustomer; }
        }

        /// <summary>
        /// 该客户名称已经存在了
        /// <para>The customer name exist already</para>
        /// </summary>
        public string ExistNameCustomer
        {
            get { return existNameCustomer; }
        }

        /// <summary>
        /// 未发现该客户名称的信息
        /// <para>Not find information of this customer name</para>
        /// </summary>
        public string NoneNameCustomer
        {
            get { return noneNameCustomer; }
        }

        /// <summary>
        /// 查找客户的信息失败
        /// <para>Search tinted paint customer information failed</para>
        /// </summary>
        public string FailedSearchCustomer
        {
            get { return failedSearchCustomer; }
        }

        /// <summary>
        /// 插入客户信息失败
        /// <para>Insert tinted paint customer information failed</para> 
        /// </summary>
        public string FailedInsertCustomer
        {
            get { return failedInsertCustomer; }
        }

        /// <summary>
        /// 更新客户信息失败
        /// <para>Update tinted paint customer information failed</para></summary>
        public string FailedUpdateCustomer
        {
            get { return failedUpdateCustomer; }
        }

        /// <summary>
        /// 删除客户信息失败
        /// <para>Delete tinted paint customer information failed</para>
        /// </summary>
        public string FailedDeleteCustomer
        {
            get { return failedDeleteCustomer; }
        }

        /// <summary>
        /// 添加色母的编码不能为空
        /// <para>Add component code can't be empty</para>
        /// </summary>
        public string NullCodeComponent
        {
            get { return nullCodeComponent; }
        }

        /// <summary>
        /// 添加色母的名称不能为空
        /// <para>Add component name can't be empty</para>
        /// </summary>
        public string NullNameComponent
        {
            get { return nullNameComponent; }
        }

        /// <summary>
        /// 添加色母的密度不能为零
        /// <para>Add component density can't be zero</para>
        /// </summary>
        public string ZeroDensityComponent
        {
            get { return zeroDensityComponent; }
        }

        /// <summary>
        /// 添加色母的RGB值不能小于零
        /// <para>Add component rgb value can't be less than zero</para>
        /// </summary>
        public string ZeroRGBComponent
        {
            get { return zeroRGBComponent; }
        }

        /// <summary>
        /// 添加色母的价格不能小于零
        /// <para>Add component price can't be less zero</para>
        /// </summary>
        public string ZeroPriceComponent
        {
            get { return zeroPriceComponent; }
        }

        /// <summary>
        /// 色母组不能没有
        /// <para>Add componnet group information can't be empty</para>
        /// </summary>
        public string NullDataComponent
        {
            get { return nullDataComponent; }
        }

        /// <summary>
        /// 添加色母编码已经存在了
        /// <para>Add component code exist already</para>
        /// </summary>
        public string ExistCodeComponent
        {
            get { return existCodeComponent; }
        }

        /// <summary>
        /// 添加色母名称已经存在了
        /// <para>Add component name exist already</para>
        /// </summary>
        public string ExistNameComponent
        {
            get { return existNameComponent; }
        }

        /// <summary>
        /// 未发现添加色母编码的信息
        /// <para>Not find information of add component code</para>
        /// </summary>
        public string NoneCodeComponent
        {
            get { return noneCodeComponent; }
        }

        /// <summary>
        /// 未发现添加色母名称的信息
        /// <para>Not find information of add component name</para>
        /// </summary>
        public string NoneNameComponent
        {
            get { return noneNameComponent; }
        }

        /// <summary>
        /// 添加色母编码已经被配色方案使用了
        /// <para>Can't Delete Add component code is being used</para>
        /// </summary>
        public string FailedUsedDeleteComponent
        {
            get { return failedUsedDeleteComponent; }
        }

        /// <summary>
        /// 查找添加色母的信息失败
        /// <para>Search add component information failed</para>
        /// </summary>
        public string FailedSearchComponent
        {
            get { return failedSearchComponent; }
        }

        /// <summary>
        /// 添加色母配色方案信息失败
        /// <para>Insert add component information failed</para> 
        /// </summary>
        public string FailedInsertComponent
        {
            get { return failedInsertComponent; }
        }

        /// <summary>
        /// 更新添加色母配色方案信息失败
        /// <para>Update add component information failed</para></summary>
        public string FailedUpdateComponent
        {
            get { return failedUpdateComponent; }
        }

        /// <summary>
        /// 删除添加色母配色方案信息失败
        /// <para>Delete add component information failed</para>
        /// </summary>
        public string FailedDeleteComponent
        {
            get { return failedDeleteComponent; }
        }

        /// <summary>
        /// 桶的名称不能为空
        /// <para>Can name can't be empty</para>
        /// </summary>
        public string NullNameCan
        {
            get { return nullNameCan; }
        }

        /// <summary>
        /// 桶的容量不能为零
        /// <para>Can capacity can't be zero</para>
        /// </summary>
        public string ZeroCapacityCan
        {
            get { return zeroCapacityCan; }
        }

        /// <summary>
        /// 桶的单位不能为空
        /// <para>Can unit can't be empty</para>
        /// </summary>
        public string NoneUnitCan
        {
            get { return noneUnitCan; }
        }

        /// <summary>
        /// 桶组不能没有
        /// <para>Can group information can't be empty</para>
        /// </summary>
        public string NullDataCan
        {
            get { return nullDataCan; }
        }

        /// <summary>
        /// 桶的名称已经存在了
        /// <para>can name exist already</para>
        /// </summary>
        public string ExistNameCan
        {
            get { return existNameCan; }
        }

        /// <summary>
        /// 未发现桶的信息
        /// <para>Not find information of can</para>
        /// </summary>
        public string NoneNameCan
        {
            get { return noneNameCan; }
        }

        /// <summary>
        /// 查找桶的信息失败
        /// <para>Search can information failed</para>
        /// </summary>
        public string FailedSearchCan
        {
            get { return failedSearchCan; }
        }

        /// <summary>
        /// 插入桶的信息失败
        /// <para>Insert can information failed</para> 
        /// </summary>
        public string FailedInsertCan
        {
            get { return failedInsertCan; }
        }

        /// <summary>
        /// 更新桶的信息失败
        /// <para>Update can information failed</para></summary>
        public string FailedUpdateCan
        {
            get { return failedUpdateCan; }
        }

        /// <summary>
        /// 删除桶的信息失败
        /// <para>Delete can information failed</para>
        /// </summary>
        public string FailedDeleteCan
        {
            get { return failedDeleteCan; }
        }

        /// <summary>
        /// 预配方桶的百分比不能为零
        /// <para>The prefilled can precent can't be zero</para>
        /// </summary>
        public string ZeroPrecentCanPreFill
        {
            get { return zeroPrecentCanPreFill; }
        }

        /// <summary>
        /// 预配方桶的价格不能小于零
        /// <para>The prefilled can price can't be less than zero</para>
        /// </summary>
        public string ZeroPriceCanPreFill
        {
            get { return zeroPriceCanPreFill; }
        }

        /// <summary>
        /// 预配方桶组不能没有
        /// <para>The prefilled can group information can't be empty</para>
        /// </summary>
        public string NullDataCanPreFill
        {
            get { return nullDataCanPreFill; }
        }

        /// <summary>
        /// 预配方桶的信息已经存在了
        /// <para>The prefilled can information exist already</para>
        /// </summary>
        public string ExistCanPreFill
        {
            get { return existCanPreFill; }
        }

        /// <summary>
        /// 未发现预配方桶的信息
        /// <para>Not find information of the prefilled can</para>
        /// </summary>
        public string NoneCanPreFill
        {
            get { return noneCanPreFill; }
        }

        /// <summary>
        /// 查找预配方桶的信息失败
        /// <para>Search the perfilled can information failed</para>
        /// </summary>
        public string FailedSearchCanPreFill
        {
            get { return failedSearchCanPreFill; }
        }

        /// <summary>
        /// 插入预配方桶的信息失败
        /// <para>Insert the perfilled can information failed</para> 
        /// </summary>
        public string FailedInsertCanPreFill
        {
            get { return failedInsertCanPreFill; }
        }

        /// <summary>
        /// 更新预配方桶的信息失败
        /// <para>Update the perfilled can information failed</para></summary>
        public string FailedUpdateCanPreFill
        {
            get { return failedUpdateCanPreFill; }
        }

        /// <summary>
        /// 删除预配方桶的信息失败
        /// <para>Delete the perfilled can information failed</para>
        /// </summary>
        public string FailedDeleteCanPreFill
        {
            get { return failedDeleteCanPreFill; }
        }

        /// <summary>
        /// 单位的名称不能为空
        /// <para>Unit name can't be empty</para>
        /// </summary>
        public string NullNameUnit
        {
            get { return nullNameUnit; }
        }

        /// <summary>
        /// 单位的精度要大于零
        /// <para>Unit precision can't be less than zero</para>
        /// </summary>
        public string ZeroPrecisionUnit
        {
            get { return zeroPrecisionUnit; }
        }

        /// <summary>
        /// 单位要么是固定比率要么配色方案相关,不能为零
        /// <para>Unit ratio can't be zero</para>
        /// </summary>
        public string ZeroRatioUnit
        {
            get { return zeroRatioUnit; }
        }

        /// <summary>
        /// 转换单位操作失败
        /// <para>Transfering unit failed</para>
        /// </summary>
        public string FailedTranslateUnit
        {
            get { return failedTranslateUnit; }
        }

        /// <summary>
        /// 组不能没有
        /// <para>Unit group information can't be empty</para>
        /// </summary>
        public string NullDataUnit
        {
            get { return nullDataUnit; }
        }

        /// <summary>
        /// 该名称的单位已经存在了
        /// <para>Unit already exists</para>
        /// </summary>
        public string ExistNameUnit
        {
            get { return existNameUnit; }
        }

        /// <summary>
        /// 未发现该名称的单位信息
        /// <para>Not find information of this unit name</para>
        /// </summary>
        public string NoneNameUnit
        {
            get { return noneNameUnit; }
        }

        /// <summary>
        /// 该名称的单位已经被桶信息使用了不能删除
        /// <para>Unit is being uesed by can information</para>
        /// </summary>
        public string FailedCanDeleteUnit
        {
            get { return failedCanDeleteUnit; }
        }

        /// <summary>
        /// 该名称的单位已经被配方信息使用了不能删除
        /// <para>Unit is being used by formula information</para>
        /// </summary>
        public string FailedFormulaDeleteUnit
        {
            get { return failedFormulaDeleteUnit; }
        }

        /// <summary>
        /// 查找单位的信息失败
        /// <para>Search unit information failed</para>
        /// </summary>
        public string FailedSearchUnit
        {
            get { return failedSearchUnit; }
        }

        /// <summary>
        /// 插入单位的信息失败
        /// <para>Insert unit information failed</para> 
        /// </summary>
        public string FailedInsertUnit
        {
            get { return failedInsertUnit; }
        }

        /// <summary>
        /// 更新单位的信息失败
        /// <para>Update unit information failed</para></summary>
        public string FailedUpdateUnit
        {
            get { return failedUpdateUnit; }
        }

        /// <summary>
        /// 删除单位的信息失败
        /// <para>Delete unit information failed</para>
        /// </summary>
        public string FailedDeleteUnit
        {
            get { return failedDeleteUnit; }
        }

        /// <summary>
        /// 桶数量不能为零
        /// <para>Dispense num to barrel can't be zero</para>
        /// </summary>
        public string ZeroAmountBarrel
        {
            get { return zeroAmountBarrel; }
        }

        /// <summary>
        /// 配方基础量不能为零
        /// <para>Formula base amount can't be zero</para>
        /// </summary>
        public string ZeroAmountBaseFormula
        {
            get { return zeroAmountBaseFormula; }
        }

        /// <summary>
        /// 配方的RGB值不能小于零
        /// <para>Formula rgb value can't be less than zero</para>
        /// </summary>
        public string ZeroRGBFormula
        {
            get { return zeroRGBFormula; }
        }

        /// <summary>
        /// 配方的配色件数不能为零
        /// <para>Number of color of formula can't be zero</para>
        /// </summary>
        public string ZeroNumComponentFormla
        {
            get { return zeroNumComponentFormla; }
        }

        /// <summary>
        /// 配方的颜色件数跟源配方的配色件数不相等
        /// <para>Number of color of detail formula is not the same as number of color of cource formula</para>
        /// </summary>
        public string DiffComponentAndAmountFormula
        {
            get { return diffComponentAndAmountFormula; }
        }

        /// <summary>
        /// 没有选中任何配方
        /// <para>No formula is selected</para>
        /// </summary>
        public string NoneSelectedFormula
        {
            get { return noneSelectedFormula; }
        }

        /// <summary>
        /// 配方组不能没有
        /// <para>Formula group information can't be empty</para>
        /// </summary>
        public string NullDataFormula
        {
            get { return nullDataFormula; }
        }

        /// <summary>
        /// 配方已经存在了
        /// <para>The formula date/time exist already</para>
        /// </summary>
        public string ExistFormula
        {
            get { return existFormula; }
        }

        /// <summary>
        /// 未发现该配方日期/时间的信息
        /// <para>Not find information of this date/time in formula </para>
        /// </summary>
        public string NoneFormula
        {
            get { return noneFormula; }
        }

        /// <summary>
        /// 查找配方的信息失败
        /// <para>Search formula information failed</para>
        /// </summary>
        public string FailedSearchFormula
        {
            get { return failedSearchFormula; }
        }

        /// <summary>
        /// 插入配方的信息失败
        /// <para>Insert formula information failed</para> 
        /// </summary>
        public string FailedInsertFormula
        {
            get { return failedInsertFormula; }
        }

        /// <summary>
        /// 更新配方的信息失败
        /// <para>Update formula information failed</para></summary>
        public string FailedUpdateFormula
        {
            get { return failedUpdateFormula; }
        }

        /// <summary>
        /// 删除配方的信息失败
        /// <para>Delete formula information failed</para>
        /// </summary>
        public string FailedDeleteFormula
        {
            get { return failedDeleteFormula; }
        }

        /// <summary>
        /// 配方元素的分量不能为零
        /// <para>Colorant amount of formula element can't be zero</para>
        /// </summary>
        public string ZeroAmountComponentElement
        {
            get { return zeroAmountComponentElement; }
        }

        /// <summary>
        /// 配方元素组不能没有
        /// <para>Formula element group information can't be empty</para>
        /// </summary>
        public string NullDataFormulaELement
        {
            get { return nullDataFormulaElement; }
        }

        /// <summary>
        /// 配方元素已经存在了
        /// <para>The formula element exist already</para>
        /// </summary>
        public string ExistFormulaElement
        {
            get { return existFormulaElement; }
        }

        /// <summary>
        /// 未发现配方元素的信息
        /// <para>Not find information of this formula element</para>
        /// </summary>
        public string NoneFormulaElement
        {
            get { return noneFormulaElement; }
        }

        /// <summary>
        /// 查找配方元素的信息失败
        /// <para>Search formula element information failed</para>
        /// </summary>
        public string FailedSearchElement
        {
            get { return failedSearchElement; }
        }

        /// <summary>
        /// 插入配方元素的信息失败
        /// <para>Insert formula element information failed</para> 
        /// </summary>
        public string FailedInsertElement
        {
            get { return failedInsertElement; }
        }

        /// <summary>
        /// 更新配方元素的信息失败
        /// <para>Update formula element information failed</para></summary>
        public string FailedUpdateElement
        {
            get { return failedUpdateElement; }
        }

        /// <summary>
        /// 删除配方元素的信息失败
        /// <para>Delete formula element information failed</para>
        /// </summary>
        public string FailedDeleteElement
        {
            get { return failedDeleteElement; }
        }

        /// <summary>
        /// can size too large
        /// </summary>
        public string HelpCanSizeLarge
        {
            get { return helpCanSizeLarge; }
        }

        /// <summary>
        /// 配方的颜色个数超过最大限制
        /// <para>Too Many Colors,Don't To Dispense</para>
        /// </summary>
        public string FailedFormulaColorNumber
        {
            get { return failedFormulaColorNumber; }
        }
        #endregion The Description Of Variable

        #region The Description Of Methods
        /// <summary>
        /// Returns the single shared instance. It is created on first use with double-checked
        /// locking.
        /// </summary>
        public static TintLanguage Instance()
        {
            // This first test runs without the lock, so calls after creation avoid locking. It
            // relies on langTint being volatile, so a fully built instance is seen.
            if (langTint == null)
            {
                // The lock lets only one thread run the constructor. The constructor also creates
                // the language manager from configuration.
                lock (syncRoot)
                {
                    // Checked again inside the lock, because another thread may have created the
                    // instance while this one waited.
                    if (langTint == null)
                        langTint = new TintLanguage();
                }
            }

            // Every caller gets the same object, so a LanguageID change made by any caller changes
            // the texts for all of them.
            return langTint;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        private TintLanguage()
        {
            #region System
            // Each built-in text begins with a numeric code and a colon. Codes in the 1100s are
            // used for empty, zero or out-of-range input. Codes in the 2100s and 2200s are used
            // for exists, does-not-exist and failed search, insert, update or delete. Within each
            // entity group the 2xxx codes share a block of ten, for example 2131–2139 for
            // collections and 2141–2149 for products. Translated texts from the language file
            // replace the whole string, so the prefix survives only if the file repeats it.
            nullCodeSystem = "1130:Collection code is empty";
            nullNameSystem = "1131:Collection name is empty";
            nullDataSystem = "1132:Collection group is empty";

            // Codes 2131–2134 are exists and not-found. The failed-operation codes start at 2136,
            // leaving 2135 unused in this group. The same gap at the fifth slot appears in the
            // other groups.
            existCodeSystem = "2131:Collection code already exists";
            existNameSystem = "2132:Collection name already exists";
            noneCodeSystem = "2133:Collection code does  not exist";
            noneNameSystem = "2134:Collection name does  not exist";

            failedSearchSystem = "2136:Searching Collection info failed";
            failedInsertSystem = "2137:Inserting Collection info failed";
            failedUpdateSystem = "2138:Updating Collection info failed";
            failedDeleteSystem = "2139:Deleting Collection info failed";
            #endregion System
                        
            #region Product
            // Product codes run 1133–1135 and 2141–2149, continuing the pattern set by the
            // collection group.
            nullCodeProduct = "1133:Product code is empty";
            nullNameProduct = "1134:Product name is empty";
            nullDataProduct = "1135:Product group is empty";

            existCodeProduct = "2141:Product code already exists";
            existNameProduct = "2142:Product name already exists";

            noneCodeProduct = "2143:Product code does not exist";
            noneNameProduct = "2144:Product name does not exist";

            failedSearchProduct = "2146:Searching Product info failed";
            failedInsertProduct = "2147:Inserting Product info failed";
            failedUpdateProduct = "2148:Updating Product info failed";
            failedDeleteProduct = "2149:deleting Product info failed";
            #endregion Product

            #region Color
            // The fields are named Color, but the built-in English texts speak of formula codes.
            nullCodeColor = "1136:Formula  code is empty";
            nullNameColor = "1137:Formula  name is empty";
            nullDataColor = "1138:Formula  group is empty";

            existCodeColor = "2151:Formula code already exists";
            existNameColor = "2152:Formula name already exists";

            noneCodeColor = "2153:Formula code does not exist";
            noneNameColor = "2154:Formula name does not exist";

            failedSearchColor = "2156:Searching Formula Code info failed";
            failedInsertColor = "2157:Inserting Formula Code info failed";
            failedUpdateColor = "2158:Updating Formula Code info failed";
            failedDeleteColor = "2159:Deleting Formula Code info failed";
            #endregion Color

            #region Customer
            // The customer group has no code texts, only name texts. Its 2xxx codes jump from 2162
            // to 2166.
            nullNameCustomer = "1139:Customer name is empty";
            overDiscountCustomer = "1140:Customer disount over boundary";
            nullDataCustomer = "1141:Customer group is empty";

            existNameCustomer = "2161:Customer name already exists";

            noneNameCustomer = "2162:Customer name does not exist";

            failedSearchCustomer = "2166:Searching Customer info failed";
            failedInsertCustomer = "2167:Inserting Customer info failed";
            failedUpdateCustomer = "2168:Updating Customer info failed";
            failedDeleteCustomer = "2169:Deleting Customer info failed";
            #endregion Customer

            #region Component
            // The component validation codes restart at 1151. Codes 1142–1150 are not used here.
            nullCodeComponent = "1151:Component code is empty";
            nullNameComponent = "1152:Component name is empty";
            zeroDensityComponent = "1153:Component density is zero";
            zeroRGBComponent = "1154:Component RGB value less than zero";
            zeroPriceComponent = "1155:Component price less than zero";
            nullDataComponent = "1156:Component group is empty";

            existCodeComponent = "2181:Component code already exists";
            existNameComponent = "2182:Component name already exists";

            noneCodeComponent = "2183:Component code does not exist";
            noneNameComponent = "2184:Component name does not exist";
            // Code 2185 is shown when a component is still referenced and cannot be deleted.
            failedUsedDeleteComponent = "2185:the component is being used,don't delete it";

            failedSearchComponent = "2186:Searching Component info failed";
            failedInsertComponent = "2187:Inserting Component info failed";
            failedUpdateComponent = "2188:Updating Component info failed";
            failedDeleteComponent = "2189:Deleting Component info failed";
            #endregion Component

            #region Can
            // Can codes: 1161–1164 for input checks, 2191–2199 for lookups and operations.
            nullNameCan = "1161:Can name is empty";
            zeroCapacityCan = "1162: Can capacity is zero";
            noneUnitCan = "1163:Can unit does not exist";
            nullDataCan = "1164:Can group is empty";

            existNameCan = "2191:Can name already exist";

            noneNameCan = "2192: Can name does not exist";

            failedSearchCan = "2196:Searching can info failed";
            failedInsertCan = "2197:Inserting can info failed";
            failedUpdateCan = "2198:Updating can info failed";
            failedDeleteCan = "2199:Deleting can info failed";
            #endregion Can

            #region CanPreFill
            // Prefilled-can codes: 1166–1168 and 2201–2209.
            zeroPrecentCanPreFill = "1166: Prefilled can precent is zero";
            zeroPriceCanPreFill = "1167:Prefilled can price less than zero";
            nullDataCanPreFill = "1168:Prefilled can group is empty";

            existCanPreFill = "2201:Prefilled can already exists";

            noneCanPreFill = "2202:Prefilled does not exist";

            failedSearchCanPreFill = "2206:Searching prefilled can info failed";
            failedInsertCanPreFill = "2207:Inserting prefilled can info failed";
            failedUpdateCanPreFill = "2208:Updating prefilled can info failed";
            failedDeleteCanPreFill = "2209:Deleting prefilled can info failed";
            #endregion CanPreFill

            #region Unit
            // Unit codes: 1171–1175 and 2211–2219. Codes 2213 and 2214 distinguish a unit that is
            // in use by cans from one that is in use by formulas.
            nullNameUnit = "1171:Unit name is empty";
            zeroPrecisionUnit = "1172:Unit precision less than zero";
            zeroRatioUnit = "1173:Unit Ratio is zero";
            failedTranslateUnit = "1174:Unit transfer failed";
            nullDataUnit = "1175:Unit group is empty";

            existNameUnit = "2211:Unit already exists";

            noneNameUnit = "2212:Unit does not exist";
            failedCanDeleteUnit = "2213:Unit is being uesed by can info";
            failedFormulaDeleteUnit = "2214:Unit is being used by formula info";

            failedSearchUnit = "2216:Searching unit info failed";
            failedInsertUnit = "2217:Inserting unit info failed";
            failedUpdateUnit = "2218:Updating unit info failed";
            failedDeleteUnit = "2219:Deleting unit info failed";
            #endregion Unit

            #region FormulaCode
            // Formula codes: 1180–1186 and 2221–2229.
            zeroAmountBarrel = "1180:Dispense barrel num is zero";
            zeroAmountBaseFormula = "1181:Base amount is zero";
            zeroRGBFormula = "1182:RGB value is less than zero";
            zeroNumComponentFormla = "1183: Number of colorant is zero";
            diffComponentAndAmountFormula = "1184:Number of colorant name  is not the same as Number of colorant amount";
            noneSelectedFormula = "1185:No formula selected";
            nullDataFormula = "1186:Formula group is empty";

            existFormula = "2221:Formula already exists";

            noneFormula = "2222:Formula does not exist";

            failedSearchFormula = "2226:Searching formula info failed";
            failedInsertFormula = "2227:Inserting formula info failed";
            failedUpdateFormula = "2228:Updating formula info failed";
            failedDeleteFormula = "2229:Deleting formula info failed";
            #endregion FormulaCode

            #region Element
            // Formula element texts use codes 1188–1189 and 2230–2239. Their English wording
            // refers to colorants.
            zeroAmountComponentElement = "1188:Colorant amount is zero";
            nullDataFormulaElement = "1189:Colorant group is empty";

            existFormulaElement = "2230:Colorant already exists";

            noneFormulaElement = "2231:Colorant does not exist";

            failedSearchElement = "2236:Searching Colorant info failed";
            failedInsertElement = "2237:Inserting Colorant info failed";
            failedUpdateElement = "2238:Updating Colorant info failed";
            failedDeleteElement = "2239:Deleting Colorant info failed";            
            #endregion Element

            #region FailedFormula
            // Code 1199 stands apart from the per-entity blocks and is the only text in the
            // FailedFormula group.
            failedFormulaColorNumber = "1199:Too Many Colors,Don't To Dispense";
            #endregion FailedFormula

            #region Help
            // This is the only built-in text without a numeric code.
            helpCanSizeLarge = "can size too large";
            #endregion Help

            // The manager is created once, here. It is built from the configured language file
            // path and the enum names for this project and unit, so the config path must already
            // be available when Instance() is first called. Any exception here propagates out of
            // Instance(), and langTint stays null.
            lan = new LanguageManager(SollaTra.Systems.PublicManager.ConfigurationMain.LanguagePath, System.Enum.GetName(typeof(SollaTra.Systems.PublicManager.LanguageProject), SollaTra.Systems.PublicManager.LanguageProject.TintLanguage), System.Enum.GetName(typeof(SollaTra.Systems.PublicManager.LanguageUnit), SollaTra.Systems.PublicManager.LanguageUnit.Project));
        }

        /// <summary>
        /// 根据语言地区编码读取不同语种的描述
        /// </summary>
        private void GetInfoForLanguage()
        {
            // The locale and class name must be set on the shared manager before any lookup,
            // because TranslateClassName uses them to pick the section to read.
            lan.LanguageLocaleID = LanguageID;
            // CLASSNAME is "Tint", which selects this class's entries in the language file.
            lan.ClassName = CLASSNAME;

            #region System            
            // Each call below pairs a key string with the field it overwrites. The order does not
            // affect the result, but an exception in any call stops the remaining ones, and the
            // LanguageID setter swallows it.
            GetValueForLanguage(lan, NULLCODESYSTEM, ref nullCodeSystem);
            GetValueForLanguage(lan, NULLNAMESYSTEM, ref nullNameSystem);
            GetValueForLanguage(lan, NULLDATASYSTEM, ref nullDataSystem);

            GetValueForLanguage(lan, NONECODESYSTEM, ref noneCodeSystem);
            GetValueForLanguage(lan, NONENAMESYSTEM, ref noneNameSystem);

            // Some keys are passed as literals rather than constants. The literal must match the
            // key in the language file exactly, including case.
            GetValueForLanguage(lan, "existCodeSystem", ref existCodeSystem);
            GetValueForLanguage(lan, EXISTNAMESYSTEM, ref existNameSystem);

            GetValueForLanguage(lan, FAILEDSEARCHSYSTEM, ref failedSearchSystem);
            GetValueForLanguage(lan, FAILEDINSERTSYSTEM, ref failedInsertSystem);
            GetValueForLanguage(lan, FAILEDUPDATESYSTEM, ref failedUpdateSystem);
            GetValueForLanguage(lan, FAILEDDELETESYSTEM, ref failedDeleteSystem);
            #endregion System

            #region Product            
            GetValueForLanguage(lan, NULLCODEPRODUCT, ref nullCodeProduct);
            GetValueForLanguage(lan, NULLNAMEPRODUCT, ref nullNameProduct);
            GetValueForLanguage(lan, NULLDATAPRODUCT, ref nullDataProduct);

            GetValueForLanguage(lan, NONECODEPRODUCT, ref noneCodeProduct);
            GetValueForLanguage(lan, NONENAMEPRODUCT, ref noneNameProduct);

            // This key is also a literal, as are existCodeSystem and existCodeColor. It has to be
            // kept in step with the file by hand.
            GetValueForLanguage(lan, "existCodeProduct", ref existCodeProduct);
            GetValueForLanguage(lan, EXISTNAMEPRODUCT, ref existNameProduct);

            GetValueForLanguage(lan, FAILEDSEARCHPRODUCT, ref failedSearchProduct);
            GetValueForLanguage(lan, FAILEDINSERTPRODUCT, ref failedInsertProduct);
            GetValueForLanguage(lan, FAILEDUPDATEPRODUCT, ref failedUpdateProduct);
            GetValueForLanguage(lan, FAILEDDELETEPRODUCT, ref failedDeleteProduct);
            #endregion Product

            #region Color            
            GetValueForLanguage(lan, NULLCODECOLOR, ref nullCodeColor);
            GetValueForLanguage(lan, NULLNAMECOLOR, ref nullNameColor);
            GetValueForLanguage(lan, NULLDATACOLOR, ref nullDataColor);

            GetValueForLanguage(lan, NONECODECOLOR, ref noneCodeColor);
            GetValueForLanguage(lan, NONENAMECOLOR, ref noneNameColor);

            GetValueForLanguage(lan, "existCodeColor", ref existCodeColor);
            GetValueForLanguage(lan, EXISTNAMECOLOR, ref existNameColor);

            GetValueForLanguage(lan, FAILEDSEARCHCOLOR, ref failedSearchColor);
            GetValueForLanguage(lan, FAILEDINSERTCOLOR, ref failedInsertColor);
            GetValueForLanguage(lan, FAILEDUPDATECOLOR, ref failedUpdateColor);
            GetValueForLanguage(lan, FAILEDDELETECOLOR, ref failedDeleteColor);
            #endregion Color

            #region Customer            
            GetValueForLanguage(lan, NULLNAMECUSTOMER, ref nullNameCustomer);
            GetValueForLanguage(lan, OVERDISCOUNTCUSTOMER, ref overDiscountCustomer);
            GetValueForLanguage(lan, NULLDATACUSTOMER, ref nullDataCustomer);

            GetValueForLanguage(lan, NONENAMECUSTOMER, ref noneNameCustomer);

            GetValueForLanguage(lan, EXISTNAMECUSTOMER, ref existNameCustomer);

            GetValueForLanguage(lan, FAILEDSEARCHCUSTOMER, ref failedSearchCustomer);
            GetValueForLanguage(lan, FAILEDINSERTCUSTOMER, ref failedInsertCustomer);
            GetValueForLanguage(lan, FAILEDUPDATECUSTOMER, ref failedUpdateCustomer);
            GetValueForLanguage(lan, FAILEDDELETECUSTOMER, ref failedDeleteCustomer);
            #endregion Customer

            #region Component            
            GetValueForLanguage(lan, NULLCODECOMPONENT, ref nullCodeComponent);
            GetValueForLanguage(lan, NULLNAMECOMPONENT, ref nullNameComponent);
            GetValueForLanguage(lan, ZERODENSITYCOMPONENT, ref zeroDensityComponent);
            GetValueForLanguage(lan, ZERORGBCOMPONENT, ref zeroRGBComponent);
            GetValueForLanguage(lan, ZEROPRICECOMPONENT, ref zeroPriceComponent);
            GetValueForLanguage(lan, NULLDATACOMPONENT, ref nullDataComponent);

            GetValueForLanguage(lan, FAILEDUSEDDELETECOMPONENT, ref failedUsedDeleteComponent);
            
            // Loads the text for the noneComponent key into the noneComponent member.
            GetValueForLanguage(lan, NONECOMPONENT, ref noneComponent);
            GetValueForLanguage(lan, NONECODECOMPONENT, ref noneCodeComponent);
            GetValueForLanguage(lan, NONENAMECOMPONENT, ref noneNameComponent);

            GetValueForLanguage(lan, EXISTCODECOMPONENT, ref existCodeComponent);
            GetValueForLanguage(lan, EXISTNAMECOMPONENT, ref existNameComponent);

            GetValueForLanguage(lan, FAILEDSEARCHCOMPONENT, ref failedSearchComponent);
            GetValueForLanguage(lan, FAILEDINSERTCOMPONENT, ref failedInsertComponent);
            GetValueForLanguage(lan, FAILEDUPDATECOMPONENT, ref failedUpdateComponent);
            GetValueForLanguage(lan, FAILEDDELETECOMPONENT, ref failedDeleteComponent);
            #endregion Component

            #region Can            
            GetValueForLanguage(lan, NULLNAMECAN, ref nullNameCan);
            GetValueForLanguage(lan, ZEROCAPACITYCAN, ref zeroCapacityCan);
            GetValueForLanguage(lan, NONEUNITCAN, ref noneUnitCan);
            GetValueForLanguage(lan, NULLDATACAN, ref nullDataCan);
            
            GetValueForLanguage(lan, NONENAMECAN, ref noneNameCan);            

            GetValueForLanguage(lan, EXISTNAMECAN, ref existNameCan);

            GetValueForLanguage(lan, FAILEDSEARCHCAN, ref failedSearchCan);
            GetValueForLanguage(lan, FAILEDINSERTCAN, ref failedInsertCan);
            GetValueForLanguage(lan, FAILEDUPDATECAN, ref failedUpdateCan);
            GetValueForLanguage(lan, FAILEDDELETECAN, ref failedDeleteCan);
            #endregion Can

            #region CanPreFill
            GetValueForLanguage(lan, ZEROPRECENTCANPREFILL, ref zeroPrecentCanPreFill);
            GetValueForLanguage(lan, ZEROPRICECANPREFILL, ref zeroPriceCanPreFill);
            GetValueForLanguage(lan, NULLDATACANPREFILL, ref nullDataCanPreFill);           

            GetValueForLanguage(lan, NONECANPREFILL, ref noneCanPreFill);
            
            GetValueForLanguage(lan, EXISTCANPREFILL, ref existCanPreFill);

            GetValueForLanguage(lan, FAILEDSEARCHCANPREFILL, ref failedSearchCanPreFill);
            GetValueForLanguage(lan, FAILEDINSERTCANPREFILL, ref failedInsertCanPreFill);
            GetValueForLanguage(lan, FAILEDUPDATECANPREFILL, ref failedUpdateCanPreFill);
            GetValueForLanguage(lan, FAILEDDELETECANPREFILL, ref failedDeleteCanPreFill);
            #endregion CanPreFill

            #region Unit            
            GetValueForLanguage(lan, NULLNAMEUNIT, ref nullNameUnit);
            GetValueForLanguage(lan, ZEROPERCISIONUNIT, ref zeroPrecisionUnit);
            GetValueForLanguage(lan, ZERORATIONUNIT, ref zeroRatioUnit);
            GetValueForLanguage(lan, FAILEDTRANSLATEUNIT, ref failedTranslateUnit);
            // The constant name is spelled UNLLDATAUNIT, but its value is "nullDataUnit".
            GetValueForLanguage(lan, UNLLDATAUNIT, ref nullDataUnit);
            
            // The value of NONENAMEUNIT begins with a space, and the key is passed to the manager
            // exactly as that string.
            GetValueForLanguage(lan, NONENAMEUNIT, ref noneNameUnit);
            
            GetValueForLanguage(lan, EXISTNAMEUNIT, ref existNameUnit);
            
            GetValueForLanguage(lan, FAILEDCANDELETEUNIT, ref failedCanDeleteUnit);
            GetValueForLanguage(lan, FAILEDFORMULADELETEUNIT, ref failedFormulaDeleteUnit);

            GetValueForLanguage(lan, FAILEDSEARCHUNIT, ref failedSearchUnit);
            GetValueForLanguage(lan, FAILEDINSERTUNIT, ref failedInsertUnit);
            GetValueForLanguage(lan, FAILEDUPDATEUNIT, ref failedUpdateUnit);
            GetValueForLanguage(lan, FAILEDDELETEUNIT, ref failedDeleteUnit);
            #endregion Unit

            #region FormulaCode
            GetValueForLanguage(lan, ZEROAMOUNTBARREL, ref zeroAmountBarrel);
            GetValueForLanguage(lan, ZEROAMOUNTBASEFORMULA, ref zeroAmountBaseFormula);
            GetValueForLanguage(lan, ZERORGBFORMULA, ref zeroRGBFormula);           
            // The constant's value ends in "Formla", so the language file key must use that same
            // spelling.
            GetValueForLanguage(lan, ZERONUMCOMPONENTFORMULA, ref zeroNumComponentFormla);
            GetValueForLanguage(lan, DIFFCOMPONENTANDAMOUNTFORMULA, ref diffComponentAndAmountFormula);
            GetValueForLanguage(lan, NONESELECTEDFORMULA, ref noneSelectedFormula);
            GetValueForLanguage(lan, NULLDATAFORMULA, ref nullDataFormula);

            GetValueForLanguage(lan, EXISTFORMULA, ref existFormula);

            GetValueForLanguage(lan, NONEFORMULA, ref noneFormula);
            
            GetValueForLanguage(lan, FAILEDSEARCHFORMULA, ref failedSearchFormula);
            GetValueForLanguage(lan, FAILEDINSERTFORMULA, ref failedInsertFormula);
            GetValueForLanguage(lan, FAILEDUPDATEFORMULA, ref failedUpdateFormula);
            GetValueForLanguage(lan, FAILEDDELETEFORMULA, ref failedDeleteFormula);
            #endregion FormulaCode

            #region Element            
            GetValueForLanguage(lan, ZEROAMOUNTCOMPONENTELEMENT, ref zeroAmountComponentElement);
            GetValueForLanguage(lan, NULLDATAFORMULAELEMENT, ref nullDataFormulaElement);

            GetValueForLanguage(lan, EXISTFORMULAELEMENT, ref existFormulaElement);

            GetValueForLanguage(lan, NONEFORMULAELEMENT, ref noneFormulaElement);
            
            GetValueForLanguage(lan, FAILEDSEARCHELEMENT, ref failedSearchElement);
            GetValueForLanguage(lan, FAILEDINSERTELEMENT, ref failedInsertElement);
            GetValueForLanguage(lan, FAILEDUPDATEELEMENT, ref failedUpdateElement);
            GetValueForLanguage(lan, FAILEDDELETEELEMENT, ref failedDeleteElement);            
            #endregion Element

            #region FailedFormula            
            GetValueForLanguage(lan, FAILEDFORMULACOLORNUMBER, ref failedFormulaColorNumber);
            #endregion FailedFormula

            #region Help
            // The help text is loaded the same way as the error texts.
            GetValueForLanguage(lan, HELPCANSIZELARGE, ref helpCanSizeLarge);
            #endregion Help
        }

        /// <summary>
        /// 从语言文件中按语种取相应的描述
        /// </summary>
        /// <param name="lan">The Object For parsing</param>
        /// <param name="key">The Unique Slector</param>
        /// <param name="value">to content the describing</param>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {
            // The lookup uses the locale and class name set on lan in GetInfoForLanguage.
            string content = lan.TranslateClassName(key);

            // An empty string is not null, so an empty entry in the file replaces the text with an
            // empty message.
            if (content != null) value = content;
        }
        #endregion The Description Of Methods

        #region Member Variables
        /// <summary>
        /// volatile makes the unlocked null check in Instance() see a fully constructed object.
        /// </summary>
        static volatile TintLanguage langTint = null;
        /// <summary>
        /// A private lock object used only for creating the instance. Changing LanguageID does not
        /// take this lock.
        /// </summary>
        static readonly object syncRoot = new object();
        #endregion Member Variables
    }
}
