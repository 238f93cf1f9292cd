using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using eMOYlN13CKHpeI1PR3;
using eTrvi4N7OSp1c26Uyq;
using IntelliLock.Licensing;
using MemoryLoader;
using Microsoft.Win32;

namespace Licensing
{
	internal partial class RuntimeLicenseProvider : System.ComponentModel.LicenseProvider
	{
		/// <summary>
		/// Each tracker's timer ticks once a minute.
		/// </summary>
		private const int TrackerInterval = 60000;

		/// <summary>
		/// The licence check. It runs the assembly-wide check first, then answers from the one
		/// result kept for the type's assembly. A refusal is null, and nothing is thrown out of it:
		/// GetLicense resets inGetLicense only after a normal return.
		/// </summary>
		private License eaQRdSKLX(LicenseContext e, Type g, object m, bool p, bool q, bool r, bool s, string t, string u, object v, bool w, bool x, bool y)
		{
			EnsureInitialized();
			lock (CacheLock)
			{
				string z = g.Assembly.FullName;
				if (!LicenseCache.ContainsKey(z))
				{
					License aa = null;
					try
					{
						aa = CheckLicenseFile(g);
					}
					catch
					{
					}
					SetSortedValue(LicenseCache, z, aa);
				}
				return (License)LicenseCache[z];
			}
		}

		/// <summary>
		/// Looks for the licence beside the assembly, then in the temporary folder, and records on
		/// the host why it is refused. A verified licence with a day limit, a use limit or an end
		/// date starts the matching trackers, whose first tick may already expire it.
		/// </summary>
		private License CheckLicenseFile(Type e)
		{
			LicenseHandler g = ProtectionHost.GetInstance();
			string m = FormatLicenseMessage(LicenseFileName);
			if (!File.Exists(m))
			{
				m = FormatTempPathMessage(LicenseFileName);
			}
			if (!File.Exists(m))
			{
				g.SetLicenseStatus(LicenseStatus.LicenseFileNotFound);
				return null;
			}
			g.SetLicenseLocation(LicenseLocation.HDD);
			g.SetLicenseFile(m);
			byte[] p = File.ReadAllBytes(m);
			ApplyPayload(p);
			KeyVerifier q = new KeyVerifier();
			if (!TryLoadKey(q, p) || !VerifySignature(q, PublicKeyBlob))
			{
				g.SetLicenseStatus(LicenseStatus.InvalidSignature);
				return null;
			}
			if (g.GetSavedStatus(m) == LicenseStatus.EvaluationExpired)
			{
				g.SetLicenseStatus(LicenseStatus.EvaluationExpired);
				return null;
			}
			if (q.HardwareId.Length > 0 && q.HardwareId != ComputeLicenseKey(true, true, true, true, true, true))
			{
				g.SetLicenseStatus(LicenseStatus.HardwareNotMatched);
				return null;
			}
			if (q.TrialDays == 0 && q.CheckIntervalMinutes == 0 && q.TrialEndDate == DateTime.MinValue)
			{
				g.SetLicenseStatus(LicenseStatus.Licensed);
				return new TrialLicense(this, q.HardwareId);
			}
			g.SetLicenseStatus(LicenseStatus.EvaluationMode);
			LicenseData r = LoadEvaluationState(e);
			if (r == null)
			{
				r = new LicenseData();
				r.ExpiryDate = DateTime.Today;
				r.IssueDate = DateTime.Now;
			}
			// Each timer is in place before the first tick runs, because an expiring tick
			// disposes it.
			if (q.TrialDays > 0)
			{
				DayCountTracker s = DayCountTracker.Instance = new DayCountTracker(q, r, e, EncryptionKey, InitVector);
				s.MaxHits = q.HitLimit;
				s.Timer = new System.Threading.Timer(s.OnTimerTick, null, TrackerInterval, TrackerInterval);
				s.OnTimerTick(null);
			}
			if (q.CheckIntervalMinutes > 0)
			{
				SessionHandle t = SessionHandle.Instance = new SessionHandle(q, r, e, EncryptionKey, InitVector);
				t.Timer = new System.Threading.Timer(t.OnTimerTick, null, TrackerInterval, TrackerInterval);
				t.OnTimerTick(null);
			}
			if (q.TrialEndDate != DateTime.MinValue)
			{
				HostHandle u = HostHandle.eR0WkUvFA = new HostHandle(q, r, e, EncryptionKey, InitVector);
				u.e8CBc6dDA = q.HitLimit;
				u.eN9hr1jqf = new System.Threading.Timer(u.OnTimerTick, null, TrackerInterval, TrackerInterval);
				u.OnTimerTick(null);
			}
			if (g.GetStatus() == LicenseStatus.EvaluationExpired)
			{
				return null;
			}
			return new TrialLicense(this, q.HardwareId);
		}

		/// <summary>
		/// The evaluation state from the first of the trackers' stores that decrypts: the registry
		/// values, the file beside the assembly, then the CommonApplicationData file. Null when
		/// none does.
		/// </summary>
		private static LicenseData LoadEvaluationState(Type e)
		{
			ArrayList g = new ArrayList();
			foreach (int[] m in new int[][] { new int[] { 10398, 10404 }, new int[] { 10410, 10416 }, new int[] { 10386, 10392 } })
			{
				try
				{
					RegistryKey p = (IsWindowsXP() ? Registry.LocalMachine : Registry.CurrentUser).OpenSubKey(LicenseKeys.HeaderKey + LicenseSecret + PayloadLoader.ReadConfigText(m[0]), false);
					AddToList(g, p.GetValue(PayloadLoader.ReadConfigText(m[1])));
					p.Close();
				}
				catch
				{
				}
			}
			try
			{
				AddToList(g, File.ReadAllText(Path.Combine(Path.GetDirectoryName(PayloadLoader.GetAssemblyLocation(e.Assembly)), LicenseKey2), Encoding.Unicode));
			}
			catch
			{
			}
			try
			{
				AddToList(g, File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseKeys.ProductKey + LicenseKey2, Encoding.Unicode));
			}
			catch
			{
			}
			BlockDecryptor q = new BlockDecryptor(EncryptionKey, InitVector);
			foreach (object r in g)
			{
				try
				{
					LicenseData s = (LicenseData)DecryptBlock(q, Base64ToBytes(r));
					if (s != null)
					{
						return s;
					}
				}
				catch
				{
				}
			}
			return null;
		}

		/// <summary>
		/// Reads one machine property once, through m, and keeps it in e with g marking it read. A
		/// failure gives an empty string.
		/// </summary>
		private static string ReadMachineValue(ref string e, ref bool g, Func<string> m)
		{
			if (!g)
			{
				g = true;
				try
				{
					e = m() ?? string.Empty;
				}
				catch
				{
					e = string.Empty;
				}
			}
			return e;
		}

		private static string eh0Yk6KKH()
		{
			return ReadMachineValue(ref cachedHostName, ref hostChecked, () => Environment.MachineName);
		}

		private static string eYDOJZwWY()
		{
			return ReadMachineValue(ref cachedAdapterName, ref adapterChecked, () =>
			{
				foreach (NetworkInterface e in NetworkInterface.GetAllNetworkInterfaces())
				{
					if (e.NetworkInterfaceType != NetworkInterfaceType.Loopback)
					{
						return e.GetPhysicalAddress().ToString();
					}
				}
				return string.Empty;
			});
		}

		private static string euM4VpeaZ()
		{
			return ReadMachineValue(ref cachedProcessPath, ref processChecked, () => Environment.ProcessorCount + Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER"));
		}

		private static string e73xjRKwE()
		{
			return ReadMachineValue(ref cachedFilePath, ref fileChecked, () => new DriveInfo(Path.GetPathRoot(typeof(object).Assembly.Location)).TotalSize.ToString());
		}

		private static string eHs894OAk()
		{
			return ReadMachineValue(ref cachedSignature, ref signatureChecked, () => Environment.OSVersion.VersionString);
		}

		private static string euemiJkAb()
		{
			return ReadMachineValue(ref cachedToken, ref tokenChecked, () => Environment.UserName);
		}

		/// <summary>
		/// Writes text to the file g in the folder e, in the same UTF-16 form as the
		/// CommonApplicationData store.
		/// </summary>
		internal static void SaveLicenseFile(string e, string g, string m)
		{
			File.WriteAllText(Path.Combine(e, g), m, Encoding.Unicode);
		}

		/// <summary>
		/// The terms of a licence document: an XML root with one element a term, the hardware ID
		/// it is locked to and a Signature over all the other elements.
		/// </summary>
		internal class KeyVerifier
		{
			private const string SignatureElement = "Signature";
			public int TrialDays;
			public int HitLimit;
			public bool UseHitLimit;
			public bool AllowArchive;
			public string WelcomeMessage = string.Empty;
			public bool TerminateOnExpiry;
			public int CheckIntervalMinutes;
			public bool AllowCustomize;
			public string ContactEmail = string.Empty;
			public DateTime TrialEndDate;
			public bool AllowRestore;
			public string SupportUrl = string.Empty;
			public string HardwareId = string.Empty;
			private byte[] signedData;
			private byte[] signature;

			/// <summary>
			/// Reads the terms from the document e. False when it is not such a document or has
			/// no signature.
			/// </summary>
			internal bool TryLoadLicense(byte[] e)
			{
				try
				{
					XmlDocument g = new XmlDocument();
					g.XmlResolver = null;
					g.LoadXml(Encoding.UTF8.GetString(e));
					StringBuilder m = new StringBuilder();
					foreach (XmlElement p in g.DocumentElement.SelectNodes("*"))
					{
						if (p.Name == SignatureElement)
						{
							signature = Convert.FromBase64String(p.InnerText);
							continue;
						}
						m.Append(p.OuterXml);
						// An element that names no term is signed but otherwise ignored.
						FieldInfo q = GetType().GetField(p.Name, BindingFlags.Public | BindingFlags.Instance);
						if (q != null)
						{
							q.SetValue(this, Convert.ChangeType(p.InnerText, q.FieldType, CultureInfo.InvariantCulture));
						}
					}
					signedData = Encoding.UTF8.GetBytes(m.ToString());
					return signature != null;
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// Checks the loaded signature against the public key whose XML form is e. A missing or
			/// unreadable key fails.
			/// </summary>
			internal bool VerifyKey(byte[] e)
			{
				try
				{
					XmlRsaKey g = new XmlRsaKey();
					g.FromXmlString(Encoding.UTF8.GetString(e));
					using (RSACryptoServiceProvider m = new RSACryptoServiceProvider())
					{
						m.ImportParameters(g.ExportParameters(false));
						return m.VerifyData(signedData, SHA256.Create(), signature);
					}
				}
				catch
				{
					return false;
				}
			}
		}

		/// <summary>
		/// The evaluation state: used days (Version), the day last counted (ExpiryDate), used runs
		/// (Quantity) and the last time seen (IssueDate).
		/// </summary>
		internal class LicenseData
		{
			internal const char Separator = ';';
			internal int Version;
			internal DateTime ExpiryDate;
			internal int Quantity;
			internal DateTime IssueDate;

			/// <summary>
			/// The state as Base64 text, encrypted with the key e and IV g. BlockDecryptor reads it
			/// back.
			/// </summary>
			internal string Encrypt(byte[] e, byte[] g)
			{
				string m = string.Join(Separator.ToString(), Version, ExpiryDate.Ticks, Quantity, IssueDate.Ticks);
				SymmetricAlgorithm p = new RijndaelManaged();
				SetCipherMode(p, CipherMode.CBC);
				MemoryStream q = new MemoryStream();
				CryptoStream r = new CryptoStream(q, (ICryptoTransform)CreateEncryptor2(p, e, g), CryptoStreamMode.Write);
				byte[] s = (byte[])GetTextBytes(GetUnicodeEncoding(), m);
				WriteStream(r, s, 0, s.Length);
				FlushCryptoStream(r);
				CloseStream(r);
				return (string)ToBase64(ToByteArray(q));
			}
		}

		/// <summary>
		/// Decrypts the evaluation state that LicenseData.Encrypt wrote, with the same key and IV.
		/// </summary>
		internal class BlockDecryptor
		{
			private byte[] key;
			private byte[] iv;
			internal BlockDecryptor(byte[] e, byte[] g)
			{
				key = e;
				iv = g;
			}

			/// <summary>
			/// Null when e does not decrypt into a state with this key and IV.
			/// </summary>
			internal LicenseData Decrypt(byte[] e)
			{
				try
				{
					SymmetricAlgorithm g = new RijndaelManaged();
					SetCipherMode(g, CipherMode.CBC);
					CryptoStream m = new CryptoStream(new MemoryStream(e), (ICryptoTransform)CreateDecryptor2(g, key, iv), CryptoStreamMode.Read);
					MemoryStream p = new MemoryStream();
					byte[] q = new byte[256];
					int r;
					while ((r = ReadStream(m, q, 0, q.Length)) > 0)
					{
						WriteStream(p, q, 0, r);
					}
					CloseStream(m);
					byte[] s = (byte[])StreamToBytes(p);
					string[] t = ((string)GetTextString(GetUnicodeEncoding(), s, 0, s.Length)).Split(LicenseData.Separator);
					LicenseData u = new LicenseData();
					u.Version = int.Parse(t[0], CultureInfo.InvariantCulture);
					u.ExpiryDate = new DateTime(long.Parse(t[1], CultureInfo.InvariantCulture));
					u.Quantity = int.Parse(t[2], CultureInfo.InvariantCulture);
					u.IssueDate = new DateTime(long.Parse(t[3], CultureInfo.InvariantCulture));
					return u;
				}
				catch
				{
					return null;
				}
			}
		}

		/// <summary>
		/// The registry path prefix, the folder part between CommonApplicationData and the file
		/// name, and the placeholders that the expiry messages replace.
		/// </summary>
		private static class LicenseKeys
		{
			internal const string HeaderKey = "Software\\";
			internal const string ProductKey = "/";
			internal const string NotesKey = "%TrialEndDate%";
			internal const string ChecksumKey = "%Now%";
			internal const string LicenseCountKey = "%UsedDays%";
			internal const string OwnerKey = "%TrialDays%";
			internal const string ExpiryKey = "%RemainingDays%";
			internal const string MachineKey = "%UsedExecutions%";
			internal const string OsKey = "%ExecutionLimit%";
			internal const string FeatureKey = "%RemainingExecutions%";
		}

		/// <summary>
		/// Started after an expiry message; its tick ends the process as the expiry ticks do.
		/// </summary>
		private class TimerHolder
		{
			internal static System.Threading.Timer ShutdownTimer;
			public void Stop()
			{
				if (ShutdownTimer != null)
				{
					ShutdownTimer.Dispose();
				}
			}
			internal void OnShutdownTick(object e)
			{
				try
				{
					TerminateProcess(GetCurrentProcess2(), 1);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Watches the licence's end date, persists the time last seen, and applies the expiry
		/// actions once that time reaches TrialEndDate.
		/// </summary>
		internal partial class HostHandle
		{
			internal static HostHandle eR0WkUvFA;
			internal System.Threading.Timer eN9hr1jqf;
			private KeyVerifier eHhbh26hK;
			private LicenseData eryHOLjjr;
			internal int e8CBc6dDA;
			internal int eGhM3IMlY;
			private Type edt6n7Z2Q;
			private byte[] eXuIewZya;
			private byte[] eeQV7RaIN;
			public HostHandle(KeyVerifier e, LicenseData g, Type m, byte[] p, byte[] q)
			{
				eXuIewZya = new byte[0];
				eeQV7RaIN = new byte[0];
				eHhbh26hK = e;
				eryHOLjjr = g;
				edt6n7Z2Q = m;
				eXuIewZya = p;
				eeQV7RaIN = q;
			}
			/// <summary>
			/// Clearing eR0WkUvFA makes the day tracker skip its cross-increment of eGhM3IMlY.
			/// </summary>
			public void Stop()
			{
				if (eN9hr1jqf != null)
				{
					eN9hr1jqf.Dispose();
				}
				eR0WkUvFA = null;
			}
		}

		internal partial class XmlRsaKey
		{
			/// <summary>
			/// One key component, as its big-endian bytes.
			/// </summary>
			private class RsaNumber
			{
				internal byte[] Bytes;
				internal RsaNumber(byte[] e)
				{
					Bytes = e;
				}
			}

			/// <summary>
			/// Reads the Base64 text of the element g into m when g is the expected name e. False
			/// leaves the reader where it was.
			/// </summary>
			private static bool TryReadNumber(XmlTextReader e, string g, string m, ref RsaNumber p)
			{
				if (g != m)
				{
					return false;
				}
				p = new RsaNumber(Convert.FromBase64String(e.ReadString()));
				return true;
			}

			private static byte[] GetBytes(RsaNumber e)
			{
				return e == null ? null : e.Bytes;
			}

			public override RSAParameters ExportParameters(bool e)
			{
				RSAParameters g = new RSAParameters();
				g.Modulus = GetBytes(modulus);
				g.Exponent = GetBytes(exponent);
				if (e)
				{
					g.P = GetBytes(primeP);
					g.Q = GetBytes(primeQ);
					g.DP = GetBytes(dp);
					g.DQ = GetBytes(dq);
					g.InverseQ = GetBytes(inverseQ);
					g.D = GetBytes(privateExponent);
				}
				return g;
			}

			public override void ImportParameters(RSAParameters e)
			{
				modulus = new RsaNumber(e.Modulus);
				exponent = new RsaNumber(e.Exponent);
				primeP = new RsaNumber(e.P);
				primeQ = new RsaNumber(e.Q);
				dp = new RsaNumber(e.DP);
				dq = new RsaNumber(e.DQ);
				inverseQ = new RsaNumber(e.InverseQ);
				privateExponent = new RsaNumber(e.D);
			}
		}
	}
}
