namespace Licensing
{
	using MemoryLoader;
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.IO;
	using System.Reflection;
	using System.Security.Cryptography;
	using System.Text;
	using System.Windows.Forms;

	internal partial class RuntimeLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext e, Type g, object m, bool p)
		{
			// A nested call made while a check is already running gets a trial licence instead of
			// re-entering the check. The lock alone would not stop this, because a Monitor lock
			// can be taken again by the thread that holds it.
			if (inGetLicense)
			{
				return new TrialLicense(this, "");
			}
			inGetLicense = true;
			lock (GetLicenseLock)
			{
				License q = eaQRdSKLX(e, g, m, p, false, false, false, "", "", null, false, false, false);
				inGetLicense = false;
				return q;
			}
		}

		internal static void EnsureInitialized()
		{
			if (isInitialized)
			{
				return;
			}
			// The flag is set before the check runs, so a call back into this method from inside
			// the check returns at once.
			isInitialized = true;
			new RuntimeLicenseProvider().eaQRdSKLX(null, typeof(RuntimeLicenseProvider), true, true, false, false, false, "", "", null, false, false, false);
		}

		internal static string FormatLicenseMessage(string e)
		{
			string g = GetAssemblyDirectory(LicenseManager.CurrentContext);
			return string.Format(PayloadLoader.ReadConfigText(982), g, typeof(RuntimeLicenseProvider).Assembly.GetName().Name + PayloadLoader.ReadConfigText(1008) + e);
		}

		internal static string FormatTempPathMessage(string e)
		{
			return string.Format(PayloadLoader.ReadConfigText(1014), Path.GetTempPath(), typeof(RuntimeLicenseProvider).Assembly.GetName().Name + PayloadLoader.ReadConfigText(1040) + e);
		}

		internal static string ComputeMd5Hex(string e)
		{
			// Null and empty input both give an empty string, not the hash of an empty input.
			if (e == null || e.Length == 0)
			{
				return string.Empty;
			}
			MD5 g = new MD5CryptoServiceProvider();
			// Encoding.Default is the system ANSI code page, so non-ASCII input can hash
			// differently on machines set to different code pages.
			byte[] m = Encoding.Default.GetBytes(e);
			byte[] p = g.ComputeHash(m);
			return BitConverter.ToString(p).Replace(PayloadLoader.ReadConfigText(1046), string.Empty);
		}

		internal static string GetAssemblyDirectory(LicenseContext e)
		{
			// A design-time type resolution service is asked first. Otherwise the path comes from
			// CodeBase, or from the module path when CodeBase does not start with the expected
			// prefix.
			string g = null;
			if (e != null)
			{
				ITypeResolutionService m = (ITypeResolutionService)e.GetService(typeof(ITypeResolutionService));
				if (m != null)
				{
					g = Path.GetDirectoryName(m.GetPathOfAssembly(typeof(RuntimeLicenseProvider).Assembly.GetName()));
				}
			}
			if (g != null)
			{
				return g;
			}
			g = typeof(RuntimeLicenseProvider).Assembly.CodeBase;
			if (g.StartsWith(PayloadLoader.ReadConfigText(1052)))
			{
				g = g.Replace(PayloadLoader.ReadConfigText(1072), string.Empty);
			}
			else
			{
				g = typeof(RuntimeLicenseProvider).Module.FullyQualifiedName;
			}
			return Path.GetDirectoryName(g);
		}

		internal void SetSeed(int e)
		{
			// Only the first state word comes from the seed. The other three are fixed, so equal
			// seeds give equal sequences.
			fileSize = (uint)e;
			bytesRead = 842502087u;
			bytesWritten = 3579807591u;
			fileHandle = 273326509u;
		}

		internal int NextInt()
		{
			uint e;
			// This is one xorshift step: the four state words shift down and a new last word is
			// mixed in. Every generator below repeats it.
			e = fileSize ^ (fileSize << 11);
			fileSize = bytesRead;
			bytesRead = bytesWritten;
			bytesWritten = fileHandle;
			fileHandle = fileHandle ^ (fileHandle >> 19) ^ (e ^ (e >> 8));
			// The result is masked to 31 bits. int.MaxValue is redrawn, so results lie in 0 to
			// int.MaxValue - 1.
			uint g = fileHandle & 0x7fffffff;
			if (g == 2147483647)
			{
				return NextInt();
			}
			return (int)g;
		}

		internal int NextIntUpTo(int e)
		{
			if (e < 0)
			{
				throw new Exception(PayloadLoader.ReadConfigText(1092) + e.ToString() + PayloadLoader.ReadConfigText(1118));
			}
			uint g;
			g = fileSize ^ (fileSize << 11);
			fileSize = bytesRead;
			bytesRead = bytesWritten;
			bytesWritten = fileHandle;
			uint m;
			fileHandle = fileHandle ^ (fileHandle >> 19) ^ (g ^ (g >> 8));
			m = fileHandle & 0x7fffffff;
			// 4.656612873077393E-10 is 1/2^31, so the result lies in 0 to e - 1. For example, m =
			// 2^30 and e = 10 gives 5. e = 0 always gives 0.
			return (int)(4.656612873077393E-10 * m * e);
		}

		internal int NextIntRange(int e, int g)
		{
			int m = ComputeIntInRange(e, g);
			// Results outside e to g are replaced with the upper bound g.
			if (m < e || m > g)
			{
				return g;
			}
			return m;
		}

		private int ComputeIntInRange(int e, int g)
		{
			if (e > g)
			{
				throw new Exception(PayloadLoader.ReadConfigText(1170));
			}
			uint m;
			m = fileSize ^ (fileSize << 11);
			fileSize = bytesRead;
			bytesRead = bytesWritten;
			bytesWritten = fileHandle;
			int p = g - e;
			// g - e overflowed int, for example when e = int.MinValue and g = int.MaxValue. The
			// full 32-bit value times 1/2^32 is scaled by the span computed in long.
			if (p < 0)
			{
				fileHandle = fileHandle ^ (fileHandle >> 19) ^ (m ^ (m >> 8));
				return e + (int)(2.3283064365386963E-10 * fileHandle * ((long)g - (long)e));
			}
			uint q;
			fileHandle = fileHandle ^ (fileHandle >> 19) ^ (m ^ (m >> 8));
			q = fileHandle & 0x7fffffff;
			return e + (int)(4.656612873077393E-10 * q * p);
		}

		internal double NextDouble()
		{
			uint e;
			e = fileSize ^ (fileSize << 11);
			fileSize = bytesRead;
			bytesRead = bytesWritten;
			bytesWritten = fileHandle;
			uint g;
			fileHandle = fileHandle ^ (fileHandle >> 19) ^ (e ^ (e >> 8));
			g = fileHandle & 0x7fffffff;
			// The largest result is (2^31 - 1) / 2^31, so 1.0 is never returned.
			return 4.656612873077393E-10 * g;
		}

		internal void NextBytes2(byte[] e)
		{
			uint g;
			uint m;
			uint p;
			uint q;
			// The state is copied into locals and written back at the end, so the generator
			// advances once per four bytes.
			g = fileSize;
			m = bytesRead;
			p = bytesWritten;
			q = fileHandle;
			int r = 0;
			// The loop writes whole four-byte groups, low byte first, only while all four fit. A
			// length of 6 gives one full group, and then the tail code fills bytes 4 and 5. An
			// empty array consumes no step.
			int t = e.Length - 3;
			uint s;
			while (r < t)
			{
				s = g ^ (g << 11);
				g = m;
				m = p;
				p = q;
				q = q ^ (q >> 19) ^ (s ^ (s >> 8));
				e[r++] = (byte)q;
				e[r++] = (byte)(q >> 8);
				e[r++] = (byte)(q >> 16);
				e[r++] = (byte)(q >> 24);
			}
			if (r < e.Length)
			{
				s = g ^ (g << 11);
				g = m;
				m = p;
				p = q;
				q = q ^ (q >> 19) ^ (s ^ (s >> 8));
				e[r++] = (byte)q;
				if (r < e.Length)
				{
					e[r++] = (byte)(q >> 8);
					if (r < e.Length)
					{
						e[r++] = (byte)(q >> 16);
						if (r < e.Length)
						{
							e[r] = (byte)(q >> 24);
						}
					}
				}
			}
			fileSize = g;
			bytesRead = m;
			bytesWritten = p;
			fileHandle = q;
		}

		internal uint NextUInt()
		{
			uint e;
			e = fileSize ^ (fileSize << 11);
			fileSize = bytesRead;
			bytesRead = bytesWritten;
			bytesWritten = fileHandle;
			fileHandle = fileHandle ^ (fileHandle >> 19) ^ (e ^ (e >> 8));
			// All 32 bits are returned, with no mask.
			return fileHandle;
		}

		internal int NextPositiveInt()
		{
			uint e;
			e = fileSize ^ (fileSize << 11);
			fileSize = bytesRead;
			bytesRead = bytesWritten;
			bytesWritten = fileHandle;
			uint g;
			fileHandle = fileHandle ^ (fileHandle >> 19) ^ (e ^ (e >> 8));
			g = fileHandle & 0x7fffffff;
			// Unlike NextInt, this can return int.MaxValue.
			return (int)g;
		}

		internal bool NextBit()
		{
			// One step supplies 32 bits, used from the top bit down. A mask of 1 means they are
			// all used. The method returns true when the bit is zero.
			if (bitMask == 1)
			{
				uint e;
				e = fileSize ^ (fileSize << 11);
				fileSize = bytesRead;
				bytesRead = bytesWritten;
				bytesWritten = fileHandle;
				fileHandle = fileHandle ^ (fileHandle >> 19) ^ (e ^ (e >> 8));
				lastBits = fileHandle;
				bitMask = 2147483648;
				return (lastBits & bitMask) == 0;
			}
			bitMask >>= 1;
			return (lastBits & bitMask) == 0;
		}

		private void ResetHook()
		{
		}

		/// <summary>
		/// A missing attribute makes the [0] index throw. The catch turns that into an empty
		/// string.
		/// </summary>
		private string GetAssemblyAttributeValue(Assembly e, Type g)
		{
			try
			{
				if (g == typeof(AssemblyCompanyAttribute))
				{
					AssemblyCompanyAttribute m = (AssemblyCompanyAttribute)e.GetCustomAttributes(g, false)[0];
					return m.Company.ToString();
				}
				if (g == typeof(AssemblyCopyrightAttribute))
				{
					AssemblyCopyrightAttribute p = (AssemblyCopyrightAttribute)e.GetCustomAttributes(g, false)[0];
					return p.Copyright.ToString();
				}
				if (g == typeof(AssemblyDescriptionAttribute))
				{
					AssemblyDescriptionAttribute q = (AssemblyDescriptionAttribute)e.GetCustomAttributes(g, false)[0];
					return q.Description.ToString();
				}
				if (g == typeof(AssemblyProductAttribute))
				{
					AssemblyProductAttribute r = (AssemblyProductAttribute)e.GetCustomAttributes(g, false)[0];
					return r.Product.ToString();
				}
				if (g == typeof(AssemblyTitleAttribute))
				{
					AssemblyTitleAttribute s = (AssemblyTitleAttribute)e.GetCustomAttributes(g, false)[0];
					return s.Title.ToString();
				}
				if (g == typeof(AssemblyTrademarkAttribute))
				{
					AssemblyTrademarkAttribute t = (AssemblyTrademarkAttribute)e.GetCustomAttributes(g, false)[0];
					return t.Trademark.ToString();
				}
				if (g == typeof(Version))
				{
					Version u = e.GetName().Version;
					return u.ToString().Replace(PayloadLoader.ReadConfigText(2388), string.Empty).Replace(PayloadLoader.ReadConfigText(2396), string.Empty);
				}
				if (g == typeof(string))
				{
					return e.GetName().Name;
				}
			}
			catch
			{
				return string.Empty;
			}
			return string.Empty;
		}

		private bool HasAssemblyAttributeValue(Type e, string g)
		{
			// Every assembly loaded in the AppDomain is scanned. An assembly that throws is
			// skipped, and the first match ends the scan.
			Assembly[] m = AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly q in m)
			{
				try
				{
					if (e == typeof(AssemblyCompanyAttribute))
					{
						AssemblyCompanyAttribute r = (AssemblyCompanyAttribute)q.GetCustomAttributes(e, false)[0];
						if (r.Company.ToString() == g)
						{
							return true;
						}
					}
					if (e == typeof(AssemblyCopyrightAttribute))
					{
						AssemblyCopyrightAttribute s = (AssemblyCopyrightAttribute)q.GetCustomAttributes(e, false)[0];
						if (s.Copyright.ToString() == g)
						{
							return true;
						}
					}
					if (e == typeof(AssemblyDescriptionAttribute))
					{
						AssemblyDescriptionAttribute t = (AssemblyDescriptionAttribute)q.GetCustomAttributes(e, false)[0];
						if (t.Description.ToString() == g)
						{
							return true;
						}
					}
					if (e == typeof(AssemblyProductAttribute))
					{
						AssemblyProductAttribute u = (AssemblyProductAttribute)q.GetCustomAttributes(e, false)[0];
						if (u.Product.ToString() == g)
						{
							return true;
						}
					}
					if (e == typeof(AssemblyTitleAttribute))
					{
						AssemblyTitleAttribute v = (AssemblyTitleAttribute)q.GetCustomAttributes(e, false)[0];
						if (v.Title.ToString() == g)
						{
							return true;
						}
					}
					if (e == typeof(AssemblyTrademarkAttribute))
					{
						AssemblyTrademarkAttribute w = (AssemblyTrademarkAttribute)q.GetCustomAttributes(e, false)[0];
						if (w.Trademark.ToString() == g)
						{
							return true;
						}
					}
					if (e == typeof(Version))
					{
						Version x = q.GetName().Version;
						// The same removals are applied to both sides, so the versions compare in
						// the same form.
						if (x.ToString().Replace(PayloadLoader.ReadConfigText(2402), string.Empty).Replace(PayloadLoader.ReadConfigText(2410), string.Empty) == g.Replace(PayloadLoader.ReadConfigText(2416), string.Empty).Replace(PayloadLoader.ReadConfigText(2424), string.Empty))
						{
							return true;
						}
					}
					if (e == typeof(string))
					{
						if (q.GetName().Name.ToString() == g)
						{
							return true;
						}
					}
				}
				catch
				{
				}
			}
			return false;
		}

		internal static bool IsWindowsXP()
		{
			OperatingSystem e = Environment.OSVersion;
			// This is true for the Win32Windows platform and for NT 5.1 only. NT 4.x, 5.0, 5.2 and
			// later all give false.
			if (e.Platform == PlatformID.Win32Windows)
			{
				return true;
			}
			if (e.Platform == PlatformID.Win32NT)
			{
				if (e.Version.Major == 4)
				{
					return false;
				}
				if (e.Version.Major == 5)
				{
					if (e.Version.Minor != 1)
					{
						return false;
					}
					return true;
				}
			}
			return false;
		}

		internal static void ShowMessage(string message)
		{
			try
			{
				try
				{
					// A type in this assembly marked with the named attribute takes over display
					// through its static method. MessageBox is used only when no such type is
					// found or the invocation fails.
					Type[] e = typeof(RuntimeLicenseProvider).Assembly.GetTypes();
					for (int g = 0; g < e.Length; g++)
					{
						object[] m = e[g].GetCustomAttributes(false);
						for (int p = 0; p < m.Length; p++)
						{
							if (m[p].GetType().FullName == "egWWW8AThwKaaDbNNT.eHbT0Dw9TDKFvhwTH0")
							{
								e[g].InvokeMember(PayloadLoader.ReadConfigText(2430), BindingFlags.InvokeMethod, null, null, new object[] { message });
								return;
							}
						}
					}
				}
				catch
				{
				}
				try
				{
					MessageBox.Show(message);
				}
				catch
				{
					LogMessage(PayloadLoader.ReadConfigText(2456) + message + PayloadLoader.ReadConfigText(2536));
				}
			}
			catch
			{
			}
		}

		internal static void LogMessage(string e)
		{
		}

		private static string GetEntryAssemblyPath()
		{
			try
			{
				// The first resolved path is cached for the life of the process.
				if (cachedLocation == null)
				{
					Assembly e = Assembly.GetEntryAssembly();
					if (e == null)
					{
						try
						{
							// With no entry assembly, GetModuleFileName with a null module returns
							// the path of the process executable. 260 is the Windows MAX_PATH.
							StringBuilder g = new StringBuilder(260);
							GetModuleFileName(IntPtr.Zero, g, g.Capacity);
							cachedLocation = Path.GetFullPath(g.ToString());
						}
						catch
						{
							string m = e.EscapedCodeBase;
							Uri p = new Uri(m);
							if (p.Scheme == PayloadLoader.ReadConfigText(2566))
							{
								cachedLocation = UriToLocalPath(m);
							}
							else
							{
								cachedLocation = p.ToString();
							}
						}
					}
					else
					{
						string m = e.EscapedCodeBase;
						Uri p = new Uri(m);
						if (p.Scheme == PayloadLoader.ReadConfigText(2578))
						{
							cachedLocation = UriToLocalPath(m);
						}
						else
						{
							cachedLocation = p.ToString();
						}
					}
				}
				return cachedLocation;
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Uri.LocalPath drops everything after '#'. Adding Fragment back keeps paths that contain
		/// '#'.
		/// </summary>
		internal static string UriToLocalPath(string e)
		{
			Uri g = new Uri(e);
			return g.LocalPath + g.Fragment;
		}

		/// <summary>
		/// Each flag chooses what feeds its part of the key. When true, bytes 3 and 11 of the MD5
		/// of that source are used. When false, the part comes from the MD5 of the key built so
		/// far, so disabled parts still add characters. The order of the parts is fixed. Changing
		/// it, the byte indices or the UTF-16 encoding changes every key.
		/// </summary>
		internal static string ComputeLicenseKey(bool e, bool g, bool m, bool p, bool q, bool r)
		{
			lock (CacheLock)
			{
				string s = string.Empty;
				MD5 t = new MD5CryptoServiceProvider();
				if (q)
				{
					byte[] u = t.ComputeHash(Encoding.Unicode.GetBytes(eh0Yk6KKH()));
					s = u[3].ToString(PayloadLoader.ReadConfigText(2590));
					s += u[11].ToString(PayloadLoader.ReadConfigText(2598)) + PayloadLoader.ReadConfigText(2606);
				}
				else
				{
					s = PayloadLoader.ReadConfigText(2612);
				}
				if (e)
				{
					byte[] v = t.ComputeHash(Encoding.Unicode.GetBytes(eYDOJZwWY()));
					s += v[3].ToString(PayloadLoader.ReadConfigText(2626));
					s += v[11].ToString(PayloadLoader.ReadConfigText(2634)) + PayloadLoader.ReadConfigText(2642);
				}
				else
				{
					byte[] w = t.ComputeHash(Encoding.Unicode.GetBytes(s));
					s += w[6].ToString(PayloadLoader.ReadConfigText(2648));
					s += w[7].ToString(PayloadLoader.ReadConfigText(2656)) + PayloadLoader.ReadConfigText(2664);
				}
				if (g)
				{
					byte[] x = t.ComputeHash(Encoding.Unicode.GetBytes(euM4VpeaZ()));
					s += x[3].ToString(PayloadLoader.ReadConfigText(2670));
					s += x[11].ToString(PayloadLoader.ReadConfigText(2678)) + PayloadLoader.ReadConfigText(2686);
				}
				else
				{
					byte[] y = t.ComputeHash(Encoding.Unicode.GetBytes(s));
					s += y[15].ToString(PayloadLoader.ReadConfigText(2692));
					s += y[7].ToString(PayloadLoader.ReadConfigText(2700)) + PayloadLoader.ReadConfigText(2708);
				}
				if (m)
				{
					byte[] z = t.ComputeHash(Encoding.Unicode.GetBytes(e73xjRKwE()));
					s += z[3].ToString(PayloadLoader.ReadConfigText(2714));
					s += z[11].ToString(PayloadLoader.ReadConfigText(2722)) + PayloadLoader.ReadConfigText(2730);
				}
				else
				{
					byte[] aa = t.ComputeHash(Encoding.Unicode.GetBytes(s));
					s += aa[2].ToString(PayloadLoader.ReadConfigText(2736));
					s += aa[14].ToString(PayloadLoader.ReadConfigText(2744)) + PayloadLoader.ReadConfigText(2752);
				}
				if (p)
				{
					byte[] ab = t.ComputeHash(Encoding.Unicode.GetBytes(eHs894OAk()));
					s += ab[3].ToString(PayloadLoader.ReadConfigText(2758));
					s += ab[11].ToString(PayloadLoader.ReadConfigText(2766)) + PayloadLoader.ReadConfigText(2774);
				}
				else
				{
					byte[] ac = t.ComputeHash(Encoding.Unicode.GetBytes(s));
					s += ac[1].ToString(PayloadLoader.ReadConfigText(2780));
					s += ac[9].ToString(PayloadLoader.ReadConfigText(2788)) + PayloadLoader.ReadConfigText(2796);
				}
				if (r)
				{
					byte[] ad = t.ComputeHash(Encoding.Unicode.GetBytes(euemiJkAb()));
					s += ad[3].ToString(PayloadLoader.ReadConfigText(2802));
					s += ad[11].ToString(PayloadLoader.ReadConfigText(2810));
				}
				else
				{
					byte[] ae = t.ComputeHash(Encoding.Unicode.GetBytes(s));
					s += ae[6].ToString(PayloadLoader.ReadConfigText(2818));
					s += ae[8].ToString(PayloadLoader.ReadConfigText(2826));
				}
				return s;
			}
		}
	}
}
