/*
 * Describes a user-defined external program: a display title, the command with its arguments, a
 * start-up directory and a StopMonitoring flag. The parameterless and title constructors set every
 * string to empty rather than null and the flag to false; the copy constructor takes each value
 * from another instance.
 */
using LitJson;

namespace com.calnodex.AdvRtMonitor.model
{
    public class ExternalTool
    {
        #region - Properties -
        public string Title { get; set; }
        public string Command { get; set; }
        public string Arguments { get; set; }
        public string StartUpDirectory { get; set; }
        public bool StopMonitoring { get; set; }
        #endregion
        #region - Constructors -
        public ExternalTool()
        {
            Title = string.Empty;
            Command = string.Empty;
            Arguments = string.Empty;
            StartUpDirectory = string.Empty;
            StopMonitoring = false;
        }
        public ExternalTool(string title)
        {
            Title = title;
            Command = string.Empty;
            Arguments = string.Empty;
            StartUpDirectory = string.Empty;
            StopMonitoring = false;
        }
        /// <summary>
        /// copy must not be null. Strings are immutable, so sharing them does not link the two
        /// tools.
        /// </summary>
        public ExternalTool(ExternalTool copy)
        {
            Title = copy.Title;
            Command = copy.Command;
            Arguments = copy.Arguments;
            StartUpDirectory = copy.StartUpDirectory;
            StopMonitoring = copy.StopMonitoring;
        }
        public ExternalTool(string title, string command, string args, string startUpDirectory, bool stopMonitoring)
        {
            Title = title;
            Command = command;
            Arguments = args;
            StartUpDirectory = startUpDirectory;
            StopMonitoring = stopMonitoring;
        }
        #endregion
    }
}
