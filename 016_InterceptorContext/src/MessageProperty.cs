/*
 * COM-visible name and value pair, both marshalled as BSTR; Value holds the serialized text of one
 * property.
 */
using System;
using System.Runtime.InteropServices;

namespace InterceptorContext
{
	[ComVisible(true)]
	[Guid("EC7335F4-1314-4512-BE70-312B98078D17")]
	public struct MessageProperty
	{
		[MarshalAs(UnmanagedType.BStr)] internal string Id;
		[MarshalAs(UnmanagedType.BStr)] internal string Value;

		public override string ToString()
		{
			return string.Format("{{{0}: {1}}}", Id, Value);
		}
	}
}
