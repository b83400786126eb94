// Stand-in for the host program's framework: the host's log.
namespace ChromatixFramework
{
    public class ChromatixMain
    {
        public static void Log(string message)
        {
            System.Console.WriteLine(message);
        }
    }
}
