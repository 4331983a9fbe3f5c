// Stand-in for the update server: in process, at an address on this machine; reports the newest client build and resource version.
using System;

namespace UpdateServer
{
    /// <summary>
    /// A client build and its resource version (big version and sub version).
    /// </summary>
    public class Release
    {
        public string Build;
        public string Version;
        public int SubVersion;
    }

    public class Server
    {
        public static readonly Server Ins = new Server();

        private Release m_Newest;

        /// <summary>
        /// Sets the newest build and resource version it reports.
        /// </summary>
        public void Publish(string build, string version, int subVersion)
        {
            m_Newest = new Release { Build = build, Version = version, SubVersion = subVersion };
        }

        /// <summary>
        /// Forgets what was published: it reports what the client has installed again.
        /// </summary>
        public void Clear()
        {
            m_Newest = null;
        }

        /// <summary>
        /// The client at url asks with its installed release; the answer is the newest (unset: the installed one).
        /// Nothing answers at an address that is not this machine: null.
        /// </summary>
        public Release Ask(string url, string build, string version, int subVersion)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || !uri.IsLoopback)
            {
                return null;
            }
            return m_Newest ?? new Release { Build = build, Version = version, SubVersion = subVersion };
        }
    }
}
