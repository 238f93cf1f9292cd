using System;
using System.Reflection;
using IntelliLock.Licensing;
using System.Security.Cryptography;
using System.Management;
using System.Xml;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Web.Services.Description;
using System.Text;
using eTrvi4N7OSp1c26Uyq;

namespace Licensing
{
	internal partial class RuntimeLicenseProvider : System.ComponentModel.LicenseProvider
	{
		internal partial class HostHandle
		{
			internal void OnTimerTick(object e)
			{
				string keyName;
				string subKeyName;
				Microsoft.Win32.RegistryKey currentUser;
				Microsoft.Win32.RegistryKey subKey;
				FileStream fileStream;

				// The lock is shared by all three timer handlers. They write the same registry
				// location pattern and the same files, so running one tick at a time stops their
				// writes from interleaving.
				lock (RuntimeLicenseProvider.GetLicenseLock)
				{
					// Stored state is written back only when the clock is at or past
					// eryHOLjjr.IssueDate. IssueDate therefore only moves forward here, and a
					// clock earlier than the stored value skips the write.
					if (DateTime.Compare(System.DateTime.Now, eryHOLjjr.IssueDate) >= 0)
					{
						eryHOLjjr.IssueDate = System.DateTime.Now;
						try
						{
							keyName= LicenseKeys.HeaderKey;
							subKeyName = RuntimeLicenseProvider.LicenseSecret + MemoryLoader.PayloadLoader.ReadConfigText(10386);
							currentUser = Microsoft.Win32.Registry.CurrentUser;
							
							// On Windows XP the key lives under LocalMachine instead of
							// CurrentUser. The same choice is repeated before every open so all
							// three registry calls agree.
							if (RuntimeLicenseProvider.IsWindowsXP())
							{
								currentUser= Microsoft.Win32.Registry.LocalMachine;
							}
							// Open read-only first and create the key only if it is absent. A
							// separate writable open follows because the read-only handle cannot
							// take SetValue.
							subKey = currentUser.OpenSubKey(keyName + subKeyName, false);
							if (subKey == null)
							{
								currentUser = Microsoft.Win32.Registry.CurrentUser;
								if (RuntimeLicenseProvider.IsWindowsXP())
								{
									currentUser = Microsoft.Win32.Registry.LocalMachine;
								}
								
								
								subKey = currentUser.CreateSubKey(keyName + subKeyName);
							}
							currentUser = Microsoft.Win32.Registry.CurrentUser;
							if (RuntimeLicenseProvider.IsWindowsXP())
							{
								currentUser = Microsoft.Win32.Registry.LocalMachine;
							}
							subKey = currentUser.OpenSubKey(keyName + subKeyName, true);
							if (subKey != null)
							{
								subKey.SetValue(MemoryLoader.PayloadLoader.ReadConfigText(10392), eryHOLjjr.Encrypt(eXuIewZya, eeQV7RaIN));
								subKey.Close();
							}
						}
						catch
						{
						}
						// Each store (registry, file beside the assembly, CommonApplicationData
						// file) has its own try. A failure in one still lets the others be
						// written.
						try
						{
							if (MemoryLoader.PayloadLoader.GetAssemblyLocation(edt6n7Z2Q.Assembly).ToString().Length > 0 && System.IO.File.Exists(MemoryLoader.PayloadLoader.GetAssemblyLocation(edt6n7Z2Q.Assembly).ToString()))
							{
								RuntimeLicenseProvider.SaveLicenseFile(System.IO.Path.GetDirectoryName(MemoryLoader.PayloadLoader.GetAssemblyLocation(edt6n7Z2Q.Assembly).ToString()), RuntimeLicenseProvider.LicenseKey2, eryHOLjjr.Encrypt(eXuIewZya, eeQV7RaIN));
							}
						}
						catch
						{
						}
						try
						{
							// FileMode.Create truncates an existing file, so the file always holds
							// only the latest encrypted state.
							fileStream = new System.IO.FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + RuntimeLicenseProvider.LicenseKeys.ProductKey + RuntimeLicenseProvider.LicenseKey2, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);

							// Encoding.Unicode gives UTF-16 bytes, two per character.
							byte[] bytes = System.Text.Encoding.Unicode.GetBytes(eryHOLjjr.Encrypt(eXuIewZya, eeQV7RaIN));
							
							fileStream.Write(bytes, 0, bytes.Length);
							fileStream.Close();
						}
						catch
						{
						}
					}
					// The expiry test uses the IssueDate just refreshed above, not a fresh clock
					// read.
					if (eryHOLjjr.IssueDate >= eHhbh26hK.TrialEndDate)
					{
						
						// Expiry here also advances the day tracker's counter, so both counters
						// move together while both timers are running.
						if (RuntimeLicenseProvider.DayCountTracker.Instance != null)
						{	
							RuntimeLicenseProvider.DayCountTracker.Instance.HitCount = RuntimeLicenseProvider.DayCountTracker.Instance.HitCount + 1;
						}
						
						eGhM3IMlY = (eGhM3IMlY + 1);
						
						
						// With UseHitLimit, the expiry actions run only on the tick where the
						// counter equals e8CBc6dDA exactly. With a limit of 3 they run on the
						// third expired tick and never again. Without it, they run on the first
						// expired tick, because the counter is already above 0 after the
						// increment.
						if (eHhbh26hK.UseHitLimit && e8CBc6dDA == eGhM3IMlY || !eHhbh26hK.UseHitLimit && eGhM3IMlY > 0)
						{
							try
							{
								ProtectionHost.GetInstance().SetLicenseStatus(LicenseStatus.EvaluationExpired);
								if (ProtectionHost.GetInstance().GetLicenseLocation() == LicenseLocation.HDD)
								{
									ProtectionHost.GetInstance().SaveLicenseToDisk(ProtectionHost.GetInstance().GetLicenseFile());
								}
								if (ProtectionHost.GetInstance().GetLicenseLocation() == LicenseLocation.ExternalAssembly)
								{
									ProtectionHost.GetInstance().SaveLicenseToAssembly(ProtectionHost.GetInstance().GetLicenseFile());
								}
								
								eN9hr1jqf.Dispose();
								if (eHhbh26hK.AllowRestore)
								{
									string text = eHhbh26hK.SupportUrl;
									text= text.Replace(LicenseKeys.NotesKey, eHhbh26hK.TrialEndDate.ToString());
									text = text.Replace(LicenseKeys.ChecksumKey, DateTime.Now.ToString());

									if (eHhbh26hK.TerminateOnExpiry)
									{
										// The shutdown timer first fires after 90 s and then every
										// 30 s. The main window is disabled before the message is
										// shown, so it cannot be used while the message is up.
										RuntimeLicenseProvider.TimerHolder.ShutdownTimer = new System.Threading.Timer(new System.Threading.TimerCallback(new TimerHolder().OnShutdownTick), null, 90000, 30000);
										try
										{
											RuntimeLicenseProvider.EnableWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, false);
										}
										catch
										{
										}
									}
									ShowMessage(text);
								}
								if (eHhbh26hK.TerminateOnExpiry)
								{
									try
									{
										// Exit code 1. The return skips any further work in this
										// tick.
										RuntimeLicenseProvider.TerminateProcess(RuntimeLicenseProvider.GetCurrentProcess2(), 1);
									}
									catch
									{}
									return;
								}
							}
							catch
							{}
						}
					}
				}
			}
		}

		/// <summary>
		/// Counts calendar days of use, persists the count, and applies the expiry actions once the
		/// count passes TrialDays.
		/// </summary>
		internal class DayCountTracker
		{
			internal static DayCountTracker Instance;
			internal System.Threading.Timer Timer;
			private KeyVerifier settings;
			private LicenseData licenseData;
			internal int MaxHits;
			internal int HitCount;
			private Type assemblyType;
			private byte[] key;
			private byte[] iv;
			public DayCountTracker(KeyVerifier e, LicenseData g, Type m, byte[] p, byte[] q)
			{
				key = new byte[0];
				iv = new byte[0];
				settings = e;
				licenseData = g;
				assemblyType = m;
				key = p;
				iv = q;
			}
			/// <summary>
			/// Clearing Instance makes the other handlers skip their cross-increment of HitCount.
			/// </summary>
			public void Stop()
			{
				if (Timer != null)
				{
					Timer.Dispose();
				}
				Instance = null;
			}
			internal void OnTimerTick(object e)
			{
				int pDays;
				
				string keyName;
				string subKey;
				Microsoft.Win32.RegistryKey currentUser;
				Microsoft.Win32.RegistryKey key;
				FileStream fileStream;

				lock (RuntimeLicenseProvider.GetLicenseLock)
				{

					pDays = licenseData.Version;
					// pDays equals Version, so this differs only when at least one whole day
					// separates now and ExpiryDate. Math.Abs counts a clock moved backwards as
					// used days too. For example, Version 4 with ExpiryDate three days earlier
					// becomes 7.
					if (pDays != licenseData.Version + Math.Abs(DateTime.Now.Subtract(licenseData.ExpiryDate).Days))
					{
						licenseData.Version = licenseData.Version + Math.Abs(DateTime.Now.Subtract(licenseData.ExpiryDate).Days);
						DateTime dateTime = System.DateTime.Now;
						// ExpiryDate is truncated to midnight of today, so the next comparison
						// counts whole days from the start of today.
						licenseData.ExpiryDate = new DateTime(dateTime.Year, DateTime.Now.Month, DateTime.Now.Day);
						ProtectionHost.GetInstance().SetUsedDays(licenseData.Version);
						try
						{
							keyName= LicenseKeys.HeaderKey;
							subKey = RuntimeLicenseProvider.LicenseSecret + MemoryLoader.PayloadLoader.ReadConfigText(10398);
							currentUser = Microsoft.Win32.Registry.CurrentUser;
							
							if (RuntimeLicenseProvider.IsWindowsXP())
							{
								currentUser = Microsoft.Win32.Registry.LocalMachine;
							}
							key = currentUser.OpenSubKey(keyName + subKey, false);
							if (key == null)
							{
								currentUser = Microsoft.Win32.Registry.CurrentUser;
								if (RuntimeLicenseProvider.IsWindowsXP())
								{
									currentUser = Microsoft.Win32.Registry.LocalMachine;
								}
								
								
								key = currentUser.CreateSubKey(keyName + subKey);
							}
							currentUser = Microsoft.Win32.Registry.CurrentUser;
							if (RuntimeLicenseProvider.IsWindowsXP())
							{
								currentUser = Microsoft.Win32.Registry.LocalMachine;
							}
							key= currentUser.OpenSubKey(keyName + subKey, true);
							if (key != null)
							{
								key.SetValue(MemoryLoader.PayloadLoader.ReadConfigText(10404), licenseData.Encrypt(this.key, iv));
								key.Close();
							}
						}
						catch
						{
						}
						try
						{
							if (MemoryLoader.PayloadLoader.GetAssemblyLocation(assemblyType.Assembly).ToString().Length > 0 && System.IO.File.Exists(MemoryLoader.PayloadLoader.GetAssemblyLocation(assemblyType.Assembly).ToString()))
							{
								RuntimeLicenseProvider.SaveLicenseFile(System.IO.Path.GetDirectoryName(MemoryLoader.PayloadLoader.GetAssemblyLocation(assemblyType.Assembly).ToString()), RuntimeLicenseProvider.LicenseKey2, licenseData.Encrypt(this.key, iv));
							}
						}
						catch
						{
						}
						try
						{
							fileStream = new System.IO.FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + RuntimeLicenseProvider.LicenseKeys.ProductKey + RuntimeLicenseProvider.LicenseKey2, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);

							byte[] bytes = System.Text.Encoding.Unicode.GetBytes(licenseData.Encrypt(this.key, iv));
							
							fileStream.Write(bytes, 0, bytes.Length);
							fileStream.Close();
						}
						catch
						{
						}
					}
					
					// Strictly greater: Version equal to TrialDays is still inside the trial.
					if (licenseData.Version > settings.TrialDays)
					{
						if (RuntimeLicenseProvider.HostHandle.eR0WkUvFA != null)
						{
							// Keeps the date handler's counter in step with this one.
							RuntimeLicenseProvider.HostHandle.eR0WkUvFA.eGhM3IMlY = RuntimeLicenseProvider.HostHandle.eR0WkUvFA.eGhM3IMlY + 1;
						}
						
						HitCount = (HitCount + 1);
						
						
						if (settings.UseHitLimit && MaxHits == HitCount || !settings.UseHitLimit && HitCount > 0)
						{
							try
							{
								ProtectionHost.GetInstance().SetLicenseStatus(LicenseStatus.EvaluationExpired);
								if (ProtectionHost.GetInstance().GetLicenseLocation() == LicenseLocation.HDD)
								{
									ProtectionHost.GetInstance().SaveLicenseToDisk(ProtectionHost.GetInstance().GetLicenseFile());
								}
								if (ProtectionHost.GetInstance().GetLicenseLocation() == LicenseLocation.ExternalAssembly)
								{
									ProtectionHost.GetInstance().SaveLicenseToAssembly(ProtectionHost.GetInstance().GetLicenseFile());
								}
								
								// Disposing the timer before the message stops further ticks from
								// repeating the expiry actions.
								Timer.Dispose();
								if (settings.AllowArchive)
								{
									// Remaining days are clamped at zero. TrialDays 30 with
									// Version 32 gives -2, shown as 0.
									int pInteger = settings.TrialDays - licenseData.Version;
									if (pInteger < 0)
									{
										pInteger= 0;
									}
									
									// The placeholders in WelcomeMessage become used days, total
									// trial days and remaining days.
									string text = settings.WelcomeMessage;
									text = text.Replace(LicenseKeys.LicenseCountKey, licenseData.Version.ToString());
									text = text.Replace(LicenseKeys.OwnerKey, settings.TrialDays.ToString());
									text = text.Replace(LicenseKeys.ExpiryKey, pInteger.ToString());
									if (settings.TerminateOnExpiry)
									{
										RuntimeLicenseProvider.TimerHolder.ShutdownTimer = new System.Threading.Timer(new System.Threading.TimerCallback(new TimerHolder().OnShutdownTick), null, 90000, 30000);
										try
										{
											RuntimeLicenseProvider.EnableWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, false);
										}
										catch
										{
										}
									}
									ShowMessage(text);
								}
								if (settings.TerminateOnExpiry)
								{
									try
									{
										RuntimeLicenseProvider.TerminateProcess(RuntimeLicenseProvider.GetCurrentProcess2(), 1);
									}
									catch
									{}
									return;
								}
							}
							catch
							{}
						}
					}
				}
			}
		}

		/// <summary>
		/// Counts executions, one per tick, persists the count on every tick, and expires once the
		/// count reaches CheckIntervalMinutes.
		/// </summary>
		internal class SessionHandle
		{
			internal static SessionHandle Instance;
			internal System.Threading.Timer Timer;
			private KeyVerifier settings;
			private LicenseData licenseData;
			private Type assemblyType;
			private byte[] key;
			private byte[] iv;
			public void Stop()
			{
				if (Timer != null)
				{
					Timer.Dispose();
				}
				Instance = null;
			}
			public SessionHandle(KeyVerifier e, LicenseData g, Type m, byte[] p, byte[] q)
			{
				key = new byte[0];
				iv = new byte[0];
				settings = e;
				licenseData = g;
				assemblyType = m;
				key = p;
				iv = q;
			}
			internal void OnTimerTick(object e)
			{
				
				string keyName;
				string subKey;
				Microsoft.Win32.RegistryKey currentUser;
				Microsoft.Win32.RegistryKey key;
				FileStream fileStream;

				lock (RuntimeLicenseProvider.GetLicenseLock)
				{
					// The count is raised and reported before it is persisted, so the stores
					// always hold the incremented value.
					licenseData.Quantity = (licenseData.Quantity + 1);
					
					ProtectionHost.GetInstance().SetUsedExecutions(licenseData.Quantity);
					
					try
					{
						keyName = LicenseKeys.HeaderKey;
						subKey = RuntimeLicenseProvider.LicenseSecret + MemoryLoader.PayloadLoader.ReadConfigText(10410);
						currentUser = Microsoft.Win32.Registry.CurrentUser;
						
						if (RuntimeLicenseProvider.IsWindowsXP())
						{
							currentUser = Microsoft.Win32.Registry.LocalMachine;
						}
						key = currentUser.OpenSubKey(keyName + subKey, false);
						if (key == null)
						{
							currentUser = Microsoft.Win32.Registry.CurrentUser;
							if (RuntimeLicenseProvider.IsWindowsXP())
							{
								currentUser = Microsoft.Win32.Registry.LocalMachine;
							}
							key = currentUser.CreateSubKey(keyName + subKey);
						}
						currentUser = Microsoft.Win32.Registry.CurrentUser;
						
						if (RuntimeLicenseProvider.IsWindowsXP())
						{
							currentUser = Microsoft.Win32.Registry.LocalMachine;
						}
						key = currentUser.OpenSubKey(keyName + subKey, true);
						if (key != null)
						{
							key.SetValue(MemoryLoader.PayloadLoader.ReadConfigText(10416), licenseData.Encrypt(this.key, iv));
							key.Close();
						}
					}
					catch
					{
					}
					try
					{
						if (MemoryLoader.PayloadLoader.GetAssemblyLocation(this.assemblyType.Assembly).ToString().Length > 0 && System.IO.File.Exists(MemoryLoader.PayloadLoader.GetAssemblyLocation(this.assemblyType.Assembly).ToString()))
						{
							RuntimeLicenseProvider.SaveLicenseFile(System.IO.Path.GetDirectoryName(MemoryLoader.PayloadLoader.GetAssemblyLocation(this.assemblyType.Assembly).ToString()), RuntimeLicenseProvider.LicenseKey2, licenseData.Encrypt(this.key, this.iv));
						}
					}
					catch
					{
					}
					try
					{
						fileStream = new System.IO.FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + RuntimeLicenseProvider.LicenseKeys.ProductKey + RuntimeLicenseProvider.LicenseKey2, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);

						byte[] bytes = System.Text.Encoding.Unicode.GetBytes(this.licenseData.Encrypt(this.key, this.iv));
						fileStream.Write(bytes, 0, bytes.Length);
						fileStream.Close();
					}
					catch
					{
					}
					// Greater-or-equal: with a limit of 10 the tenth tick expires. Later ticks
					// would match too, but the timer is disposed below.
					if (this.licenseData.Quantity >= this.settings.CheckIntervalMinutes)
					{
						ProtectionHost.GetInstance().SetLicenseStatus(LicenseStatus.EvaluationExpired);
						if (ProtectionHost.GetInstance().GetLicenseLocation() == LicenseLocation.HDD)
						{
							ProtectionHost.GetInstance().SaveLicenseToDisk(ProtectionHost.GetInstance().GetLicenseFile());
						}
						if (ProtectionHost.GetInstance().GetLicenseLocation() == LicenseLocation.ExternalAssembly)
						{
							ProtectionHost.GetInstance().SaveLicenseToAssembly(ProtectionHost.GetInstance().GetLicenseFile());
						}
						
						this.Timer.Dispose();
						if (this.settings.AllowCustomize)
						{
							// Remaining count is clamped at zero, for the same reason as in the
							// day tracker.
							int pInteger = this.settings.CheckIntervalMinutes - this.licenseData.Quantity;
							if (pInteger < 0)
							{
								pInteger = 0;
							}
							
							// The placeholders in ContactEmail become used count, limit and
							// remaining count.
							string text = this.settings.ContactEmail;
							text = text.Replace(LicenseKeys.MachineKey, this.licenseData.Quantity.ToString());
							text = text.Replace(LicenseKeys.OsKey, this.settings.CheckIntervalMinutes.ToString());
							text = text.Replace(LicenseKeys.FeatureKey, pInteger.ToString());
							if (this.settings.TerminateOnExpiry)
							{
								RuntimeLicenseProvider.TimerHolder.ShutdownTimer = new System.Threading.Timer(new System.Threading.TimerCallback(new TimerHolder().OnShutdownTick), null, 90000, 30000);
								try
								{
									RuntimeLicenseProvider.EnableWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, false);
								}
								catch
								{
								}
							}
							ShowMessage(text);
						}
						if (this.settings.TerminateOnExpiry)
						{
							try
							{
								RuntimeLicenseProvider.TerminateProcess(RuntimeLicenseProvider.GetCurrentProcess2(), 1);
							}
							catch
							{}
						}
					}
				}
			}
		}

		/// <summary>
		/// The attribute makes LicenseManager ask RuntimeLicenseProvider for a licence for this
		/// type.
		/// </summary>
		[LicenseProvider(typeof(RuntimeLicenseProvider))]
		private class LicenseValidator
		{
			private void Validate()
			{
				// LicenseManager.Validate throws LicenseException when the provider grants no
				// licence.
				System.ComponentModel.LicenseManager.Validate(System.Type.GetTypeFromHandle(TypeLookup.TypeTokens.GetTypeHandle(33554455)));
			}
			public LicenseValidator()
			{
			}
		}

		/// <summary>
		/// A licence object that only carries a key string. It holds no resources, so Dispose has
		/// nothing to release.
		/// </summary>
		private class TrialLicense : System.ComponentModel.License
		{
			private object instance;
			private string licenseKey;
			public override string LicenseKey
			{
				get
				{
					return licenseKey;
				}
			}
			public TrialLicense(object e, string g)
			{
				instance = e;
				licenseKey = g;
			}
			public override void Dispose()
			{
			}
		}

		internal partial class XmlRsaKey : System.Security.Cryptography.RSA
		{
			private const int BlockTypeSignature = 1;
			private const int BlockTypeEncryption = 2;
			private static byte[] headerBytes;
			private static byte[] trailerBytes;
			private int keySizeBytes;
			private RsaNumber modulus;
			private RsaNumber exponent;
			private RsaNumber primeP;
			private RsaNumber primeQ;
			private RsaNumber dp;
			private RsaNumber dq;
			private RsaNumber inverseQ;
			private RsaNumber privateExponent;
			public XmlRsaKey()
			{
				// The default is 256 bytes, that is a 2048-bit key.
				keySizeBytes = 256;
			}
			public XmlRsaKey(int e)
			{
				// Bits are converted to bytes: 1024 gives 128. A value that is not a multiple of 8
				// is truncated.
				keySizeBytes = (e / 8);
			}
			
			public override void FromXmlString(string e)
			{
				StringReader input = new StringReader(e);
				XmlTextReader xmlTextReader = new XmlTextReader(input);
				// Any document type declaration makes the reader throw instead of being processed.
				xmlTextReader.DtdProcessing = DtdProcessing.Prohibit;
				// All components are reset first, so values from an earlier load never survive a
				// parse that lacks them.
				privateExponent = (inverseQ = (dq = (dp = (primeQ = (primeP = (exponent = (modulus = null)))))));
				while (true)
				{
					XmlNodeType xmlNodeType = xmlTextReader.MoveToContent();
					switch (xmlNodeType)
					{
					// MoveToContent returns None at end of input, which ends parsing.
					case XmlNodeType.None:
						return;
					case XmlNodeType.Element:
					{
						string name = xmlTextReader.Name;
						// Each element name is tried against the eight component names. An element
						// matching none of them has its text read and discarded.
						if (!TryReadNumber(xmlTextReader, name, MemoryLoader.PayloadLoader.ReadConfigText(10422), ref modulus) && !TryReadNumber(xmlTextReader, name, MemoryLoader.PayloadLoader.ReadConfigText(10440), ref exponent) && !TryReadNumber(xmlTextReader, name, MemoryLoader.PayloadLoader.ReadConfigText(10460), ref primeP) && !TryReadNumber(xmlTextReader, name, MemoryLoader.PayloadLoader.ReadConfigText(10466), ref primeQ) && !TryReadNumber(xmlTextReader, name, MemoryLoader.PayloadLoader.ReadConfigText(10472), ref dp) && !TryReadNumber(xmlTextReader, name, MemoryLoader.PayloadLoader.ReadConfigText(10480), ref dq) && !TryReadNumber(xmlTextReader, name, MemoryLoader.PayloadLoader.ReadConfigText(10488), ref inverseQ) && !TryReadNumber(xmlTextReader, name, MemoryLoader.PayloadLoader.ReadConfigText(10508), ref privateExponent))
						{
							xmlTextReader.ReadString();
						}
						break;
					}
					case XmlNodeType.EndElement:
						xmlTextReader.ReadEndElement();
						break;
					// Any node type other than element or end element throws ArgumentException.
					default:
						throw new ArgumentException();
					}
				}
			}
		}
	}
}
