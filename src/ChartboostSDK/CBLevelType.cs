/*
 * Int-backed level categories numbered explicitly 1 to 5, so no member equals 0.
 */
namespace ChartboostSDK
{
	public enum CBLevelType : int {		
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA = 2,
		CHARACTER_LEVEL = 3,
		OTHER_SEQUENTIAL = 4,
		OTHER_NONSEQUENTIAL = 5
	};
}
