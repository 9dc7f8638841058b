/*
 * Runs a delegate a given number of times and writes to Trace the average milliseconds per run and
 * the change in heap size.
 */
using System;
using IxmeRa.Stdlib.Debugging;
using System.Diagnostics;

namespace IxmeRa.Stdlib
{
	public static class SimpleProfiler
	{
		public static void Measure(voidmethod vm)
		{
			Measure(vm, 1);
		}
		public static void Measure(voidmethod vm, int cIterations )
		{
			Stopwatch sw = Stopwatch.StartNew();
			// A forced collection gives a settled baseline, while the final reading skips
			// collection and so includes garbage the runs left.
			long a = GC.GetTotalMemory(true );
			for (int i = 0; i < cIterations; i++)
			{
				vm.Invoke();
			}
			sw.Stop();
			Trace.WriteLine(String.Format("Time taken (per iteration) = {0}ms, memory = {1}", (double)sw.ElapsedMilliseconds / (double) cIterations, GC.GetTotalMemory(false) - a));
		}
	}
}
