// Stand-in for a webcam and its driver: no camera is read; the picture is plain grey.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace iProjectMotionCam
{
    public class WebcamTexture : Texture2D
    {
        public VideoDevice VideoDevice = new VideoDevice("Stand-in webcam");

        public WebcamTexture(GraphicsDevice graphicsDevice) : base(graphicsDevice, 1, 1)
        {
            SetData(new[] { Color.Gray });
        }
    }

    public record VideoDevice(string Name);
}
