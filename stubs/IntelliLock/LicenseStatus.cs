// Stand-in for the outside licensing library's IntelliLock.Licensing enums, which no package
// registry serves. It holds only the members that this library's licence code uses.
namespace IntelliLock.Licensing
{
	/// <summary>
	/// State of the current licence, as the licence check and its trackers record it.
	/// </summary>
	public enum LicenseStatus
	{
		Licensed,
		EvaluationMode,
		EvaluationExpired,
		LicenseFileNotFound,
		InvalidSignature,
		HardwareNotMatched
	}

	/// <summary>
	/// Where the current licence was found.
	/// </summary>
	public enum LicenseLocation
	{
		HDD,
		ExternalAssembly
	}
}
