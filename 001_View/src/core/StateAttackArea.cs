/*
 * State entered while the player presses a unit to see its attack range. Enter marks the unit as
 * chosen and shows the area. Releasing returns to StateInit, and a control toggle switches to
 * StateCtrlable when the unit can be controlled.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using util;

namespace core {
	public class StateAttackArea : StateBase {
		private PointerEventData _data;

        public StateAttackArea(PointerEventData data)
        {
            _data = data;
        }

		public override void Enter() {
			base.Enter();
			_mopt.MarkChoose ();
			_mopt.ShowAttackArea ();
		}

		public override void Process(OptEvent e, PointerEventData data) {
			switch (e) {
				case OptEvent.PointUp:
					_mopt.ChangeState (new StateInit ());
					break;
				case OptEvent.CtrlEnable:
				case OptEvent.CtrlDisable:
					// If canCtrl is false, the event is dropped and this state is kept.
					if (_mopt.canCtrl) {
						_mopt.ChangeState (new StateCtrlable ());
					}
					break;
				default:
					_GoBack ();
					Debug.Log (" can not process event " + e + " in state " + StateName ());
					break;
			}

		}

		public override string StateName() {
			return "StateAttackArea";
		}

	}
}
