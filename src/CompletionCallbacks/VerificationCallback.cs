/*
 * Declares a completion callback that reports success and an exception argument.
 */
using System;
namespace CompletionCallbacks
{
    internal delegate void VerificationCallback(bool success, Exception exception);
}
