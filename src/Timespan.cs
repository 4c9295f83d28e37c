/*
 * Wraps a single long Time value, zero until set.
 */
namespace memberClient
{
    public class Timespan
    {
        private long time;
        public long Time
        {
            get { return time; }
            set { time = value; }
        }
	
    }
}
