using System.Reflection;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CreatureInvaders.Tests
{
    /// <summary>
    /// The real Main, run a frame at a time under Xvfb, with the keys of each frame handed to the
    /// pad in place of the keyboard's.
    /// </summary>
    class TestGame : Main
    {
        KeyboardState keys;

        public TestGame()
        {
            IsFixedTimeStep = false;
            RunOneFrame();
        }

        protected override void ReadGamePad()
        {
            GamePad.Update(keys, default);
        }

        /// <summary>Runs frames with the keys held, then one frame with all keys up.</summary>
        public void Hold(int frames, params Keys[] held)
        {
            keys = new KeyboardState(held);
            for (int i = 0; i < frames; i++)
                RunOneFrame();
            keys = default;
            RunOneFrame();
        }

        public void Press(Keys key)
        {
            Hold(1, key);
        }

        public CreatureGame CreatureGame { get { return Get<CreatureGame>(this, "cGame"); } }
        public HomeMenu HomeMenu { get { return Get<HomeMenu>(this, "homeMenu"); } }
        public DifficultyMenu DifficultyMenu { get { return Get<DifficultyMenu>(this, "dMenu"); } }

        /// <summary>Reads a field the game keeps to itself.</summary>
        public static T Get<T>(object owner, string field)
        {
            for (System.Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new System.MissingFieldException(owner.GetType().Name, field);
        }
    }
}
