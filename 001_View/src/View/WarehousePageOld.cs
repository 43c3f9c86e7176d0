/*
 * Older warehouse view whose InitUI is empty; it keeps a singleton and, on entry, raises its three
 * tab panels one depth above the main panel before running the base animation.
 */
using UnityEngine;

namespace View{
	public class WarehousePageOld : UIViewBase
	{
		public static WarehousePageOld instance;

		public UIPanel uiPanel;
		public UIPanel tabPanel1;
		public UIPanel tabPanel2;
		public UIPanel tabPanel3;

		private void Awake()
		{
			if (instance != null && instance != this)
			{
				Destroy(gameObject);
			}
			else
			{
				instance = this;
			}
		}
		
		void Start()
		{
			InitUI();
		}

		public override void InitUI ()
		{

		}

		public override void EnterAnimation (EventDelegate.Callback onComplete)
		{
			int newDepth = uiPanel.depth + 1;
			tabPanel1.depth = newDepth;
			tabPanel2.depth = newDepth;
			tabPanel3.depth = newDepth;
			UIManager.SetDepth(newDepth);
			base.EnterAnimation (onComplete);
		}
	}
}
