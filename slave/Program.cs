// The grid's slave node: starts the Akka kernel that runs a Slave actor. Arguments: the address of
// this machine and the port to listen on, e.g. 127.0.0.1 2552.
public static class Program
{
    public static void Main(string[] args)
    {
        com.dortalix.jalrelor.grid.executor.remote.akka.Kernel.main(args);
    }
}
