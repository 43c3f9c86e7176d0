/*
 * Draws a dotted arc while the user drags from this object. Start adds a disabled LineRenderer
 * with a tiled dotted material and creates hidden ring and touch markers. OnBeginDrag shows both
 * markers at the object. OnDrag moves the touch marker to the pointer and, once the pointer is at
 * least one unit away, samples View.ParabolaController into the line. OnEndDrag hides the line and
 * markers.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace core
{
/// <summary>
/// A collider lets event-system raycasts hit this object, so the drag handlers can receive events.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class TestLine : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    
    #region 属性

    //连线
    private LineRenderer lineRenderer;
    private Material dottedLine;

    //圆环预设体
    private GameObject circle_Ring_Pref;

    //触摸预设体
    private GameObject circle_Touch_Pref;
    

    #endregion

    #region 事件

    /// <summary>
    /// Starting with an empty delegate means the event can be raised without a null check.
    /// </summary>
    public event util.functional<Grid> moveEvent = delegate (Grid a) {};

    #endregion


    
    private Vector3 posCircleStart, posCircleEnd;//起点和终点，以便计算向量间距--

    public Transform arrow;
    // Use this for initialization
    void Start()
    {
        lineRenderer = gameObject.AddComponent<LineRenderer>() as LineRenderer;
        lineRenderer.enabled = false;

        //初始化游标预设体
        dottedLine = new Material(Shader.Find("slg/LinePoint"));
        dottedLine.mainTexture = (Resources.Load("Textures/dotted_line")) as Texture;
        lineRenderer.material = dottedLine;
        lineRenderer.SetWidth(0.25f, 0.25f);

        //创建环预设体
        GameObject ring_Prefab = (Resources.Load("Prefab/Circle_Ring")) as GameObject;
        circle_Ring_Pref = Instantiate(ring_Prefab, Vector3.zero, Quaternion.identity) as GameObject;

        //创建触摸预设体
        GameObject touch_Prefab = (Resources.Load("Prefab/Circle_Touch")) as GameObject;
        circle_Touch_Pref = Instantiate(touch_Prefab, Vector3.zero, Quaternion.identity) as GameObject;

        circle_Ring_Pref.SetActive(false);
        circle_Touch_Pref.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
    }
    //开始拖拽
    public void OnBeginDrag(PointerEventData eventData)
    {
        posCircleStart = transform.position;
        // Start, end and markers all share z = -0.2, so distances are measured in that plane only.
        posCircleStart.z = -0.2f;

        circle_Ring_Pref.transform.position = posCircleStart;
        circle_Ring_Pref.SetActive(true);

        circle_Touch_Pref.transform.position = posCircleStart;
        circle_Touch_Pref.SetActive(true);
    }

    //拖动中--
    public void OnDrag(PointerEventData eventData)
    {
        // The line stays hidden unless this drag step reaches the distance check below, so short
        // drags show no arc.
        lineRenderer.enabled = false;
        
        Vector3 pos = eventData.position;
        // Screen z becomes the camera's distance to world z = 0, the depth ScreenToWorldPoint
        // needs to place the pointer there.
        pos.z += -(Camera.main.transform.position.z);
        posCircleEnd = Camera.main.ScreenToWorldPoint(pos);
        posCircleEnd.z = -0.2f;

        circle_Touch_Pref.transform.position = posCircleEnd;
       
        Vector3 dir = (posCircleEnd - posCircleStart).normalized;

        float dis = (posCircleEnd - posCircleStart).magnitude;

        if (dis >= 1f)
        {
            // Longer arcs get more segments. For dis = 2.7, count = 5, giving 6 vertices at t = 0,
            // 0.2, ..., 1.
            int count = (int)dis + 3;
            lineRenderer.SetVertexCount(count + 1);
            // The third argument grows with distance; for dis = 2 it is 7.
            View.ParabolaController.instance.Init(posCircleStart, posCircleEnd, dis * 3.5f, 1);
        
            for (int i = 0; i <= count; i++)
            {
                Vector3 point = View.ParabolaController.instance.GetPointAtTime(i * 1f / count);

                lineRenderer.SetPosition(i, point);
            }
            // Texture tiling scales with length, so the dots keep roughly even spacing as the arc
            // stretches.
            dottedLine.SetFloat("_TilingX", dis * 2.5f);
            lineRenderer.enabled = true;
        }
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        lineRenderer.SetPosition(1, Vector3.zero);
        lineRenderer.enabled = false;
        
        circle_Ring_Pref.SetActive(false);
        circle_Touch_Pref.SetActive(false);

        Vector3 pos = eventData.position;
        pos.z += -(Camera.main.transform.position.z);
        Vector3 end = Camera.main.ScreenToWorldPoint(pos);

        end.z = -0.2f;
    }
}
}
