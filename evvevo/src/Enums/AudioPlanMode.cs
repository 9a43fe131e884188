/*
 * Numeric codes for audio plan modes, with -1 marking an invalid mode.
 */
namespace evvevo.Enums
{
	public enum AudioPlanMode
	{
		Invalid = -1,
		YJSM = 1,
		PLHF = 2,
		ZMTL = 3,
		GXXS = 4,
		XHTZ = 5,
		TSXN = 6,
		ZTTZ = 7,
		QLZM = 8
	}
}
