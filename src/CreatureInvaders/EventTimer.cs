/*
 * Counts frames: the owner calls incrementTimer once per update and compares time with Interval.
 * reset zeroes the count but keeps the interval, which the owner may change.
 */
namespace CreatureInvaders
{
    class EventTimer
    {
        private int timer, interval;
        public EventTimer()
        {
            this.timer = 0;
            this.interval = 0;
        }
        public EventTimer(int newInterval)
        {
            this.timer = 0;
            this.interval = newInterval;
        }
        public void incrementTimer()
        {
            this.timer++;
        }

        public void reset()
        {
            this.timer = 0;
        }
        public int time
        {
            get { return this.timer; }
        }
        public int Interval
        {
            get { return this.interval; }
            set { this.interval = value; }
        }
    }
}
