/*
 * Wraps a single OlxUserData in the property data, which stays null until set.
 */
namespace Obsalin
{
	public class OlxUser
	{
		public OlxUserData data { get; set; }
		public OlxUser()
		{
		}
	}
}
