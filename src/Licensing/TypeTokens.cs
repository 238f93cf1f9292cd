using System;

namespace TypeLookup
{
	internal static class TypeTokens
	{
		/// <summary>
		/// The handle of the type that the metadata token e names in this module.
		/// </summary>
		internal static RuntimeTypeHandle GetTypeHandle(int e)
		{
			return typeof(TypeTokens).Module.ResolveType(e).TypeHandle;
		}
	}
}
