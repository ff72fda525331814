/*
 * The site's user data, held by OlxUser.data.
 */
namespace Obsalin
{
    public class OlxUserData
    {
    }
}
