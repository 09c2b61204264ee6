namespace Spine.Unity {

    /// <summary>
    /// Holds a reference to the skeleton Animation State component, whether it is a
    /// SkeletonAnimation, SkeletonGraphic, or other derived component.
    /// </summary>
    public interface IAnimationStateComponent {
        /// <summary>
        /// Exposes the AnimationState of whichever component implements this.
        /// </summary>
        AnimationState AnimationState { get; }
    }
}
