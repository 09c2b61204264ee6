namespace Spine.Unity {

    /// <summary>
    /// Defines accessors for some of the <see cref="SkeletonRenderer"/> component's properties.
    /// </summary>
	public interface ISkeletonComponent {
        SkeletonDataAsset SkeletonDataAsset { get; }
        /// <summary>
        /// Read-only accessors, so nothing can be assigned through this interface.
        /// </summary>
        Skeleton Skeleton { get; }
	}
}
