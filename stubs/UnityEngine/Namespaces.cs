// Stand-ins for outside code that the game only names: UnityEngine.Events and DOTween (DG.Tweening) by `using`
// (a namespace exists for the compiler only with a type in it), Anima2D's SpriteMesh as a type.
namespace UnityEngine.Events
{
    internal static class NamespaceMarker
    {
    }
}

namespace DG.Tweening
{
    internal static class NamespaceMarker
    {
    }
}

namespace Anima2D
{
    public class SpriteMesh
    {
    }
}
