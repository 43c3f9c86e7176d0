// Stand-in for Unity's EventSystem with a PhysicsRaycaster on the main camera and the touch input module: one
// pointer whose press, moves and release reach the IPointer*/I*DragHandler components of the objects under it,
// in Unity's order (down; begin drag and drag while moving; up, click if released over the pressed object, end drag).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.EventSystems
{
    public static class EventSystem
    {
        static PointerEventData pointer;

        // The nearest enabled collider on the main camera's ray through the screen point; NGUI's widgets (under a
        // UIPanel) are the UI camera's, not its to hit. The ray runs through ScreenToWorldPoint at two depths.
        public static GameObject Raycast(Vector2 position)
        {
            Camera cam = Camera.main;
            if (cam == null) return null;
            Vector3 a = cam.ScreenToWorldPoint(new Vector3(position.x, position.y, 0.01f));
            Vector3 b = cam.ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
            GameObject hit = null;
            float nearest = float.MaxValue;
            foreach (GameObject root in Loop.roots.ToArray())
            {
                foreach (BoxCollider box in root.GetComponentsInChildren<BoxCollider>())
                {
                    if (box.enabled && box.gameObject.GetComponentInParent<UIPanel>() == null && Hit(box, a, b, out float t) && t < nearest)
                    {
                        nearest = t;
                        hit = box.gameObject;
                    }
                }
            }
            return hit;
        }

        // Slab test in the box's own space; t is the ray parameter between the two world points (affine maps keep it).
        static bool Hit(BoxCollider box, Vector3 a, Vector3 b, out float t)
        {
            Vector3 lo3 = box.center - box.size / 2, hi3 = box.center + box.size / 2;
            Vector3 o3 = box.transform.InverseTransformPoint(a), d3 = box.transform.InverseTransformPoint(b) - o3;
            float[] o = { o3.x, o3.y, o3.z }, d = { d3.x, d3.y, d3.z }, los = { lo3.x, lo3.y, lo3.z }, his = { hi3.x, hi3.y, hi3.z };
            float min = float.MinValue, max = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float lo = los[i], hi = his[i];
                if (Mathf.Abs(d[i]) < 1e-6f)
                {
                    if (o[i] < lo || o[i] > hi) { t = 0; return false; }
                    continue;
                }
                float t1 = (lo - o[i]) / d[i], t2 = (hi - o[i]) / d[i];
                min = Mathf.Max(min, Mathf.Min(t1, t2));
                max = Mathf.Min(max, Mathf.Max(t1, t2));
            }
            t = min;
            return max >= min && max >= 0;
        }

        public static void Down(Vector2 position)
        {
            pointer = new PointerEventData { position = position, pointerEnter = Raycast(position), eligibleForClick = true };
            pointer.pointerPress = ExecuteHierarchy<IPointerDownHandler>(pointer.pointerEnter, h => h.OnPointerDown(pointer))
                ?? Handler<IPointerClickHandler>(pointer.pointerEnter);
            pointer.pointerDrag = Handler<IDragHandler>(pointer.pointerEnter);
        }

        public static void Move(Vector2 position)
        {
            if (pointer == null || ((Vector3)position - pointer.position).sqrMagnitude == 0f) return;
            pointer.position = position;
            pointer.pointerEnter = Raycast(position);
            if (pointer.pointerDrag == null) return;
            if (!pointer.dragging)
            {
                Execute<IBeginDragHandler>(pointer.pointerDrag, h => h.OnBeginDrag(pointer));
                pointer.dragging = true;
            }
            if (pointer.pointerPress != pointer.pointerDrag)
            {
                Execute<IPointerUpHandler>(pointer.pointerPress, h => h.OnPointerUp(pointer));
                pointer.eligibleForClick = false;
                pointer.pointerPress = null;
            }
            Execute<IDragHandler>(pointer.pointerDrag, h => h.OnDrag(pointer));
        }

        public static void Up()
        {
            if (pointer == null) return;
            PointerEventData p = pointer;
            pointer = null;
            Execute<IPointerUpHandler>(p.pointerPress, h => h.OnPointerUp(p));
            if (p.eligibleForClick && p.pointerPress != null && p.pointerPress == Handler<IPointerClickHandler>(p.pointerEnter))
                Execute<IPointerClickHandler>(p.pointerPress, h => h.OnPointerClick(p));
            if (p.dragging)
                Execute<IEndDragHandler>(p.pointerDrag, h => h.OnEndDrag(p));
        }

        // The first object from go up to its root with an active handler of T.
        static GameObject Handler<T>(GameObject go)
        {
            for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
                if (Handlers<T>(t.gameObject).Any()) return t.gameObject;
            return null;
        }

        static IEnumerable<T> Handlers<T>(GameObject go)
        {
            return go.GetComponents<Component>().Where(c => !(c is Behaviour b) || b.isActiveAndEnabled).OfType<T>();
        }

        static void Execute<T>(GameObject go, System.Action<T> call)
        {
            if (go == null || !go.activeInHierarchy) return;
            foreach (T h in Handlers<T>(go).ToArray())
            {
                try { call(h); }
                catch (System.Exception e) { Loop.LogException(e); }
            }
        }

        static GameObject ExecuteHierarchy<T>(GameObject go, System.Action<T> call)
        {
            GameObject target = Handler<T>(go);
            Execute(target, call);
            return target;
        }
    }
}
