// Stand-in for scala.concurrent: Awaitable, Future (a value that comes later), Await.result and the
// ExecutionContext marker. Hands on to System.Threading.Tasks: a Future holds a Task. Await.result
// throws java.util.concurrent.TimeoutException when the wait ends first, and else the exception that
// failed the task (an Akka.NET ask time-out as akka.pattern.AskTimeoutException).
namespace scala.concurrent
{
    public interface Awaitable
    {
    }

    public interface ExecutionContext
    {
    }

    public class Future : java.lang.Object, Awaitable
    {
        internal readonly global::System.Threading.Tasks.Task<object> task;

        public Future(global::System.Threading.Tasks.Task<object> task)
        {
            this.task = task;
        }
    }

    public static class Await
    {
        public static object result(Awaitable awaitable, duration.Duration atMost)
        {
            var task = ((Future)awaitable).task;
            try
            {
                if (!task.Wait(atMost.toTimeSpan()))
                {
                    throw new java.util.concurrent.TimeoutException("Futures timed out after [" + atMost + "]");
                }
            }
            catch (global::System.AggregateException e)
            {
                global::System.Exception cause = e.GetBaseException();
                if (cause is Akka.Actor.AskTimeoutException)
                {
                    throw new akka.pattern.AskTimeoutException(cause.Message);
                }
                global::System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(cause).Throw();
            }
            return task.Result;
        }
    }
}
