/*
 * Wraps the site's user record in a single data property.
 */
namespace Obsalin
{
using System.Windows.Forms;
public class OlxUser { public OlxUserData data { get; set; }
}


}
