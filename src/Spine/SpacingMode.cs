/*
 * Spacing is Length, Fixed or Percent, numbered 0 to 2.
 */
namespace Spine {
	public enum SpacingMode {
		Length, Fixed, Percent
	}
}
