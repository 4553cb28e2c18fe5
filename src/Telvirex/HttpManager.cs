/*
 * Declares an empty HttpManager class with no members.
 */
namespace Telvirex
{
    public class HttpManager
    {
    }
}
