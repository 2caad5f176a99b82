/*
 * Declares an error-event handler taking the sender and Scripting ErrorEventArgs.
 */
namespace SenderEventCallbacks
{
    internal delegate void SenderEventCallback(object sender, Scripting.Events.ErrorEventArgs e);
}
