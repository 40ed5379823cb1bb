/*
 * Declares an empty utility class with no members.
 */
namespace ClsUtils
{
    public class Utils
    {
    }
}
