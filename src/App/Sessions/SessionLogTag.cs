/*
 * Builds the log tag name for one session from the base name, the site name, the user name and,
 * once known, the remote IP address. The session and endpoint are set after construction. Name is
 * recomputed on each read, so lines logged early show placeholders that later lines replace with
 * real values.
 */
namespace App.Sessions
{
    using EnterpriseDT.Net.FtpServer.Core;
    using EnterpriseDT.Util.Debug;
    using System.Net;
    using UserSessions;
    using System.Runtime.CompilerServices;
    using System.Text;

    internal class SessionLogTag : EnterpriseDT.Util.Debug.LogTag
    {
        private EnterpriseDT.Net.FtpServer.Core.Site site;
        private BaseFtpSession session;
        private IPEndPoint remoteEndPoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionLogTag(Site sessionSite) : base("Session")
        {
            this.site = sessionSite;
        }

        public BaseFtpSession Session
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.session;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.session = value;
            }
        }

        public EnterpriseDT.Net.FtpServer.Core.Site Site
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.site;
            }
        }

        public override string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                StringBuilder builder = new StringBuilder(base.Name);
                builder.Append(':').Append(!this.site.IsDeleted ? this.site.Name : "site?").Append(':').Append(((this.session != null) && (this.session.User != null)) && !this.session.User.IsDeleted ? this.session.User.UserName : "user?");
                if (this.remoteEndPoint != null)
                {
                    builder.Append(':').Append(this.remoteEndPoint.Address.ToString());
                }
                return builder.ToString();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public IPEndPoint GetRemoteEndPoint()
        {
            return this.remoteEndPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void SetRemoteEndPoint(IPEndPoint endPoint)
        {
            this.remoteEndPoint = endPoint;
        }
    }
}
