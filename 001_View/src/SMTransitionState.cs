/// <summary>
/// Phase of a scene transition: Out covers the old scene, Hold while the next loads, In uncovers.
/// </summary>
public enum SMTransitionState
{
    In,
    Hold,
    Out,
}
