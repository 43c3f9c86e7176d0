namespace core
{
    /// <summary>
    /// Input events that MoveOperate feeds to its current state.
    /// </summary>
    public enum OptEvent
    {
        PointDown,
        PointUp,
        Click,
        DoubleClick,
        BeginDrag,
        Drag,
        EndDrag,
        CtrlEnable,
        CtrlDisable,
    }
}
