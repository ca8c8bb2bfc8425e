// Stand-in for the host's UnmanagedImports library: only the system folder that the viewer reads.
using System;

namespace UnmanagedImports
{
    public static class UnmanagedCode
    {
        /// <summary>
        /// The host's system folder: the environment variable XPS_SYSTEM_PATH, else the running
        /// program's folder.
        /// </summary>
        public static string AvantageSystemPath
        {
            get
            {
                return Environment.GetEnvironmentVariable("XPS_SYSTEM_PATH")
                    ?? AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            }
        }
    }
}
