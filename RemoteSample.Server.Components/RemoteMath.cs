/*
 * Sums integers for remote callers and counts each finished call; because it derives from
 * MarshalByRefObject, clients reach this instance's counter through a proxy.
 */
namespace RemoteSample.Server.Components
{
    using System;
    using RemoteSample.Components;

    public class RemoteMath : MarshalByRefObject, IRemoteMath
    {
        private int callCounter = 0;

        public RemoteMath()
        {
        }

        public int Sum(params int[] a)
        {
            int result = 0;
            for (int index = 0; index <= a.Length - 1; ++index)
            {
                result = result + a[index];
            }

            // Empty input still counts and returns 0; null input throws before this line, so it is
            // not counted.
            this.callCounter++;

            return result;
        }

        public int CallCounter
        {
            get { return this.callCounter; }
        }
    }
}
