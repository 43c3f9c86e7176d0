/*
 * Animates one menu entry with NGUI tweens: one animation for selection and one for leaving toward
 * each side. Target positions come from inspector fields.
 */
using UnityEngine;

namespace View
{
	public class MenuComponent : MonoBehaviour
	{
		public enum Menu
		{
			One,
			Two,
			Three,
			Four,
			Five,
		}
		
		/// <summary>
		/// Name of the child under the button that holds the label faded in and out.
		/// </summary>
		const string MENUNAME = "MenuName";

		public Menu menuNO;
		public UIButton menu;
		public GameObject splitline;
		
		//Main左菜单
		public Vector3 splitlineQuitP;			//退出时splitline位置
		public Vector3 splitlineSelectedP;//选中时splitline位置
		public Vector3 menuRightQuitP; 		//划出point2
		public Vector3 menuSelectedP;			//选中出
		//sub菜单
		public Vector3 menuLeftQuitP;		//划入
		
		private UILabel menuName;

		void Awake()
		{
			if (menu != null)
			{
				// The label is looked up once. If menu is unassigned, menuName stays null and the
				// label fades are skipped.
				menuName = menu.transform.FindChild (MENUNAME).GetComponentInChildren<UILabel> (); 
			}
		}

		/// <summary>
		/// Left and right selection run the same animation.
		/// </summary>
		public void MenuSelectedLeftEffect()
		{
			MenuSelected ();
		}

		public void MenuSelectedRightEffect()
		{
			MenuSelected ();
		}
		
		void MenuSelected()
		{
			if (splitline != null)
			{
				TweenPosition.Begin (splitline, 0.1f, splitlineSelectedP);
			}
			
			if (menu != null)
			{
				TweenPosition.Begin (menu.gameObject, 0.1f, menuSelectedP);
				// The scale tweens toward 1.2 over 0.4 s. Starting from scale 1, the curve gives
				// 1.5 at 60%, 1.05 at 75% and 1.2 at the end.
				TweenScale twScale = TweenScale.Begin(menu.gameObject, 0.4f, Vector3.one * 1.2f);
				twScale.method = UITweener.Method.Linear;
				twScale.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 0f), new Keyframe(0.6f, 2.5f, 0f, 0f), new Keyframe(0.75f, 0.25f, 0f, 0f), new Keyframe(1f, 1f, 0f, 0f));
			}
			if (menuName != null)
			{
				TweenAlpha.Begin (menuName.gameObject, 0.5f, 1.0f);
			}
		}

		/// <summary>
		/// Moves the splitline to its selected position, not splitlineQuitP, and slides the menu to
		/// menuLeftQuitP.
		/// </summary>
		public void MenuQuitRightEffect()
		{
			if(splitline != null)
			{
				TweenPosition.Begin(splitline, 0.1f, splitlineSelectedP);
			}
			
			if(menu != null)
			{
				TweenPosition.Begin(menu.gameObject, 0.1f, menuLeftQuitP);
				// Returns the scale to 1 in 0.1 s, undoing the 1.2 selection scale.
				TweenScale.Begin(menu.gameObject, 0.1f, Vector3.one);
			}

			if (menuName != null)
			{
				// The label fades out in 0.1 s, faster than its 0.5 s fade-in on selection.
				TweenAlpha.Begin (menuName.gameObject, 0.1f, 0.0f);
			}
		}

		public void MenuQuitLeftEffect()
		{
			if(splitline != null)
			{
				// Quitting left uses splitlineQuitP and sends the menu to menuRightQuitP.
				TweenPosition.Begin(splitline, 0.1f, splitlineQuitP);
			}
			
			if(menu != null)
			{
				TweenPosition.Begin(menu.gameObject, 0.1f, menuRightQuitP);
				TweenScale.Begin(menu.gameObject, 0.1f, Vector3.one);
			}

			if (menuName != null)
			{
				TweenAlpha.Begin (menuName.gameObject, 0.1f, 0.0f);
			}
		}
	}
}
