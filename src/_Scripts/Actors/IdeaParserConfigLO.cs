/*
 * Declares an empty class, IdeaParserConfigLO, inside the Actor namespace.
 */
namespace Actor
{
    public class IdeaParserConfigLO
    {
    }
}
