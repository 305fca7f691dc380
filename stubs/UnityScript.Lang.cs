// Stand-in for the UnityScript.Lang library (no registry serves it): only what the scripts call.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(int value)
		{
			return value;
		}

		// Truncated toward zero: 13.7 gives 13.
		public static int parseInt(float value)
		{
			return (int)value;
		}
	}
}
