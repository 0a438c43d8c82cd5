/*
 * Keeps one prototype attack pattern per bullet type and builds new patterns by asking the
 * matching prototype to create one. The constructor fills slots 0 to 4 with AttackPattern0 through
 * AttackPattern4, each built with a zero target and origin and the SteelBall type. createIt then
 * passes the real target, origin and type to the chosen prototype's create.
 */
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
    class AttackPatternHash
    {
        const int hashSize = 4;
        private AttackPattern[] hash;

        public AttackPatternHash()
        {
            // One slot per pattern, indexed 0 to Spider's value (4); createIt maps each bullet type
            // to its slot.
            hash = new AttackPattern[(byte)BulletType.Spider + 1];
            hash[0] = new AttackPattern0(Vector2.Zero, Vector2.Zero, BulletType.SteelBall);
            hash[1] = new AttackPattern1(Vector2.Zero, Vector2.Zero, BulletType.SteelBall);
            hash[2] = new AttackPattern2(Vector2.Zero, Vector2.Zero, BulletType.SteelBall);
            hash[3] = new AttackPattern3(Vector2.Zero, Vector2.Zero, BulletType.SteelBall);
            hash[4] = new AttackPattern4(Vector2.Zero, Vector2.Zero, BulletType.SteelBall);

        }
        public AttackPattern createIt(Vector2 target, Vector2 origin, BulletType type)
        {
            // A type outside the five cases leaves index at 0, so the AttackPattern0 prototype
            // handles it.
            int index = 0;
            switch (type)
            {
                case BulletType.SteelBall:
                    index = 0;
                    break;
                case BulletType.Leaf:
                    index = 1;
                    break;
                case BulletType.Fireball:
                    index = 2;
                    break;
                case BulletType.WaterDrop:
                    index = 3;
                    break;
                case BulletType.Spider:
                    index = 4;
                    break;
            }
            return hash[index].create(target, origin, type);
        }
        public bool typeExists(int type)
        {
            // The range test runs before hash[type], so 5 or -1 return false without indexing past
            // the array.
            if (type > (byte)BulletType.Spider || type < 0 || hash[type] == null)
            {
                return false;
            }
            return true;
        }
        //Getters -------------------------------------
        public int length
        {
            // Derived from the enum rather than hash.Length; both give the same count because the
            // constructor sizes the array the same way.
            get { return (int)BulletType.Spider + 1; }
        }

    };
}
