/*
 * Two int-backed enums, one for click error reasons and one for status bar handling, each numbered
 * from 0.
 */
namespace ChartboostSDK
{
	public enum CBClickError : int {
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	};

	public enum CBStatusBarBehavior : int {
		Ignore,
		RespectButtons,
		Respect
	};
}
