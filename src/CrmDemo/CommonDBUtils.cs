/*
 * Declares an empty class with no fields or methods.
 */
namespace CrmDemo
{
    class CommonDBUtils
    {
    }
}
