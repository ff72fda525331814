/*
 * One lead found on the site; the session keeps its results as a list of these.
 */
namespace Obsalin
{
    public class Lead
    {
    }
}
