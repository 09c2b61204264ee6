namespace Spine {
	/// <summary>
	/// Setup is 0, the default. CurrentLayered differs from Current only in how mixing to is
	/// handled.
	/// </summary>
	public enum MixPose {
		/// <summary>Transition pose is the setup pose in mixing from, and the pose at the end time in mixing to.</summary>
		Setup,
		/// <summary>Transition pose is the current pose in mixing from.</summary>
		Current,
		/// <summary>Transition pose is the current pose in mixing from, and the first frame in mixing to, thus showing all layers in
		/// the same way as in mixing from.</summary>
		CurrentLayered
	}
}
