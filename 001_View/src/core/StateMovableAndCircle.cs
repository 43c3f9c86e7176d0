/*
 * State entered when a unit can be moved: Enter sets up the pointer circle. A drag hands over to
 * StatePathAndCircel with the drag data, and losing control returns to StateInit. Any other event
 * is only logged, and the state stays.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace core {
	public class StateMovableAndCircle : StateBase {
		private PointerEventData _data;
		public override void Enter() {
			base.Enter();
			_mopt.InitPointCircle();
		}

        public StateMovableAndCircle(PointerEventData data)
        {
            _data = data;
        }

		public override void Process(OptEvent e, PointerEventData data) {
			switch (e) {
				case OptEvent.CtrlDisable:
					_mopt.ChangeState (new StateInit ());
					break;
				case OptEvent.Drag:
					_mopt.ChangeState (new StatePathAndCircel (data));
					break;
				default:
					Debug.Log (" can not process event " + e + " in state" + StateName ());
					break;
			}
		}

		public override string StateName() {
			return "StateMovableAndCircle";
		}
	}
}
