namespace SollaTra.CalibratorWork
{
    /// <summary>
    /// frmSample 的工作模式
    /// </summary>
    public enum OperatorMode
    {
        /// <summary>
        /// 标定
        /// </summary>
        CalibratorMode,
        /// <summary>
        /// 准确性确认
        /// </summary>
        ValidateMode,
        /// <summary>
        /// 准确性验证
        /// </summary>
        VerificationMode
    }
}
