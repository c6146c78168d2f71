/// <summary>
/// Destination of a chase level, listed per level in LevelManager.dPosition; no value is named yet.
/// </summary>
public enum DestinationPosition {
}
