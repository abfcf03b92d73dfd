/// <summary>
/// The direction of a swipe.
/// </summary>
public enum SwipeDirection {
	Left,
	Right,
	Up,
	Down
}
