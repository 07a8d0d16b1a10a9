/*
 * Holds an app's version numbers and market URL as plain fields.
 */
namespace Gallerex.Impl {
	public struct AppVersion
	{
		public int latest;
		public int must;
		public int? examination;
		public string marketURL;
	}
	
}
