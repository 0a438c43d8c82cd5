using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Microsoft.Xna.Framework.Media;

namespace CreatureInvaders
{
    /// <summary>
    /// This class is similar to a dictionary of different types of enemies.  It will create different enemies based on first the 
    /// index provided, then a number of semi random variables.  All enemies are added to a general enemy list and are updated, and
    /// possibly destroyed in the main game file.
    /// </summary>
    class EnemyHash
    {
        /// <summary>
        /// Valid types are 0 to hashSize inclusive, so the array holds hashSize + 1 entries.
        /// </summary>
        private const int hashSize = 10;
        private Enemy[] hash;
        public EnemyHash()
        {
            this.hash = new Enemy[hashSize + 1];
            // Each entry is a hidden prototype used only to create fresh instances of its type.
            this.hash[0] = new Enemy0();
            this.hash[1] = new Enemy1();
            this.hash[2] = new Enemy2();
            this.hash[3] = new Enemy3();
            this.hash[4] = new Enemy4();
            this.hash[5] = new Enemy5();
            this.hash[6] = new Enemy6();
            this.hash[7] = new Enemy7();
            this.hash[8] = new Enemy8();
            this.hash[9] = new Enemy9();
            this.hash[10] = new Enemy10();
            this.hash[0].Hide();
            this.hash[1].Hide();
            this.hash[2].Hide();
            this.hash[3].Hide();
            this.hash[4].Hide();
            this.hash[5].Hide();
            this.hash[6].Hide();
            this.hash[7].Hide();
            this.hash[8].Hide();
            this.hash[9].Hide();
            this.hash[10].Hide();

        }

        /// <summary>
        /// No range check is done here. Call typeExists first, or an out-of-range type throws.
        /// </summary>
        public Enemy createIt(int type)
        {
            Enemy temp = hash[type].create();
            temp.Show();
            return temp;
        }

        public bool typeExists(int type)
        {
            if (type > hashSize || type < 0 || hash[type] == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Number of slots, which is hashSize + 1.
        /// </summary>
        public int length
        {
            get { return hashSize + 1; }
        }
    }
}
