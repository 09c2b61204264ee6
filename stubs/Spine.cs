/* Stand-in for the Spine runtime: the types that the contracts in src/Spine name. Nothing calls
 * a member of them, so they are empty. */
namespace Spine
{
    public class AtlasPage
    {
    }

    public class Skeleton
    {
    }

    public class AnimationState
    {
    }
}

namespace Spine.Unity
{
    public class SkeletonDataAsset
    {
    }

    public class SkeletonRenderer
    {
    }

    public class MeshGenerator
    {
    }
}
