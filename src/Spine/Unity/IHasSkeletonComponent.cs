namespace Spine.Unity {

    /// <summary>
    /// Holds a reference to the skeleton component, whether it is a
    /// SkeletonRenderer, SkeletonGraphic, or other derived component.
    /// </summary>
    public interface IHasSkeletonComponent {
        /// <summary>
        /// Lets callers reach the skeleton component without knowing its concrete type.
        /// </summary>
        ISkeletonComponent SkeletonComponent { get; }
    }
}
