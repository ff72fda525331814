/*
 * One target to collect leads from; the session keeps its targets as a list of these.
 */
namespace Obsalin
{
    public class LeadTarget
    {
    }
}
