// Stands in for the Unity engine: UnityEngine.AsyncOperation. Work here is done at once, so an
// operation is done when it is handed out.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone
        {
            get { return true; }
        }

        public float progress
        {
            get { return 1f; }
        }
    }
}
