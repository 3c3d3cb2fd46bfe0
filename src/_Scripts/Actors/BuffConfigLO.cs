/*
 * Declares an empty class, BuffConfigLO, inside the Actor namespace.
 */
namespace Actor
{
    public class BuffConfigLO
    {
    }
}
