// Stand-in for the gesture plug-in, a small working replacement: the component raises OnDragMove
// each frame for every touch that moved, with its position and how far it moved.
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public delegate void DragMoveHandler(Vector2 fingerPos, Vector2 delta);

    public static event DragMoveHandler OnDragMove;

    public void Update()
    {
        foreach (Touch touch in Input.touches)
            if (touch.phase == TouchPhase.Moved) OnDragMove?.Invoke(touch.position, touch.deltaPosition);
    }
}
