// Stands in for XNACS1Lib, the teaching library the game was written on (no registry serves it):
// the window, game loop, world coordinates, drawing, motion, pad, random numbers and sound, on MonoGame.
using System;
using System.Collections.Generic;
using System.IO;
using FontStashSharp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XNACS1Lib
{
    public class XNACS1Base : Microsoft.Xna.Framework.Game
    {
        const string FontFile = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
        const float LabelSize = 2.5f; // world units

        static readonly Random random = new Random();
        static readonly Dictionary<string, SoundEffect> cues = new Dictionary<string, SoundEffect>();
        static SoundEffectInstance backgroundAudio;

        internal static DrawList AutoDrawSet = new DrawList();

        readonly Dictionary<string, Texture2D> art = new Dictionary<string, Texture2D>();
        SpriteBatch batch;
        Texture2D pixel, disc;
        FontSystem fonts;

        public static XNACS1Base Game { get; private set; }
        public static XNACS1World World { get; private set; }
        public static XNACS1GamePad GamePad { get; private set; }

        public XNACS1Base()
        {
            GraphicsDeviceManager graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 800;
            graphics.PreferredBackBufferHeight = 600;
            Game = this;
            World = new XNACS1World(800f / 600f);
            GamePad = new XNACS1GamePad();
            AutoDrawSet = new DrawList();
        }

        protected virtual void InitializeWorld() { }
        protected virtual void UpdateWorld() { }

        protected override void Initialize()
        {
            base.Initialize();
            InitializeWorld();
        }

        /// <summary>Hands the pad this frame's keyboard and pad state.</summary>
        protected virtual void ReadGamePad()
        {
            GamePad.Update(Keyboard.GetState(), Microsoft.Xna.Framework.Input.GamePad.GetState(PlayerIndex.One));
        }

        protected override void Update(GameTime gameTime)
        {
            ReadGamePad();
            UpdateWorld();
            if (!World.Paused)
            {
                foreach (XNACS1Primitive p in AutoDrawSet.Drawn())
                {
                    XNACS1Circle c = p as XNACS1Circle;
                    if (c != null && c.ShouldTravel)
                        c.Center += c.Velocity;
                }
            }
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            if (batch == null)
            {
                batch = new SpriteBatch(GraphicsDevice);
                pixel = new Texture2D(GraphicsDevice, 1, 1);
                pixel.SetData(new[] { Color.White });
                disc = Disc(64);
            }
            batch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            foreach (XNACS1Primitive p in AutoDrawSet.Drawn())
                DrawPrimitive(p);
            batch.End();
            base.Draw(gameTime);
        }

        void DrawPrimitive(XNACS1Primitive p)
        {
            float scale = GraphicsDevice.Viewport.Width / World.WorldDimension.X;
            Vector2 at = new Vector2(p.CenterX - World.WorldMin.X, World.WorldMax.Y - p.CenterY) * scale;
            Vector2 size = p.Size * scale;
            Texture2D tex = null;
            Color tint = Color.White;
            if (!string.IsNullOrEmpty(p.Texture))
            {
                if (!art.TryGetValue(p.Texture, out tex))
                {
                    using (Stream s = TitleContainer.OpenStream("Content/Resources/Textures/" + p.Texture + ".png"))
                        art[p.Texture] = tex = Texture2D.FromStream(GraphicsDevice, s);
                }
            }
            else if (p.CenterColor.A > 0)
            {
                tex = p is XNACS1Circle ? disc : pixel;
                tint = p.CenterColor;
            }
            if (tex != null)
                batch.Draw(tex, at, null, tint, -MathHelper.ToRadians(p.RotateAngle),
                    new Vector2(tex.Width, tex.Height) / 2, size / new Vector2(tex.Width, tex.Height), SpriteEffects.None, 0);
            if (!string.IsNullOrEmpty(p.Label))
            {
                if (fonts == null)
                {
                    fonts = new FontSystem(new FontSystemSettings { PremultiplyAlpha = false });
                    fonts.AddFont(File.ReadAllBytes(FontFile));
                }
                SpriteFontBase font = fonts.GetFont(LabelSize * scale);
                batch.DrawString(font, p.Label, at - font.MeasureString(p.Label) / 2, Color.Black);
            }
        }

        Texture2D Disc(int size)
        {
            Color[] data = new Color[size * size];
            float r = size / 2f;
            for (int i = 0; i < data.Length; i++)
            {
                Vector2 d = new Vector2(i % size + 0.5f - r, i / size + 0.5f - r);
                data[i] = d.Length() <= r ? Color.White : Color.Transparent;
            }
            Texture2D t = new Texture2D(GraphicsDevice, size, size);
            t.SetData(data);
            return t;
        }

        /// <summary>A whole number in [min, max).</summary>
        public static int RandomInt(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float RandomFloat()
        {
            return (float)random.NextDouble();
        }

        /// <summary>a + r * (b - a) with r in [0, 1); the bounds may come in either order.</summary>
        public static float RandomFloat(float a, float b)
        {
            return a + RandomFloat() * (b - a);
        }

        static SoundEffect Cue(string name)
        {
            SoundEffect cue;
            if (!cues.TryGetValue(name, out cue))
            {
                using (Stream s = TitleContainer.OpenStream("Content/Resources/Audio/" + name + ".wav"))
                    cues[name] = cue = SoundEffect.FromStream(s);
            }
            return cue;
        }

        /// <summary>Plays the named sound once; when every voice is busy the cue is skipped.</summary>
        public static void PlayACue(string name)
        {
            try
            {
                Cue(name).Play();
            }
            catch (InstancePlayLimitException)
            {
            }
        }

        /// <summary>Loops the named sound at the volume in place of what played; null stops it.</summary>
        public static void PlayBackgroundAudio(string name, float volume)
        {
            if (backgroundAudio != null)
                backgroundAudio.Stop();
            backgroundAudio = null;
            if (name == null)
                return;
            backgroundAudio = Cue(name).CreateInstance();
            backgroundAudio.IsLooped = true;
            backgroundAudio.Volume = volume;
            backgroundAudio.Play();
        }
    }
}
