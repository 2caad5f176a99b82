/*
 * Groups an integer tag and a length with handle, data and context pointers in one value type.
 */
using System;

namespace NativeStructures
{
	internal struct HandleRecord
	{
		public int Tag;

		public IntPtr Handle;

		public int Length;

		public IntPtr Data;

		public IntPtr Context;
	}
}
