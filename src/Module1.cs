/*
 * The code wraps its own string literals in SERT; it hands the text back unchanged.
 */
namespace Obsalin
{
	public static class Module1
	{
		public static string SERT(string text, int key)
		{
			return text;
		}
	}
}
