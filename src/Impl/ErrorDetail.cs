/*
 * Error record holding internal and external codes plus a message; Code and Detail are obsolete.
 */
using System;
using System.Runtime.InteropServices;

namespace Gallerex.Impl {

	[StructLayout(LayoutKind.Sequential)] 
	public struct ErrorDetail
	{
		[Obsolete]
		public long Code;
		public long InCode;
		public long ExCode;
		[Obsolete]
		public string Detail;
		public string Message;
	}
	
}
