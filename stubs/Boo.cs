// Stand-in for the Boo runtime, which no registry serves: only the string join the converted scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition (string left, string right)
		{
			return left + right;
		}
	}
}
