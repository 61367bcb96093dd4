// Stand-in for the InLocoMedia SDK, which can't be had here: starting it only records that it was started.
namespace InLocoMedia.Api
{
    public class InLocoMediaUnityScript
    {
        public static bool started;

        public static void initInLocoMedia(string appId, string[] developmentDevices, bool logsEnabled)
        {
            started = true;
            System.Console.WriteLine("InLocoMedia started");
        }
    }
}
