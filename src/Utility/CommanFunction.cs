/*
 * Shared functions of the Component classes. Each class keeps an instance, but none of its
 * members is called yet.
 */


namespace Utility
{
    public class CommanFunction
    {
        public CommanFunction()
        {
        }
    }
}
