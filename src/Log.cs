/*
 * One log entry; the session keeps its logs as a list of these.
 */
namespace Obsalin
{
    public class Log
    {
    }
}
