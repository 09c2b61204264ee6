/*
 * Two mixing directions, In (0) and Out (1).
 */
namespace Spine {
	public enum MixDirection {
		In, Out
	}
}
