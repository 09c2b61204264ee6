/*
 * Exposes a Skeleton and three bone-update events, each an UpdateBonesDelegate receiving the
 * animation.
 */
namespace Spine.Unity {
    public interface ISkeletonAnimation {
        Skeleton Skeleton { get; }
        event UpdateBonesDelegate UpdateLocal;
        event UpdateBonesDelegate UpdateWorld;
        event UpdateBonesDelegate UpdateComplete;
    }
}
