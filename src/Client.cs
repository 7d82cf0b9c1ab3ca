/*
 * Declares the public handler signatures for a disconnect, which passes the sender and a message
 * string, and for a received Message, plus internal delegates for building a Client from
 * connection parameters and for building a Message from a type string and an object array.
 */
using System.Net.Sockets;
using UnityEngine;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
    public delegate void DisconnectEventHandler(object sender, string message);
    public delegate void MessageReceivedEventHandler(object sender, Message e);
}
namespace PlayerIOClient.Internal
{
    internal delegate Client CreateClientHandler(string gameId, string gameFSRedirectMap, string token, string connectUserId, bool showBranding, string partnerId, Channel.PlayerInsightState playerInsightState);

    internal delegate Message DeserializeMessageHandler(string type, object[] objects); 
}
