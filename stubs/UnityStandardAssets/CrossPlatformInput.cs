// Stands in for the standard assets' cross-platform input namespace, which EnemyColliders names
// but never calls.
namespace UnityStandardAssets.CrossPlatformInput
{
}
