// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here:
// only the members that the SDK uses, so that its code builds and runs without Unity.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		IPhonePlayer,
		Android
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			// Writes to standard output, unlike Unity, which writes to its console and log.
			System.Console.WriteLine(message);
		}
	}
}
