/*
 * Delegate types: an event name with arguments, and a path with an object.
 */
namespace FriendPokerDelegates
{
    public delegate void MultiArgsDelegate(string evt, params object[] args);
    public delegate void ObjectDelegate(string path, object obj);
}
