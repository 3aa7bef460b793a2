using Ku;

namespace Radio
{
    /// <summary>
    /// Access points for the forms, each backed by Singleton so every caller gets the same form
    /// instance.
    /// </summary>
    class Instances
    {
        /// <summary>
        /// 主窗体单例
        /// </summary>
        internal static FrmMain frmMain => Singleton<FrmMain>.Instance;

        /// <summary>
        /// 功能设置窗体单例
        /// </summary>
        internal static FrmCommonSet frmCommonSet => Singleton<FrmCommonSet>.Instance;

        /// <summary>
        /// 信道设置窗体单例
        /// </summary>
        internal static FrmChannel frmChannel => Singleton<FrmChannel>.Instance;
    }
}
