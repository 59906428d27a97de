/*
 * Builds a Myra window with two integer spin buttons, preset to the current back-buffer width and
 * height, and an Apply button that writes both values back and applies them to the graphics
 * device.
 */
using Myra.Graphics2D.UI;

namespace iProjectMotionCam
{
    class optionsWindow : Window
    {
        Engine engine;

        public optionsWindow(Engine engine)
        {
            this.engine = engine;
            Title = "Options";
            SpinButton width = new SpinButton { Integer = true, Value = engine.graphics.PreferredBackBufferWidth };
            SpinButton height = new SpinButton { Integer = true, Value = engine.graphics.PreferredBackBufferHeight };
            Button apply = Button.CreateTextButton("Apply");
            apply.Click += (sender, e) =>
            {
                engine.graphics.PreferredBackBufferWidth = (int)width.Value;
                engine.graphics.PreferredBackBufferHeight = (int)height.Value;
                engine.graphics.ApplyChanges();
            };
            Content = new VerticalStackPanel { Widgets = { width, height, apply } };
        }

        public void Show()
        {
            // Shows the window on the engine's desktop, so Engine.LoadContent must already have
            // created that desktop.
            Show(engine.desktop);
        }
    }
}
