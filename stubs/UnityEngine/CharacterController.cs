// Stands in for the Unity engine: a character controller (moves its transform, no physics).
namespace UnityEngine
{
    public class CharacterController : Collider
    {
    }
}
