/*
 * Wraps one int in a public field so that every holder of the object shares it by reference.
 */
namespace Sky.Catch.Data
{
	public class ThreadSafeInt32
	{
        public int Value;
	}
}
