using UnityEngine.EventSystems;

namespace core
{
    /// <summary>
    /// A state of MoveOperate's input state machine.
    /// </summary>
    public interface IState
    {
        void Enter();
        void Exit();
        void Process(OptEvent e, PointerEventData data);
    }
}
