/*
 * Shows a drag indicator: a touch circle follows the drag point and, on request, a dotted arc runs
 * from the drag start to the current point. Awake keeps one instance reachable through the static
 * field. Start builds the LineRenderer, material and circle objects, so Init, StartDrag and Drag
 * depend on Start having run. StartDrag records the start point, Drag moves the circle and
 * rebuilds the arc from ParabolaController points on each call, and EndDrag hides the line and the
 * touch circle.
 */
using UnityEngine;

namespace View
{
	public class DirectionLineComponent : MonoBehaviour
	{
		public static DirectionLineComponent instance;

		LineRenderer lineRenderer;
		
		Material dottedLine;
		
		GameObject circle_Ring_Pref;

		GameObject circle_Touch_Pref;
		
		Vector3 posCircleStart;
		Vector3 posCircleEnd;
		
		void Awake()
		{
			if (instance != null && instance != this )
			{
				// A second copy destroys its own game object, so the static instance stays the
				// first one.
				Destroy( this.gameObject );
			}
			else
			{
				instance = this;
			}
		}
		
		void Start()
		{
			lineRenderer = gameObject.AddComponent<LineRenderer>();	
			lineRenderer.enabled = false;
			
			dottedLine = new Material(Shader.Find("slg/LinePoint"));
			dottedLine.mainTexture = Resources.Load("Textures/indicate02")as Texture;
			lineRenderer.material = dottedLine;

			lineRenderer.SetWidth(1.0f, 1.0f);

			//GUI
			GameObject circleRingPref = Resources.Load("Prefab/Circle_Ring")as GameObject;
			circle_Ring_Pref =  Instantiate(circleRingPref, Vector3.zero, Quaternion.identity) as GameObject;
			
			GameObject circleTouchPref = Resources.Load("Prefab/Circle_Touch")as GameObject;
			circle_Touch_Pref =  Instantiate(circleTouchPref, Vector3.zero, Quaternion.identity) as GameObject;
			
			circle_Ring_Pref.SetActive(false);
			circle_Touch_Pref.SetActive(false);
		}
		
		public void Init(Vector3 scale)
		{
			circle_Ring_Pref.transform.localScale = new Vector3 
			{ 
				x = scale.x,
				y = scale.y,
				z = 1.0f
			};

			circle_Touch_Pref.transform.localScale = new Vector3 
			{ 
				x = scale.x,
				y = scale.y,
				z = 1.0f
			};
		}
		
		public void StartDrag(Vector3 target)
		{
			posCircleStart = target;
			// The start point is pinned at z = -0.2, while the end point keeps the z of the
			// incoming target.
			posCircleStart.z = -0.2f;
			
			circle_Touch_Pref.transform.position = posCircleStart;
			circle_Touch_Pref.SetActive(true);
		}
		
		public void Drag(Vector3 moveTarget, bool isIndicate)
		{
			// The line is hidden first, so it shows only when isIndicate is set and the drag is at
			// least 1 unit long.
			lineRenderer.enabled = false;
			
			posCircleEnd = moveTarget;
			circle_Touch_Pref.transform.position = posCircleEnd;
			
			if ( isIndicate )
			{
				Vector3 moveDir = (posCircleEnd - posCircleStart).normalized;
				
				float dis = (posCircleEnd - posCircleStart).magnitude;
				if (dis >= 1.0f)
				{
					// The vertex count grows with distance. For dis = 4.6 it is 7 segments and 8
					// positions, sampled at t = 0, 1/7, … 1.
					int vertexCount = (int)dis + 3;
					lineRenderer.SetVertexCount(vertexCount + 1);
					// ParabolaController is re-initialised on every call with the current
					// endpoints before it is sampled.
					ParabolaController.instance.Init(posCircleStart, posCircleEnd, dis * 3.5f, 1.0f);
					for (int i = 0; i <= vertexCount; i++)
					{
						Vector3 centerPos = ParabolaController.instance.GetPointAtTime((float)i / (float)vertexCount);
						lineRenderer.SetPosition(i, centerPos);
					}
					
					// The texture tiling along the line follows the drag distance in units.
					dottedLine.SetFloat("_TilingX", dis);
					lineRenderer.enabled = true;
					
				}
			}
		}
		
		public void EndDrag()
		{
			// The null checks let EndDrag run even before Start has created these objects.
			if ( lineRenderer != null )
				lineRenderer.enabled = false;
			
			if ( circle_Touch_Pref != null )
				circle_Touch_Pref.SetActive(false);
		}
	}
}
