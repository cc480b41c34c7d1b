namespace com.dortalix.jalrelor.misc.parallel
{
    using System.Collections.Concurrent;
    using ArrayList = java.util.ArrayList;
    using Callable = java.util.concurrent.Callable;
    using Collection = java.util.Collection;
    using ExecutionException = java.util.concurrent.ExecutionException;
    using Iterator = java.util.Iterator;
    using List = java.util.List;
    using RejectedExecutionException = java.util.concurrent.RejectedExecutionException;

    /// <summary>
    /// Runs tasks on a fixed pool of worker threads, by default one per available processor, and waits for
    /// all of them. A run in which any task fails ends in a MultipleExecutionException that holds
    /// every result and every failure.
    /// </summary>
    public class ParallelExecutor : java.lang.Object
    {
        private readonly BlockingCollection<System.Action> queue = new BlockingCollection<System.Action>();
        private readonly int nThreads;

        public ParallelExecutor() : this("ParallelExecutor")
        {
        }

        /// <summary>
        /// The worker threads are named after the given name.
        /// </summary>
        public ParallelExecutor(string name) : this(name, java.lang.Runtime.getRuntime().availableProcessors())
        {
        }

        /// <summary>
        /// Runs the tasks on nThreads worker threads, named after the given name.
        /// </summary>
        public ParallelExecutor(string name, int nThreads)
        {
            this.nThreads = nThreads;
            for (int i = 0; i < nThreads; ++i)
            {
                var worker = new System.Threading.Thread(Work) { IsBackground = true, Name = name + "-" + (i + 1) };
                worker.Start();
            }
        }

        private void Work()
        {
            foreach (System.Action task in queue.GetConsumingEnumerable())
            {
                task();
            }
        }

        /// <summary>
        /// Runs every task and returns their results in the order of the tasks.
        /// </summary>
        /// <exception cref="MultipleExecutionException">when any task throws; it holds the results, with
        /// null for a failed task, and the failures, with null for a task that succeeded</exception>
        public virtual List executeAll(Collection tasks)
        {
            int n = tasks.size();
            object[] results = new object[n];
            ExecutionException[] failures = new ExecutionException[n];
            using (var done = new System.Threading.CountdownEvent(n))
            {
                int index = 0;
                for (Iterator it = tasks.iterator(); it.hasNext(); ++index)
                {
                    Callable task = (Callable)it.next();
                    int slot = index;
                    System.Action run = () =>
                    {
                        try
                        {
                            results[slot] = task.call();
                        }
                        catch (System.Exception e)
                        {
                            failures[slot] = new ExecutionException(e);
                        }
                        finally
                        {
                            done.Signal();
                        }
                    };
                    try
                    {
                        queue.Add(run);
                    }
                    catch (System.InvalidOperationException)
                    {
                        throw new RejectedExecutionException("the executor has been shut down");
                    }
                }
                done.Wait();
            }
            if (System.Array.Exists(failures, f => f != null))
            {
                throw new MultipleExecutionException(java.util.Arrays.asList(results), java.util.Arrays.asList((object[])failures));
            }
            return new ArrayList(java.util.Arrays.asList(results));
        }

        /// <summary>
        /// Runs body.run(i) for each i in [start, end), spread over the worker threads.
        /// </summary>
        public virtual void forLoop(int start, int end, LoopBody body)
        {
            List tasks = new ArrayList(nThreads);
            for (int i = 0; i < nThreads; ++i)
            {
                tasks.add(new PartialLoopIncrementCallable(start + i, end, nThreads, body));
            }
            executeAll(tasks);
        }

        /// <summary>
        /// Stops the worker threads once the queued tasks are done; later runs are refused.
        /// </summary>
        public virtual void shutdown()
        {
            queue.CompleteAdding();
        }
    }
}
