/*
 * Drives the engine one frame at a time with a chosen set of held keys and checks the picture, the
 * exit path and the options window. Frame sets the keys through Keyboard's non-public SetKeys
 * method, runs one frame and reports whether every back-buffer pixel is grey.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using iProjectMotionCam;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

public class EngineTests : IDisposable
{
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static;
    Engine engine = new Engine { IsFixedTimeStep = false };

    public void Dispose()
    {
        engine.Dispose();
        // Myra binds this to the first game's device.
        typeof(Myra.Graphics2D.RenderContext).GetField("_uiRasterizerState", Hidden).SetValue(null, null);
    }

    // True when only the grey picture shows.
    bool Frame(params Keys[] keys)
    {
        typeof(Keyboard).GetMethod("SetKeys", Hidden).Invoke(null, new object[] { new List<Keys>(keys) });
        engine.RunOneFrame();
        // MonoGame's default back buffer is 800 by 480, so this array covers every pixel.
        Color[] pixels = new Color[800 * 480];
        engine.GraphicsDevice.GetBackBufferData(pixels);
        return Array.TrueForAll(pixels, pixel => pixel == Color.Gray);
    }

    [Fact]
    public void FrameShowsWebcamPicture()
    {
        Assert.True(Frame());
    }

    [Fact]
    public void TabTogglesConsoleOnPress()
    {
        // Holding Tab across two frames counts as one toggle, so the console stays shown. The
        // frame with no keys releases Tab, and the next press hides the console again.
        Assert.False(Frame(Keys.Tab));
        Assert.False(Frame(Keys.Tab));
        Frame();
        Assert.True(Frame(Keys.Tab));
    }

    [Fact]
    public void EscapeReleasesWebcamAndEndsGame()
    {
        bool released = false;
        engine.Exiting += (sender, e) => released = engine.WebcamTexture.IsDisposed;
        Frame(Keys.Escape);
        Assert.True(released);
    }

    [Fact]
    public void EachF9PressOpensSettingsWindowThatAppliesSize()
    {
        // F9 held over two frames opens one window. After the release frame, the next press opens
        // a second window, so the desktop holds two.
        Frame(Keys.F9);
        Frame(Keys.F9);
        Frame();
        Frame(Keys.F9);
        Assert.Equal(2, engine.desktop.Widgets.Count);
        // The window's stack panel holds width, height and Apply in that order, as optionsWindow
        // adds them.
        dynamic fields = ((dynamic)engine.desktop.Widgets[0]).Content.Widgets;
        fields[0].Value = 640;
        fields[1].Value = 360;
        fields[2].DoClick();
        Assert.Equal(640, engine.GraphicsDevice.Viewport.Width);
        Assert.Equal(360, engine.GraphicsDevice.Viewport.Height);
    }
}
