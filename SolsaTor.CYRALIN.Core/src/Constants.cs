/*
 * Shared constant markers for disconnected or invalid readings, and a per-second BM count that
 * sizes the breathing buffers.
 */
namespace SolsaTor.CYRALIN.Core
{
    public static class Constants
    {
        /// <summary>
        /// DXY设备断开时用以表示无效数据
        /// </summary>
        public const int DISCONNECTED_CYRALIN_VALUE = -99;

        /// <summary>
        /// 连续断开1分钟，无数据之后，才是无效数据
        /// </summary>
        public const int DISCONNECTED_VALUE = -1;

        public const int BM_COUNT_SEC = 5;
    }
}
