/*
 * Lists four kinds of click failure that Chartboost code can report.
 */
namespace ChartboostSDK {
	public enum CBClickError
	{
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}
}
