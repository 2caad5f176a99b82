/*
 * Defines the serializable exception type thrown by the security code, with the usual four
 * constructors that pass a message, an inner exception or serialization data to Exception. Each
 * constructor calls the shared start-up initialization after the base constructor has run, so
 * every instance goes through it, including one rebuilt during deserialization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace EnterpriseDT.Mentalis.Security
{
	/// <summary>
	/// Represents a security exception.
	/// </summary>
	[Serializable]
	public class SecurityException : Exception
	{ 
		/// <summary>
		/// Creates a new <see cref="SecurityException"/> instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SecurityException() {
			Initialization.StartupHelper.EnsureInitialized();
		}
		
		/// <summary>
		/// Creates a new <see cref="SecurityException"/> instance.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SecurityException(string message) : base(message) {
			Initialization.StartupHelper.EnsureInitialized();
		}
		
		/// <summary>
		/// Creates a new <see cref="SecurityException"/> instance.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="inner">The exception that is the cause of the current exception.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SecurityException(string message, Exception inner) : base(message, inner) {
			Initialization.StartupHelper.EnsureInitialized();
		}
		
		/// <summary>
		/// Creates a new <see cref="SecurityException"/> instance.
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">The streaming context.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected SecurityException(SerializationInfo info, StreamingContext context) : base(info, context) {
			// The formatter calls this constructor when it rebuilds the exception from a
			// serialized stream, and the base constructor restores the message and inner
			// exception.
			Initialization.StartupHelper.EnsureInitialized();
		}
	}
}
