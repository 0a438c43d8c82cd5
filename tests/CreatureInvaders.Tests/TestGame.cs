using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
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

        /// <summary>
        /// Each game is left open to the end of the run, and held so that no finalizer frees its
        /// graphics: MonoGame closes its OpenAL device when a game is disposed, and no later game
        /// in the same process opens it again.
        /// </summary>
        static readonly List<TestGame> open = new List<TestGame>();

        protected override void Dispose(bool disposing)
        {
            open.Add(this);
        }

        protected override void ReadGamePad()
        {
            GamePad.Update(keys, default);
        }

        /// <summary>Runs frames with the keys held; only the last is drawn.</summary>
        public void Hold(int frames, params Keys[] held)
        {
            keys = new KeyboardState(held);
            for (int i = 0; i < frames; i++)
            {
                if (i < frames - 1)
                    SuppressDraw();
                RunOneFrame();
            }
        }

        /// <summary>A frame with the key down, then one with it up.</summary>
        public void Press(Keys key)
        {
            Hold(1, key);
            Hold(1);
        }

        public CreatureGame CreatureGame { get { return Get<CreatureGame>(this, "cGame"); } }
        public HomeMenu HomeMenu { get { return Get<HomeMenu>(this, "homeMenu"); } }
        public DifficultyMenu DifficultyMenu { get { return Get<DifficultyMenu>(this, "dMenu"); } }
        public Player Player { get { return CreatureGame.player; } }
        public List<Enemy> Enemies { get { return Get<List<Enemy>>(CreatureGame, "enemyList"); } }
        public List<Bullet> EnemyBullets { get { return Get<List<Bullet>>(CreatureGame, "enemyBulletList"); } }
        public List<Bullet> PlayerBullets { get { return Get<List<Bullet>>(CreatureGame, "playerBulletList"); } }

        /// <summary>Puts a live enemy bullet in play, as an attack pattern would.</summary>
        public Bullet Fire(Vector2 at, Vector2 direction, float speed)
        {
            Bullet b = CreatureGame.BulletPool.GetItem();
            b.Type = BulletType.SteelBall;
            b.Origin = at;
            b.VelocityDirection = direction;
            b.Speed = speed;
            b.ShouldTravel = true;
            b.Behavior = new MovementBehaviorStraight(0, 0, direction);
            b.Show();
            EnemyBullets.Add(b);
            return b;
        }

        /// <summary>Reads a field the game keeps to itself.</summary>
        public static T Get<T>(object owner, string field)
        {
            for (System.Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new System.MissingFieldException(owner.GetType().Name, field);
        }

        public static void Set(object owner, string field, object value)
        {
            owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, value);
        }
    }
}
