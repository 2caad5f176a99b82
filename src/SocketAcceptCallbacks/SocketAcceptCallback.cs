/*
 * Declares the callback that receives the client socket, the acceptable socket and the accept
 * event arguments.
 */
using ClientSockets;
using AcceptableSockets;
using AcceptEvents;
namespace SocketAcceptCallbacks
{
	internal delegate void SocketAcceptCallback(ClientSocket socket, AcceptableSocket acceptable, AcceptEventArgs e);
}
