// Stand-in for UnityEngine.EventSystems (Unity is not rebuilt): the host delivers a click through IPointerClickHandler.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Holds no data here, unlike Unity's.
    /// </summary>
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
