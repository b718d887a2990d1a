// Stands in for the Unity engine: UnityEngine.WebCamTexture. There is no camera here: Play marks
// it playing and the image stays empty.
namespace UnityEngine
{
    public sealed class WebCamTexture : Texture
    {
        public WebCamTexture(int requestedWidth, int requestedHeight, int requestedFPS)
        {
            textureWidth = requestedWidth;
            textureHeight = requestedHeight;
            this.requestedFPS = requestedFPS;
        }

        public float requestedFPS { get; private set; }

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
