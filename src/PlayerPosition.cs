/// <summary>
/// Start position of a chase level; the scene controller, race start and catch branch on it.
/// </summary>
public enum PlayerPosition {
	Position1,
	Position2,
	Position3,
	Position4,
	Position5,
	Position6,
	Position7,
	Position8,
	Position9,
	Position10
}
