namespace Spine {
	/// <summary>
	/// Values follow declaration order. Normal is 0 and is the default.
	/// </summary>
	public enum BlendMode {
		/** Normal blending: src * srcAlpha + dst * (1 - srcAlpha) */
		Normal,
		/** Additive blending: src * srcAlpha + dst */
		Additive,
		/** Multiply blending: src * dst */
		Multiply,
		/** Screen blending: 1 - (1 - src) * (1 - dst) */
		Screen
	}
}
