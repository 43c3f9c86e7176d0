/*
 * Shows a hero's attack area while the pointer is held on it. A press that is not over UI draws
 * the area in the hero's colour, places a marker on the hero's bottom-left grid and plays the aura
 * tween forward. Release hides both and plays the tween back.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using core;
using util;

namespace core
{
	public class AttackArea : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
	{
		BattleHero _battleHero;
		ShowAttackArea _attackArea = new ShowAttackArea();
		GameObject markChoose;
		bool _attackAreaShowed;

		void Awake()
		{
			_battleHero = GetComponent<BattleHero>();
		}

		void OnDestroy()
		{
			if (_attackAreaShowed)
			{
				_attackArea.Hide();
			}
		}

		/// <summary>
		/// Set up on the first pointer event from the map, attack area, camp and target test of the
		/// BattleHero found in Awake.
		/// </summary>
		void _EnsureAttackAreaInited()
		{
			if(!_attackArea.inited)
			{
				_attackArea.Init(_battleHero.map, _battleHero.attackArea, _battleHero.camp, _battleHero.Targetable);
			}
		}

		public void OnPointerDown( PointerEventData eventData)
		{
			_EnsureAttackAreaInited();
			// Touches over NGUI widgets are ignored on press.
			if (!UICamera.isOverUI)
			{
				// This flag links press to release and to OnDestroy, so only an area a press
				// showed gets hidden; a release after a press over UI does nothing.
				_attackAreaShowed = true;
				_attackArea.Show(_battleHero.mapUnit.leftBottom.index, _battleHero.GetAttackAreaColor());
				_ShowChooseEffect();

				if (_battleHero.auraTween != null)
				{
					_battleHero.auraTween.Play(true);
				}
			}
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			_EnsureAttackAreaInited();
			if (_attackAreaShowed)
			{
				_attackAreaShowed = false;
				_attackArea.Hide();
				_HideChooseEffect();
				_attackArea.Hide();

				if (_battleHero.auraTween != null)
				{
					_battleHero.auraTween.Play(false);
				}
			}
		}

		public void _ShowChooseEffect()
		{
			// Any earlier marker is removed first, so at most one exists at a time.
			if (markChoose != null)
			{
				_HideChooseEffect();
			}
			markChoose = SingletonObject<Game>.instance.battleService.CreateEffectFromLocal("OtherTeamMarkChoose");
			Grid grid = _battleHero.map.GetGrid(_battleHero.mapUnit.leftBottom.index);
			markChoose.transform.position=grid.anchor;
			// The marker is made 20% larger than one grid cell.
			markChoose.transform.localScale = _battleHero.map.gridSize * 1.2f;
		}

		public void _HideChooseEffect()
		{
			if (markChoose != null)
			{
				SingletonObject<Game>.instance.battleService.RemoveEffect(markChoose.transform);
				markChoose = null;
			}
		}
	}
}
