// Stands in for AForge.NET's AForge.IntRange and AForge.Math.Histogram (only the members this project uses).
using System;

namespace AForge {
    /// <summary>An inclusive range of integers. A struct, so copies are independent.</summary>
    public struct IntRange {
        private int min, max;

        public IntRange(int min, int max) {
            this.min = min;
            this.max = max;
        }

        public int Min { get { return min; } set { min = value; } }
        public int Max { get { return max; } set { max = value; } }
    }
}

namespace AForge.Math {
    /// <summary>Counts per value (index = value) with their statistics.</summary>
    public class Histogram {
        private int[] values;
        private int total;

        public Histogram(int[] values) {
            this.values = values;
            long sum = 0;
            for (int i = 0; i < values.Length; i++) {
                total += values[i];
                sum += (long)i * values[i];
            }
            Min = Array.FindIndex(values, v => v != 0);
            Max = Array.FindLastIndex(values, v => v != 0);
            if (Min < 0)
                Min = Max = 0;
            if (total == 0)
                return;
            Mean = (double)sum / total;
            double dev = 0;
            int acc = 0;
            Median = -1;
            for (int i = 0; i < values.Length; i++) {
                dev += (i - Mean) * (i - Mean) * values[i];
                acc += values[i];
                if (Median < 0 && acc >= (total + 1) / 2)
                    Median = i;
            }
            StdDev = System.Math.Sqrt(dev / total);
        }

        public int[] Values { get { return values; } }
        public int Min { get; private set; }
        public int Max { get; private set; }
        public double Mean { get; private set; }
        public double StdDev { get; private set; }
        public int Median { get; private set; }

        /// <summary>The range of values around the median that holds the given share of all counts.</summary>
        public IntRange GetRange(double percent) {
            int cut = (int)(total * (1 - percent) / 2);
            int n = values.Length;
            int min = 0, max = n - 1;
            for (int s = values[0]; s <= cut && min < n - 1; s += values[++min]) { }
            for (int s = values[n - 1]; s <= cut && max > 0; s += values[--max]) { }
            return new IntRange(min, max);
        }
    }
}
