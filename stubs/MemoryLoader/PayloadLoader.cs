// Stand-in for the loader of the licence code's hidden payload, which is not in the repository.
// The strings it would read stay hidden: ReadConfigText gives back the offset's digits, which keeps
// every caller running without decoding anything.
using System.Reflection;

namespace MemoryLoader
{
	internal static class PayloadLoader
	{
		/// <summary>
		/// The hidden text at offset e is not available, so the offset itself is returned as text.
		/// </summary>
		internal static string ReadConfigText(int e)
		{
			return e.ToString();
		}

		internal static string GetAssemblyLocation(Assembly e)
		{
			return e.Location;
		}
	}
}
