/*
 * The user's data that OlxUser wraps; it has no members, since nothing reads one.
 */
namespace Obsalin
{
	public class OlxUserData
	{
	}
}
