// Stand-in for Xilium.CefGlue's start-up types (no browser engine here): ExecuteProcess answers -1, as CEF does in
// the main browser process (this program is never started as a browser sub-process), and Initialize keeps the
// settings and starts nothing.
namespace Xilium.CefGlue
{
    public enum CefLogSeverity
    {
        Default = 0,
        Verbose = 1,
        Info = 2,
        Warning = 3,
        Error = 4,
        Disable = 99,
    }

    public sealed class CefMainArgs
    {
        public CefMainArgs(string[] args)
        {
            Args = args;
        }

        public string[] Args { get; private set; }
    }

    public sealed class CefSettings
    {
        public bool MultiThreadedMessageLoop { get; set; }

        public CefLogSeverity LogSeverity { get; set; }

        public string LogFile { get; set; }
    }

    public abstract class CefApp
    {
    }

    public static class CefRuntime
    {
        /// <summary>Settings given to Initialize (null until then).</summary>
        public static CefSettings Settings { get; private set; }

        /// <summary>-1: this process is the main browser process, not one of the engine's sub-processes.</summary>
        public static int ExecuteProcess(CefMainArgs args, CefApp application)
        {
            return -1;
        }

        public static void Initialize(CefMainArgs args, CefSettings settings, CefApp application)
        {
            Settings = settings;
        }
    }
}

namespace Xilium.CefGlue.Client
{
    /// <summary>Stand-in for the CefGlue sample application the program hands to the runtime.</summary>
    public class DemoApp : CefApp
    {
    }
}
