using System;
using System.IO;
using IntelliLock.Licensing;

namespace eMOYlN13CKHpeI1PR3
{
	/// <summary>
	/// The state of the current licence: its status, where it was found, the licence document the
	/// check accepted, and the values the check and its trackers record. ProtectionHost hands out
	/// the single instance.
	/// </summary>
	internal class LicenseHandler
	{
		private const string SavedStatusSuffix = ".status";

		private LicenseStatus licenseStatus;
		private LicenseLocation licenseLocation;
		private string licenseFile;
		private byte[] innerState;
		private int usedDays;
		private int usedExecutions;
		private bool optionFlag;
		private bool allowFlag;
		private int countValue;
		private int numericValue;
		private bool flagToggle;
		private DateTime expiryDate;
		private bool persistFlag;
		private int levelCode;
		private int stepCount;
		private bool strictMode;
		private int limitValue;
		private int retryCount;
		private bool visibleFlag;
		private int bufferSize;
		private bool debugMode;
		private int timeoutSeconds;
		private bool trialFlag;
		private string productName;
		private string productKey;
		private bool notifyFlag;
		private bool hiddenFlag;
		private bool readOnlyFlag;
		private bool lockedFlag;
		private bool offlineFlag;
		private bool silentFlag;
		private bool forceFlag;
		private int cacheSize;
		private bool cacheFlag;

		internal void SetLicenseStatus(LicenseStatus e)
		{
			licenseStatus = e;
		}

		internal LicenseStatus GetStatus()
		{
			return licenseStatus;
		}

		internal void SetLicenseLocation(LicenseLocation e)
		{
			licenseLocation = e;
		}

		internal LicenseLocation GetLicenseLocation()
		{
			return licenseLocation;
		}

		internal void SetLicenseFile(string e)
		{
			licenseFile = e;
		}

		internal string GetLicenseFile()
		{
			return licenseFile;
		}

		internal void SetInnerState(byte[] e)
		{
			innerState = e;
		}

		internal object GetInnerState()
		{
			return innerState;
		}

		/// <summary>
		/// Records the current status beside the licence at e, so that the next check of that
		/// licence reads it back through GetSavedStatus.
		/// </summary>
		internal void SaveLicenseToDisk(string e)
		{
			File.WriteAllText(e + SavedStatusSuffix, licenseStatus.ToString());
		}

		/// <summary>
		/// A licence kept in an external assembly has its status recorded the same way, beside
		/// that assembly.
		/// </summary>
		internal void SaveLicenseToAssembly(string e)
		{
			SaveLicenseToDisk(e);
		}

		/// <summary>
		/// The status recorded with the licence at e, or null when none was recorded.
		/// </summary>
		internal LicenseStatus? GetSavedStatus(string e)
		{
			if (!File.Exists(e + SavedStatusSuffix))
			{
				return null;
			}
			return (LicenseStatus)Enum.Parse(typeof(LicenseStatus), File.ReadAllText(e + SavedStatusSuffix));
		}

		internal void SetUsedDays(int e)
		{
			usedDays = e;
		}

		internal void SetUsedExecutions(int e)
		{
			usedExecutions = e;
		}

		internal void SetOptionFlag(bool e)
		{
			optionFlag = e;
		}

		internal void SetAllowFlag(bool e)
		{
			allowFlag = e;
		}

		internal void SetCountValue(int e)
		{
			countValue = e;
		}

		internal void SetNumericValue(int e)
		{
			numericValue = e;
		}

		internal void SetFlagToggle(bool e)
		{
			flagToggle = e;
		}

		internal void SetExpiryDate(DateTime e)
		{
			expiryDate = e;
		}

		internal void SetPersistFlag(bool e)
		{
			persistFlag = e;
		}

		internal void SetLevelCode(int e)
		{
			levelCode = e;
		}

		internal void SetStepCount(int e)
		{
			stepCount = e;
		}

		internal void SetStrictMode(bool e)
		{
			strictMode = e;
		}

		internal void SetLimitValue(int e)
		{
			limitValue = e;
		}

		internal void SetRetryCount(int e)
		{
			retryCount = e;
		}

		internal void SetVisibleFlag(bool e)
		{
			visibleFlag = e;
		}

		internal void SetBufferSize(int e)
		{
			bufferSize = e;
		}

		internal void SetDebugMode(bool e)
		{
			debugMode = e;
		}

		internal void SetTimeoutSeconds(int e)
		{
			timeoutSeconds = e;
		}

		internal void SetTrialFlag(bool e)
		{
			trialFlag = e;
		}

		internal void SetProductName(string e)
		{
			productName = e;
		}

		internal void SetProductKey(string e)
		{
			productKey = e;
		}

		internal void SetNotifyFlag(bool e)
		{
			notifyFlag = e;
		}

		internal void SetHiddenFlag(bool e)
		{
			hiddenFlag = e;
		}

		internal void SetReadOnlyFlag(bool e)
		{
			readOnlyFlag = e;
		}

		internal void SetLockedFlag(bool e)
		{
			lockedFlag = e;
		}

		internal void SetOfflineFlag(bool e)
		{
			offlineFlag = e;
		}

		internal void SetSilentFlag(bool e)
		{
			silentFlag = e;
		}

		internal void SetForceFlag(bool e)
		{
			forceFlag = e;
		}

		internal void SetCacheSize(int e)
		{
			cacheSize = e;
		}

		internal void SetCacheFlag(bool e)
		{
			cacheFlag = e;
		}
	}
}
