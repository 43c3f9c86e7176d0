/*
 * Opens a hero's info panel once the pointer has been held on the hero for 1.2 seconds. The panel
 * is hidden again when the pointer is released, when a drag begins or when the object is
 * destroyed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace core {
	public class ShowDetail : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IBeginDragHandler, IDragHandler {
		private BattleHero _battleHero;

		private bool _pointDown = false;
		private float _pressedTime;
		private bool _show = false;
		private bool isUp{
			get 
			{
				// Rows 4 and above set this flag, which is passed to ShowHeroInfo.
				return _battleHero.mapUnit.leftBottom.index.row >= 4;
			}
		}

		private void Awake() {
			_battleHero = GetComponent<BattleHero> ();
		}

		private void Start() {
		}

		private void Update() {

		}

		private void OnDestroy() {
			if (_show) {
				_Hide ();
			}
		}

		private void FixedUpdate() {
			if (_pointDown) {
				// Inside FixedUpdate, Time.deltaTime is the fixed step, so with 0.02 s steps the
				// panel appears after 60 held steps; _show stops it from being opened again on
				// every later step.
				_pressedTime += Time.deltaTime;
				if (_pressedTime >= 1.2f && !_show) {
					_Show();
				}
			}
		}

		public void OnPointerDown(PointerEventData eventData) 
		{
			_pointDown = true;
		}

		public void OnPointerUp(PointerEventData eventData) 
		{
			_pointDown = false;
			_pressedTime = 0;

			if (_show){
				_Hide ();
			}
		}

		public void OnBeginDrag(PointerEventData eventData) {
			// Starting a drag cancels the hold, so dragging a hero never opens its info.
			_pointDown = false;
			_pressedTime = 0;

			if (_show){
				_Hide ();
			}
		}

		private void _Show() {
			View.BattlePVEPage.instance.ShowHeroInfo(_battleHero.battleHeroData, _battleHero.buffComponent, _battleHero.isPlayerCtrlHero, isUp);
			_show = true;
		}

		private void _Hide () {
			View.BattlePVEPage.instance.HiddenHeroInfo ();
			_show = false;
		}

		public void OnDrag(PointerEventData eventData) {
		}
	}
}
