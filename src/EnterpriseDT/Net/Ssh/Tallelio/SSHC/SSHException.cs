/*
 * Defines exceptions for SSH failures. SSHException can keep a byte array alongside its message,
 * and SSHAuthenticationException is a subtype for authentication errors that carries only a
 * message.
 */
using System;
using System.Runtime.CompilerServices;

namespace EnterpriseDT.Net.Ssh.Tallelio.SSHC
{
    [Serializable()]
    class SSHException : Exception
    {
        byte[] _data;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSHException(String msg, byte[] data)
            : base(msg)
        {
            // Stores the caller's array reference, not a copy. The one-argument constructor leaves
            // _data null.
            _data = data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSHException(String msg)
            : base(msg)
        {
        }
    }

    [Serializable()]
    class SSHAuthenticationException : SSHException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSHAuthenticationException(String msg)
            : base(msg)
        {
        }
    }
}
