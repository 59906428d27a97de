/*
 * Runs a MonoGame game loop that passes keyboard input to Controls on each update and, on each
 * draw, stretches the webcam texture over the viewport before drawing the console and the Myra
 * desktop on top. LoadContent must run before Update or Draw, since it creates the console,
 * texture, sprite batch and desktop they use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Myra.Graphics2D.UI;

namespace iProjectMotionCam
{
    public class Engine : Game
    {
        public GraphicsDeviceManager graphics;
        public WebcamTexture WebcamTexture;
        public Desktop desktop;
        SpriteBatch spriteBatch;
        Controls controls = new Controls();
        DevConsole devConsole;

        public Engine()
        {
            graphics = new GraphicsDeviceManager(this);
            IsMouseVisible = true;
        }

        static void Main()
        {
            new Engine().Run();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            WebcamTexture = new WebcamTexture(GraphicsDevice);
            devConsole = new DevConsole(Services);
            // Myra must be given the game before a Desktop is created.
            Myra.MyraEnvironment.Game = this;
            desktop = new Desktop();
        }

        protected override void Update(GameTime gameTime)
        {
            controls.KeyboardControl(this, devConsole);
        }

        protected override void Draw(GameTime gameTime)
        {
            spriteBatch.Begin();
            // Drawing into the viewport bounds scales the texture to fill the back buffer,
            // whatever the texture's own size.
            spriteBatch.Draw(WebcamTexture, GraphicsDevice.Viewport.Bounds, Color.White);
            spriteBatch.End();
            devConsole.Draw(spriteBatch, this);
            desktop.Render();
        }
    }
}
