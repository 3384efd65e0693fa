/*
 * One entry of a run's log, kept in AppSession.Logs; it has no members, since nothing reads one.
 */
namespace Obsalin
{
	public class Log
	{
	}
}
