namespace Spine.Unity {

    /// <summary>
    /// Holds a reference to the SkeletonDataAsset asset,
    /// given a component that is set up to have one.
    /// </summary>
    public interface IHasSkeletonDataAsset {
        /// <summary>
        /// Implemented by components that are set up to hold a skeleton data asset.
        /// </summary>
        SkeletonDataAsset SkeletonDataAsset { get; }
    }
}
