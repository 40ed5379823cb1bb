/*
 * Declares an empty web application class deriving from HttpApplication.
 */
namespace ASP
{
    public class GlobalParam : System.Web.HttpApplication
    {
    }
}
