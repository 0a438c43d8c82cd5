/*
 * Keeps one prototype of each enemy type from 0 to 10 in an array indexed by type. New enemies are
 * made by asking the prototype at an index to create a fresh instance of its own class.
 */
namespace testShooterv1
{
    class EnemyHash
    {
        //size of hash table
        private const int hashSize = 10;

        private Enemy[] hash;

        public EnemyHash()
        {
            hash = new Enemy[hashSize + 1];

            hash[0] = new Enemy0();
            hash[1] = new Enemy1();
            hash[2] = new Enemy2();
            hash[3] = new Enemy3();
            hash[4] = new Enemy4();
            hash[5] = new Enemy5();
            hash[6] = new Enemy6();
            hash[7] = new Enemy7();
            hash[8] = new Enemy8();
            hash[9] = new Enemy9();
            hash[hashSize] = new Enemy10();

            // Prototypes serve only as templates, so they are taken out of automatic drawing right
            // after construction.
            hash[0].RemoveFromAutoDrawSet();
            hash[1].RemoveFromAutoDrawSet();
            hash[2].RemoveFromAutoDrawSet();
            hash[3].RemoveFromAutoDrawSet();
            hash[4].RemoveFromAutoDrawSet();
            hash[5].RemoveFromAutoDrawSet();
            hash[6].RemoveFromAutoDrawSet();
            hash[7].RemoveFromAutoDrawSet();
            hash[8].RemoveFromAutoDrawSet();
            hash[9].RemoveFromAutoDrawSet();
            hash[10].RemoveFromAutoDrawSet();
        }

        /// <summary>
        /// Does no range check, so a type outside 0..10 throws IndexOutOfRangeException; typeExists
        /// tests that same range.
        /// </summary>
        public Enemy createIt(int type){
            return hash[type].create();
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
        /// Gives the slot count of 11, one more than hashSize because index hashSize is itself a
        /// slot.
        /// </summary>
        public int length
        {
            get { return hashSize + 1; }
        }
    }
}
