/*
 * Sums integers on a MarshalByRefObject, so callers can reach one shared instance by reference
 * through IRemoteMath, which also counts each completed sum.
 */
namespace RemoteSample.Components
{
    public interface IRemoteMath
    {
        int Sum(params int[] a);
        int CallCounter { get; }
    }

    public class RemoteMath : System.MarshalByRefObject, IRemoteMath
    {
        private int callCounter;

        public RemoteMath() => callCounter = 0;

        public int Sum(params int[] a)
        {
            var result = 0;
            for (var i = 0; i <= (a.Length - 1); i++)
                result += a[i];

            // Incremented only after the loop, so a null array throws without counting; an empty
            // array returns 0 and still counts.
            callCounter++;
            return result;
        }

        public int CallCounter
        {
            get => callCounter;
        }
    }
}
