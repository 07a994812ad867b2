using System;

namespace SollaTra.Systems.PublicManager
{
    /// <summary>
    /// 数据项变化事件参数
    /// </summary>
    public class ItemEventArgs : EventArgs
    {
    }
}
