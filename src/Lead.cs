/*
 * A lead that a run finds and keeps in AppSession.Results; it has no members, since nothing reads one.
 */
namespace Obsalin
{
	public class Lead
	{
	}
}
