/*
 * Handles an active drag of a unit. Each drag event turns the pointer into a world point and
 * updates the pointer circle, the attack area and the path preview there. The end of the drag
 * moves the unit to the drop point, hides the path if it is shown and leaves the state.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using util;

namespace core {
	public class StatePathAndCircel : StateBase {
		private PointerEventData _data;
		public override void Enter() {
			base.Enter();
		}

        public StatePathAndCircel(PointerEventData data)
        {
            _data = data;
        }

        public override void Process(OptEvent e, PointerEventData data)
        {
            switch (e)
            {
                case OptEvent.CtrlDisable:
                    _mopt.ChangeState(new StateInit());
                    break;
                case OptEvent.Drag:
                    {
                        Vector3 pos = data.position;
                        // ScreenToWorldPoint needs the distance from the camera in z. Adding the
                        // negated camera z to the screen z of 0 gives that distance, so a camera
                        // at z = -10 projects onto the z = 0 plane. The result is then pinned to z
                        // = -0.2.
                        pos.z = pos.z + (-Camera.main.transform.position.z);
                        Vector3 worldpos = Camera.main.ScreenToWorldPoint(pos);
                        worldpos.z = -0.2f;
                        _mopt.ShowPointCircle(worldpos);

                        _mopt.ShowAttackArea(worldpos);
                        _mopt.ShowPath(worldpos);
                        break;
                    }
                case OptEvent.EndDrag:
                    {
                        Vector3 pos = data.position;
                        pos.z = pos.z + (-Camera.main.transform.position.z);
                        Vector3 worldpos = Camera.main.ScreenToWorldPoint(pos);
                        worldpos.z = -0.2f;

                        // Move is called with the drop point before the path is hidden and the
                        // state is left.
                        _mopt.Move(worldpos);

                        if (_mopt.pathShowed)
                        {
                            _mopt.HidePath();
                        }

                        _GoBack();
                        break;
                    }
                case OptEvent.PointUp:
                    // A pointer release is ignored here, because the EndDrag event finishes the
                    // move.
                    break;
                default:
                    _GoBack();
                    Debug.Log(" can not process event " + e + " in state" + StateName());
                    break;
            }

        }

		public override string StateName() {
			return "StatePathAndCircel";
		}
	}
}
