using System;

namespace RemoteSample.Components {
    public partial class RemoteMath : MarshalByRefObject, IRemoteMath {
        public RemoteMath() {
            callCounter = 0;
        }

        /// <summary>
        /// Sums with unchecked int arithmetic, so large totals wrap around; an empty array returns
        /// 0 and still counts as a call.
        /// </summary>
        public int Sum(params int[] a) {
            int s = 0;
            for (int i = 0; i < a.Length; ++i) {
                s += a[i];
            }

            // Incremented without locking, so concurrent remote calls can lose counts.
            ++callCounter;

            return s;
        }

        public int CallCounter {
            get {
                return callCounter;
            }
        }
    }
}
