/*
 * A target that a run looks for, kept in AppSession.Targets; it has no members, since nothing reads one.
 */
namespace Obsalin
{
	public class LeadTarget
	{
	}
}
