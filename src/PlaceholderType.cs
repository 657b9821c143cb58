/*
 * Declares an empty class, with no members, in the year configuration namespace.
 */
namespace M_P_YEARCONFIG
{
    public class PlaceholderType
    {
    }
}
