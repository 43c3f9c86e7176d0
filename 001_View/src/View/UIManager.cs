/*
 * Keeps a static stack of NGUI windows. CreateUI spawns a pooled page and gives it a panel depth
 * one above the last window, so it draws on top, then pushes it onto uiList. CloseUI pops the top
 * window and sets the next depth to one below it. Closing all is either immediate (despawn the
 * whole UI pool) or ordered (queue each HideWindow from top to bottom in a waterfall). Either way
 * the list and depth are reset afterwards, and a pending page may be opened. pageName carries the
 * requested page from CreateUI to OpenUI, including across an ordered close.
 */
using UnityEngine;
using util;

namespace View
{
    public class UIManager : MonoBehaviour
    {


        /// <summary>
        /// Base depth; after a reset the first window opened gets depth 11.
        /// </summary>
        private const int NGUI_DEFAULT_DEPTH = 10;//Ngui的初始序号

        private static System.Collections.Generic.List<UIViewBase> uiList = new System.Collections.Generic.List<UIViewBase>();//窗口列表
        public static int NGUI_INIT_DEPTH = NGUI_DEFAULT_DEPTH;//当前最大序号

        private static string pageName;//将要显示的UI名称

        /// <summary>
        /// 创建菜单页面
        /// </summary>
        /// <param name="uiName">Prefab名</param>
        /// <param name="isCloseAll">是否先关闭所有窗口</param>
        /// <param name="isOrder">是否按顺序关闭</param>
        public static void CreateUI(string uiName, bool isCloseAll, bool isOrder)
        {
            // A request for the page already on top is ignored; the check uses the GameObject name
            // that OpenUI assigns.
            if (uiList != null && uiList.Count > 0 && uiName.Equals(uiList[uiList.Count - 1].name))
            {
                return;
            }

            // Stored statically because in the ordered path OpenUI runs only from ResetAndOpen,
            // after the hides.
            pageName = uiName;

            if (isCloseAll)
            {
                if (isOrder)
                {
                    OrderCloseAllAndOpen();
                }
                else
                {
                    ImmediatelyCloseAllAndOpen();
                }
            }
            else
            {
                OpenUI();
            }

        }

        private static void OpenUI()
        {
            GameObject obj = ViewUtils.GreateUIPoolPrefab(pageName);

            if (obj != null)
            {
                // Starting from the default 10, the first window gets 11 and the second 12.
                NGUI_INIT_DEPTH++;//窗口序号+1
                print("NGUI_INIT_DEPTH:\t" + NGUI_INIT_DEPTH);
                obj.name = pageName;//给生成的Prefab重命名

                AdjustPanelDepth(obj, NGUI_INIT_DEPTH);//更改当前窗口的深度

                UIViewBase uiBase = obj.GetComponent<UIViewBase>();//得到Prefab上的脚本
                uiBase.Depth = NGUI_INIT_DEPTH;//设置该Prefab上附带的脚本的层级      
                uiBase.ShowWindow(null);//显示该窗口

                uiList.Add(uiBase);//加入UImanage的列表中
            }
            else
            {
                Debug.LogError("Failed to open the page!!!Page Name " + pageName);
            }
        }
        /// <summary>
        /// set next depth
        /// </summary>
        /// <param name="depth"></param>
        public static void SetDepth(int depth)
        {
            // The next OpenUI uses depth + 1, because it increments before assigning.
            NGUI_INIT_DEPTH = depth;
        }

		public static void CloseUI()
		{
			if (uiList != null && uiList.Count > 0)
			{
                uiList[uiList.Count - 1].HideWindow(null);
                // For example, closing the window at depth 12 sets the counter to 11, so the next
                // window opened gets 12 again.
                int viewDepth = uiList[uiList.Count - 1].Depth;
                uiList.RemoveAt(uiList.Count - 1);
                NGUI_INIT_DEPTH = viewDepth - 1;
			}
		}

        private static void ImmediatelyCloseAllAndOpen()
        {
            ImmediatelyCloseAll();
            OpenUI();
        }

        private static void OrderCloseAllAndOpen()
        {
            if (uiList != null && uiList.Count > 0)
            {
                // ResetAndOpen is passed to the waterfall's constructor; the list and depth are
                // reset only there, not in this loop.
                waterfall wf = new waterfall(ResetAndOpen);

                int viewCount = uiList.Count;

                for (int i = viewCount - 1; i >= 0; i--)
                {
                    wf.add(uiList[i].HideWindow);
                }
                wf.run();
            }
            else
            {
                OpenUI();
            }
        }

        /// <summary>
        /// close all window
        /// </summary>
        public static void ImmediatelyCloseAll()
        {
            // Despawns every pooled UI object without calling HideWindow on any of them, then
            // clears the list and restores the base depth.
            SingletonObject<Game>.instance.uiPoolMgr.PoolDespawnAll();
            Reset();
        }

        /// <summary>
        /// With no open windows nothing happens, and the depth counter keeps its current value.
        /// </summary>
        public static void OrderCloseAll()
        {
            if (uiList != null && uiList.Count > 0)
            {
                waterfall wf = new waterfall(Reset);

                int viewCount = uiList.Count;

                for (int i = viewCount - 1; i >= 0; i--)
                {
                    wf.add(uiList[i].HideWindow);
                }
                wf.run();
            }
        }

        private static void ResetAndOpen()
        {
            Reset();
            OpenUI();
        }

        private static void Reset()
        {
            ResetList();
            ResetDepth();
        }

        private static void ResetList()
        {
            uiList.Clear();
        }
        /// <summary>
        /// reset depth
        /// </summary>
        private static void ResetDepth()
        {
            NGUI_INIT_DEPTH = NGUI_DEFAULT_DEPTH;
        }

        /// <summary>
        /// Requires a UIPanel on the prefab root; its depth decides the NGUI draw order.
        /// </summary>
        private static void AdjustPanelDepth(GameObject go, int adjustment)
        {
            if (go != null)
            {
                UIPanel uiPane = go.GetComponent<UIPanel>();//得到Prefab上的Panel
                uiPane.depth = adjustment;
            }
        }
    }
}
