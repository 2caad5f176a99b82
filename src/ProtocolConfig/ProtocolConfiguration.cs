/*
 * Wraps one site's configuration row to expose its login timeout, product-version flag and welcome
 * message. The welcome message is stored as entered. It is converted to ISO-8859-1, or to ASCII
 * where that encoding is unavailable, only when read, and a built-in default is returned when the
 * row has none.
 */
namespace ProtocolConfig
{
    using EnterpriseDT.Net.FtpServer.Config;
    using EnterpriseDT.Util.Debug;
    using System;
    using System.Text;
    using System.Runtime.CompilerServices;

    internal class ProtocolConfiguration
    {
        private const string DefaultWelcomeMessage = "You are accessing a Northwind server\n\nNorthwind Server Systems\nhttp://www.northwind.example\n";
        protected const int UnsetLoginTimeout = -1;
        protected const int UnsetValue = -1;
        private const string EncodedText = "BREpcjihUtzNtcihihA3Yj84vLKG99nJ0S4xOWOWlsQ=";
        private EnterpriseDT.Util.Debug.Logger log;
        protected EnterpriseDT.Net.FtpServer.Config.ConfigDataSet.SiteRow siteRow;
        private Encoding encoding;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProtocolConfiguration(EnterpriseDT.Net.FtpServer.Config.ConfigDataSet.SiteRow row)
        {
            this.log = EnterpriseDT.Util.Debug.Logger.GetLogger("ProtocolConfiguration");
            this.siteRow = row;
            try
            {
                // If this encoding cannot be obtained, ASCII is used instead, which turns every
                // non-ASCII character in the welcome message into a question mark; for example, é
                // becomes ?.
                this.encoding = Encoding.GetEncoding("ISO-8859-1");
            }
            catch (Exception)
            {
                this.log.Debug("Failed to get ISO-8859-1 encoding - using ASCII");
                this.encoding = Encoding.ASCII;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string GetDecodedText()
        {
            // Runs EncodedText through SecretCodec.StringCipher.DecryptString on every call,
            // with no caching.
            return SecretCodec.StringCipher.DecryptString(EncodedText);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public virtual int GetLoginTimeout()
        {
            // A DBNull timeout reads as -1, the UnsetLoginTimeout value.
            if (this.siteRow.IsTimeoutLoginNull())
            {
                return UnsetLoginTimeout;
            }
            return this.siteRow.TimeoutLogin;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public virtual void SetLoginTimeout(int value)
        {
            // Negative values are clamped: SetLoginTimeout(-5) stores 0 and later reads return 0,
            // so this setter cannot bring back the unset -1.
            this.siteRow.TimeoutLogin = Math.Max(0, value);
        }

        public bool HideProductVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.siteRow.HideProductVersion;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.siteRow.HideProductVersion = value;
            }
        }

        public string WelcomeMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.siteRow.IsWelcomeMessageNull())
                {
                    return DefaultWelcomeMessage;
                }
                // The stored text is re-encoded into this.encoding, and characters that encoding
                // lacks are replaced by its fallback, so the returned string can differ from what
                // was set.
                byte[] utf8Bytes = Encoding.UTF8.GetBytes(this.siteRow.WelcomeMessage);
                byte[] convertedBytes = Encoding.Convert(Encoding.UTF8, this.encoding, utf8Bytes);
                return this.encoding.GetString(convertedBytes);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                {
                    // Storing DBNull rather than an empty string makes the getter return the
                    // default message again.
                    this.siteRow.SetWelcomeMessageNull();
                }
                else
                {
                    this.siteRow.WelcomeMessage = value;
                }
            }
        }
    }
}
