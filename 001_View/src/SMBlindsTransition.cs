/// <summary>
/// The blinds transition (prefab Prefab/Loading/SMBlindsTransition): each phase lasts duration
/// seconds.
/// </summary>
public class SMBlindsTransition : SMTransition {

	public float duration = 0.5f;

	protected override bool Process(float elapsedTime) {
		return elapsedTime < duration;
	}
}
