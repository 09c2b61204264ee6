namespace Spine.Unity {

    /// <summary>
    /// Holds a reference to the <see cref="SkeletonRenderer"/> component when a derived class has one.
    /// </summary>
    public interface IHasSkeletonRenderer {
        /// <summary>
        /// Gives access to the SkeletonRenderer a derived class holds.
        /// </summary>
        SkeletonRenderer SkeletonRenderer { get; }
    }
}
