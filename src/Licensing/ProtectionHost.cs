using eMOYlN13CKHpeI1PR3;

namespace eTrvi4N7OSp1c26Uyq
{
	/// <summary>
	/// Hands out the process's single LicenseHandler, the state of the current licence.
	/// </summary>
	internal static class ProtectionHost
	{
		private static readonly LicenseHandler instance = new LicenseHandler();

		internal static LicenseHandler GetInstance()
		{
			return instance;
		}

		/// <summary>
		/// Hands the host the licence document that the check read.
		/// </summary>
		internal static void ApplyPayload(byte[] e)
		{
			instance.SetInnerState(e);
		}
	}
}
