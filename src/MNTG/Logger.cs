/*
 * Forwards each log message unchanged to UnityEngine's Debug.Log.
 */
namespace Gallerex.MNTG
{
	public class Logger
	{
		public static void Log(string message)
		{
			UnityEngine.Debug.Log(message);
		}
	}
}
