/*
 * Thin static adapters that take arguments typed as object, cast each to the concrete type it
 * expects, and forward a single call to the base class library, the component-model license
 * context, or nested types such as KeyVerifier, BlockDecryptor and LicenseHandler, handing the
 * result back as object or as a value type. Other parts of the provider can therefore keep
 * streams, readers, handlers and crypto objects in object-typed variables and reach them only
 * through these methods. Every adapter except the four that return constants carries NoInlining,
 * so each stays a separate call frame. A wrong argument type throws InvalidCastException at the
 * cast, before the forwarded call runs, and no adapter keeps any state.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using IntelliLock.Licensing;
using LicenseStatus = IntelliLock.Licensing.LicenseStatus;

namespace Licensing
{
	internal partial class RuntimeLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// Returns a new array holding the whole content of the MemoryStream, from offset zero up
		/// to its length, whatever the stream's Position is; ToByteArray further down does the
		/// same.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StreamToBytes(object stream)
		{
			return ((MemoryStream)stream).ToArray();
		}

		/// <summary>
		/// Encodes every byte of the array; each 3 input bytes become 4 characters, so 5 bytes give
		/// 8 characters ending in one '=' pad. ToBase64 further down is the same call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BytesToBase64(object bytes)
		{
			return Convert.ToBase64String((byte[])bytes);
		}

		/// <summary>
		/// Inverse of BytesToBase64; text that is not valid Base64, such as a length that is not a
		/// multiple of 4 once whitespace is ignored, throws FormatException instead of returning a
		/// partial result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Base64ToBytes(object text)
		{
			return Convert.FromBase64String((string)text);
		}

		/// <summary>
		/// Key and IV lengths must fit the algorithm's legal sizes, otherwise the call throws
		/// CryptographicException; the returned transform is paired with CreateEncryptor2 below
		/// when the same key and IV are used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDecryptor2(object algorithm, object key, object iv)
		{
			return ((SymmetricAlgorithm)algorithm).CreateDecryptor((byte[])key, (byte[])iv);
		}

		/// <summary>
		/// Decodes only the slice starting at index and running count bytes; index + count past the
		/// array end throws ArgumentOutOfRangeException. For example, with Encoding.Unicode, index
		/// 0 and count 4 yield two characters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTextString(object encoding, object bytes, int index, int count)
		{
			return ((Encoding)encoding).GetString((byte[])bytes, index, count);
		}

		/// <summary>
		/// Gives -1 when the value is absent and 0 when the value is empty; this overload compares
		/// with the current culture rather than ordinally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		/// <summary>
		/// Closing the reader also closes the stream underneath it, so the stream cannot be read
		/// afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseReader(object reader)
		{
			((BinaryReader)reader).Close();
		}

		/// <summary>
		/// Hands the raw bytes to KeyVerifier.TryLoadLicense and passes its boolean straight back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryLoadKey(object verifier, object data)
		{
			return ((RuntimeLicenseProvider.KeyVerifier)verifier).TryLoadLicense((byte[])data);
		}

		/// <summary>
		/// Same shape as TryLoadKey, but forwards the bytes to KeyVerifier.VerifyKey.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool VerifySignature(object verifier, object data)
		{
			return ((RuntimeLicenseProvider.KeyVerifier)verifier).VerifyKey((byte[])data);
		}

		/// <summary>
		/// Reads four bytes as a little-endian Int32 and advances the stream by 4; fewer than four
		/// remaining bytes throw EndOfStreamException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadInt(object reader)
		{
			return ((BinaryReader)reader).ReadInt32();
		}

		/// <summary>
		/// The indexer adds the key if absent and replaces the value if present, so duplicates
		/// never throw here, unlike AddSortedEntry; a null key throws ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSortedValue(object list, object key, object value)
		{
			((SortedList)list)[key] = value;
		}

		/// <summary>
		/// Passes on whatever ProtectionHost.GetInstance returns, typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHostInstance()
		{
			return eTrvi4N7OSp1c26Uyq.ProtectionHost.GetInstance();
		}

		/// <summary>
		/// Forwards the location to the handler unchanged; GetLocation below reads it back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseLocation(object handler, LicenseLocation location)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetLicenseLocation(location);
		}

		/// <summary>
		/// ApplyStatus, ApplyStatusChange and ApplyStatusUpdate all make the identical
		/// SetLicenseStatus call on the handler, so they can be swapped for one another at any call
		/// site.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyStatus(object handler, LicenseStatus status)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetLicenseStatus(status);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyStatusChange(object handler, LicenseStatus status)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetLicenseStatus(status);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyStatusUpdate(object handler, LicenseStatus status)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetLicenseStatus(status);
		}

		/// <summary>
		/// Reads the usage mode of the given context instance; GetManagerUsageMode further down
		/// reads the LicenseManager-wide value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseUsageMode GetUsageMode(object context)
		{
			return ((LicenseContext)context).UsageMode;
		}

		/// <summary>
		/// On the base LicenseContext this returns null; only derived contexts that store keys
		/// return a saved string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSavedKey(object context, Type type, object assembly)
		{
			return ((LicenseContext)context).GetSavedLicenseKey(type, (Assembly)assembly);
		}

		/// <summary>
		/// Returns the domain this code runs in; it is the usual input for GetDomainAssemblies,
		/// GetBaseDirectory, GetSetupInfo and GetDomainData.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentDomain()
		{
			return AppDomain.CurrentDomain;
		}

		/// <summary>
		/// Returns a snapshot array of the assemblies loaded at the time of the call; assemblies
		/// loaded later are not included.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDomainAssemblies(object domain)
		{
			return ((AppDomain)domain).GetAssemblies();
		}

		/// <summary>
		/// Forwards the cast string to ComputeMd5Hex and returns its result as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ProcessText(object text)
		{
			return ComputeMd5Hex((string)text);
		}

		/// <summary>
		/// Forwards the string to FormatLicenseMessage and returns its result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object VerifyText(object text)
		{
			return FormatLicenseMessage((string)text);
		}

		/// <summary>
		/// Forwards the string to FormatTempPathMessage and returns its result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object VerifyTextSignature(object text)
		{
			return FormatTempPathMessage((string)text);
		}

		/// <summary>
		/// Counterpart of GetSavedKey; on the base LicenseContext the call stores nothing, so a
		/// later GetSavedKey there still returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSavedKey(object context, Type type, object key)
		{
			((LicenseContext)context).SetSavedLicenseKey(type, (string)key);
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when start + length exceeds the text length; for
		/// "ABCDEF", start 2 and length 3 give "CDE".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringText(object text, int start, int length)
		{
			return ((string)text).Substring(start, length);
		}

		/// <summary>
		/// Uses string inequality, which compares characters ordinally and tolerates nulls: null
		/// versus null gives false, null versus "" gives true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool NotEqualText(object first, object second)
		{
			return (string)first != (string)second;
		}

		/// <summary>
		/// Passes the six booleans, in the same order, to ComputeLicenseKey.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BuildFlags(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth)
		{
			return ComputeLicenseKey(first, second, third, fourth, fifth, sixth);
		}

		/// <summary>
		/// The enumerator starts before the first entry; MoveNextEntry must return true before
		/// GetEntryKey or GetEntryValue is used, or they throw InvalidOperationException. Changing
		/// the table during iteration invalidates it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHashtableEnumerator(object table)
		{
			return ((Hashtable)table).GetEnumerator();
		}

		/// <summary>
		/// Key of the current entry; valid only after a MoveNextEntry call that returned true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryKey(object enumerator)
		{
			return ((IDictionaryEnumerator)enumerator).Key;
		}

		/// <summary>
		/// Value of the current entry, with the same precondition as GetEntryKey.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryValue(object enumerator)
		{
			return ((IDictionaryEnumerator)enumerator).Value;
		}

		/// <summary>
		/// Returns false once the entries are exhausted; Hashtable order is not guaranteed, so
		/// callers cannot rely on a fixed sequence.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextEntry(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		/// <summary>
		/// Overwrites every element of the buffer, so its earlier content does not matter; the
		/// values come from System.Random and are predictable from its seed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FillRandomBytes(object random, object buffer)
		{
			((Random)random).NextBytes((byte[])buffer);
		}

		/// <summary>
		/// Copies length elements; overlapping ranges in the same array are handled as if through a
		/// temporary buffer, and ranges that run past either array end throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyArray(object source, int sourceIndex, object destination, int destinationIndex, int length)
		{
			Array.Copy((Array)source, sourceIndex, (Array)destination, destinationIndex, length);
		}

		/// <summary>
		/// Forwards the bytes to BlockDecryptor.Decrypt and returns its result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecryptBlock(object decryptor, object data)
		{
			return ((RuntimeLicenseProvider.BlockDecryptor)decryptor).Decrypt((byte[])data);
		}

		/// <summary>
		/// Encodes only the slice at offset for length bytes; offset 2 and length 3 over a 10-byte
		/// array give 4 characters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BytesToBase64Range(object bytes, int offset, int length)
		{
			return Convert.ToBase64String((byte[])bytes, offset, length);
		}

		/// <summary>
		/// Returns the assembly of the method that called this adapter; NoInlining keeps this frame
		/// in place, because inlining it would shift the answer one caller further up the stack.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCallingAssembly()
		{
			return Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Returns the zero-based index at which the item was appended, which equals the list's
		/// count before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToList(object list, object item)
		{
			return ((ArrayList)list).Add(item);
		}

		/// <summary>
		/// Can be null when the process was started by an unmanaged host rather than a managed
		/// executable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryAssembly()
		{
			return Assembly.GetEntryAssembly();
		}

		/// <summary>
		/// Returns the assembly that contains this adapter, independent of the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExecutingAssembly()
		{
			return Assembly.GetExecutingAssembly();
		}

		/// <summary>
		/// Replaces every ordinal occurrence; an empty oldValue throws ArgumentException, and a
		/// null newValue removes the matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		/// <summary>
		/// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListItem(object list, int index)
		{
			return ((ArrayList)list)[index];
		}

		/// <summary>
		/// Returns the names of the embedded resources, or an empty array when there are none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceNames(object assembly)
		{
			return ((Assembly)assembly).GetManifestResourceNames();
		}

		/// <summary>
		/// Uses the current culture, so results vary by locale; under Turkish rules, 'i' becomes a
		/// dotted capital I.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object text)
		{
			return ((string)text).ToUpper();
		}

		/// <summary>
		/// May return fewer bytes than requested even before the end; 0 means the end of the
		/// stream, so callers must loop until they have the count they need.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadStream(object stream, object buffer, int offset, int count)
		{
			return ((Stream)stream).Read((byte[])buffer, offset, count);
		}

		/// <summary>
		/// Number of items actually stored, not the capacity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object list)
		{
			return ((ArrayList)list).Count;
		}

		/// <summary>
		/// Forwards to GetEntryAssemblyPath and returns its result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSystemInfo()
		{
			return GetEntryAssemblyPath();
		}

		/// <summary>
		/// Directory the domain resolves assemblies from; usually the application folder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBaseDirectory(object domain)
		{
			return ((AppDomain)domain).BaseDirectory;
		}

		/// <summary>
		/// Returns false rather than throwing for null, empty or inaccessible paths.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		/// <summary>
		/// Uses Equals on each element and returns the first match, or -1 when absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfItem(object list, object item)
		{
			return ((ArrayList)list).IndexOf(item);
		}

		/// <summary>
		/// Returns the setup object from which GetPrivateBinPath reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSetupInfo(object domain)
		{
			return ((AppDomain)domain).SetupInformation;
		}

		/// <summary>
		/// Can be null when no private probing path was configured.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrivateBinPath(object setup)
		{
			return ((AppDomainSetup)setup).PrivateBinPath;
		}

		/// <summary>
		/// Returns null for a name that was never stored in the domain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDomainData(object domain, object name)
		{
			return ((AppDomain)domain).GetData((string)name);
		}

		/// <summary>
		/// Returns full paths matching the pattern in the top directory only; a missing directory
		/// throws DirectoryNotFoundException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFilePaths(object path, object pattern)
		{
			return Directory.GetFiles((string)path, (string)pattern);
		}

		/// <summary>
		/// Process-wide context that LicenseManager uses when validating components.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLicenseContext()
		{
			return LicenseManager.CurrentContext;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseUsageMode GetManagerUsageMode()
		{
			return LicenseManager.UsageMode;
		}

		/// <summary>
		/// Forwards the bytes to ProtectionHost.ApplyPayload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyPayload(object data)
		{
			eTrvi4N7OSp1c26Uyq.ProtectionHost.ApplyPayload((byte[])data);
		}

		/// <summary>
		/// Each call returns a new Process object for the running process.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentProcess()
		{
			return Process.GetCurrentProcess();
		}

		/// <summary>
		/// IntPtr.Zero when the process has no visible main window, for example in a console or
		/// service process.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntPtr GetMainWindowHandle(object process)
		{
			return ((Process)process).MainWindowHandle;
		}

		/// <summary>
		/// Forwards the string to ShowMessage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisplayMessage(object message)
		{
			ShowMessage((string)message);
		}

		/// <summary>
		/// Local time, so values move with time-zone and daylight-saving changes and with the
		/// system clock.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// Reads back the value that SetLicenseLocation stores through the same handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseLocation GetLocation(object handler)
		{
			return ((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).GetLicenseLocation();
		}

		/// <summary>
		/// Returns the handler's current LicenseStatus, as set through the ApplyStatus adapters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseStatus GetStatus(object handler)
		{
			return ((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).GetStatus();
		}

		/// <summary>
		/// The setters from here to SetCacheFlag each cast the handler and pass one value through
		/// unchanged; none validates its argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOptionFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetOptionFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetAllowFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCountValue(object handler, int value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetCountValue(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericValue(object handler, int value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetNumericValue(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagToggle(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetFlagToggle(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExpiryDate(object handler, DateTime value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetExpiryDate(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPersistFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetPersistFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLevelCode(object handler, int value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetLevelCode(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStepCount(object handler, int value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetStepCount(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStrictMode(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetStrictMode(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLimitValue(object handler, int value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetLimitValue(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRetryCount(object handler, int value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetRetryCount(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisibleFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetVisibleFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBufferSize(object handler, int value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetBufferSize(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDebugMode(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetDebugMode(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTimeoutSeconds(object handler, int value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetTimeoutSeconds(value);
		}

		/// <summary>
		/// Returns the handler's inner state object as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInnerState(object handler)
		{
			return ((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).GetInnerState();
		}

		/// <summary>
		/// Removes all entries; it is the usual step before refilling the list with AddSortedEntry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearSortedList(object list)
		{
			((SortedList)list).Clear();
		}

		/// <summary>
		/// Unlike SetSortedValue, Add throws ArgumentException when the key is already present.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSortedEntry(object list, object key, object value)
		{
			((SortedList)list).Add(key, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTrialFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetTrialFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProductName(object handler, object value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetProductName((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProductKey(object handler, object value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetProductKey((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNotifyFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetNotifyFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHiddenFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetHiddenFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReadOnlyFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetReadOnlyFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLockedFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetLockedFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOfflineFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetOfflineFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSilentFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetSilentFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForceFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetForceFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCacheSize(object handler, int value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetCacheSize(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCacheFlag(object handler, bool value)
		{
			((eMOYlN13CKHpeI1PR3.LicenseHandler)handler).SetCacheFlag(value);
		}

		/// <summary>
		/// The four Shutdown adapters each call Stop on a different nested type: SessionHandle,
		/// TimerHolder, HostHandle and DayCountTracker.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShutdownCore(object session)
		{
			((RuntimeLicenseProvider.SessionHandle)session).Stop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShutdownAgent(object agent)
		{
			((RuntimeLicenseProvider.TimerHolder)agent).Stop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShutdownHost(object host)
		{
			((RuntimeLicenseProvider.HostHandle)host).Stop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShutdownService(object tracker)
		{
			((RuntimeLicenseProvider.DayCountTracker)tracker).Stop();
		}

		/// <summary>
		/// Name without path or ".exe" extension, the form GetProcessesByName expects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProcessName(object process)
		{
			return ((Process)process).ProcessName;
		}

		/// <summary>
		/// Returns an empty array when nothing matches; the result includes the current process
		/// when its own name is passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProcessesByName(object name)
		{
			return Process.GetProcessesByName((string)name);
		}

		/// <summary>
		/// int.MinValue has no positive counterpart, so Math.Abs throws OverflowException for it;
		/// -5 gives 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AbsoluteValue(int value)
		{
			return Math.Abs(value);
		}

		/// <summary>
		/// Compares Ticks only and ignores Kind; the sign of the result, negative, zero or
		/// positive, shows whether first is earlier than, equal to or later than second.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareDates(DateTime first, DateTime second)
		{
			return DateTime.Compare(first, second);
		}

		/// <summary>
		/// Ticks comparison as in CompareDates, so equal times give true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNotEarlier(DateTime first, DateTime second)
		{
			return first >= second;
		}

		/// <summary>
		/// Constant result; this one and the three below it have no NoInlining attribute.
		/// </summary>
		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Changes how later encryptors and decryptors built from this algorithm chain blocks, so
		/// it has to be set before CreateEncryptor2 or CreateDecryptor2 is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCipherMode(object algorithm, CipherMode mode)
		{
			((SymmetricAlgorithm)algorithm).Mode = mode;
		}

		/// <summary>
		/// Same key and IV rules as CreateDecryptor2; a wrong length throws CryptographicException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateEncryptor2(object algorithm, object key, object iv)
		{
			return ((SymmetricAlgorithm)algorithm).CreateEncryptor((byte[])key, (byte[])iv);
		}

		/// <summary>
		/// UTF-16 little-endian, two bytes per character for text inside the Basic Multilingual
		/// Plane.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUnicodeEncoding()
		{
			return Encoding.Unicode;
		}

		/// <summary>
		/// With Encoding.Unicode, "AB" becomes four bytes, and no byte-order mark is added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTextBytes(object encoding, object text)
		{
			return ((Encoding)encoding).GetBytes((string)text);
		}

		/// <summary>
		/// Writes count bytes from offset; on a CryptoStream they are transformed as whole blocks
		/// fill up.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStream(object stream, object buffer, int offset, int count)
		{
			((Stream)stream).Write((byte[])buffer, offset, count);
		}

		/// <summary>
		/// Pads and writes the last partial block; a second call on the same stream throws
		/// NotSupportedException, so it runs once, before the bytes are collected with ToByteArray.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FlushCryptoStream(object stream)
		{
			((CryptoStream)stream).FlushFinalBlock();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToByteArray(object stream)
		{
			return ((MemoryStream)stream).ToArray();
		}

		/// <summary>
		/// Closing also releases the stream's resources; a CryptoStream flushes its final block
		/// first if that has not been done.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseStream(object stream)
		{
			((Stream)stream).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64(object bytes)
		{
			return Convert.ToBase64String((byte[])bytes);
		}

		/// <summary>
		/// Constant result with no NoInlining attribute, like AlwaysTrue.
		/// </summary>
		internal static bool ReturnTrue()
		{
			return true;
		}

		internal static bool ReturnFalse()
		{
			return false;
		}
	}
}
