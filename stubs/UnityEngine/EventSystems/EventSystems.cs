// Stand-in for Unity's UnityEngine.EventSystems drag interfaces and PointerEventData (the host
// engine is not rebuilt): no input reaches the game by itself; a host or test that wants a drag
// makes a PointerEventData and calls the handler.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}
