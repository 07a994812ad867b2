namespace SollaTra.SysJob
{
    ///<summary>
    ///This enum determines what state the current job will be in
    ///</summary>
    public enum EnumJobProcessingState
    {
        /// <summary>
        /// Sub-state within a job, used while it waits on the operator or is being aborted.
        /// </summary>
        ckNormal,
        ckWaitForBarCode,
        ckPitchNeeded,
        ckWaitForPlace,
        ckWaitForRemove,
        ckAborting
    }
}
