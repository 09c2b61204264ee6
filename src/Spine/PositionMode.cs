/*
 * A position is either Fixed (0) or Percent (1).
 */
namespace Spine {
	public enum PositionMode {
		Fixed, Percent
	}
}
