namespace com.calnodex.AdvRtMonitor.common {
    /// <summary>
    /// Numbers measured objects: each call hands out the next number, starting from start.
    /// </summary>
    public class Sequence {
        private int sequence;

        public Sequence(int start) {
            sequence = start;
        }

        public int GetSequenceAndIncrease() {
            return sequence++;
        }

        public void SetSequence(int value) {
            sequence = value;
        }
    }
}
