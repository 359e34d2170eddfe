using System;
using UnityEngine;

namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Success is 0, so a zero-initialized status reads as Success.
    /// </summary>
    public enum InitializationStatus
    {
        Success = 0,
        VersionUpdateRequired = 1,
        InternalError = 2

    }

    /// <summary>
    /// Found and lost arrive through separate calls. A lost notice carries only the endpoint id,
    /// not its details.
    /// </summary>
    public interface IDiscoveryListener
    {
        void OnEndpointFound(EndpointDetails discoveredEndpoint);
        void OnEndpointLost(string lostEndpointId);
    }
    public interface IMessageListener
    {
        /// <summary>
        /// This function is called when a message from our Nearby peer is received.
        /// </summary>
        /// <param name="remoteEndpointId">Endpoint that sent the data.</param>
        /// <param name="data">Data sent from the other endpoint.</param>
        /// <param name="isReliableMessage">Was the message sent with reliable messaging?</param>
        void OnMessageReceived(string remoteEndpointId, Byte[] data, bool isReliableMessage);

        /// <summary>
        /// Called when our Nearby peer has disconnected from the room.
        /// </summary>
        /// <param name="remoteEndpointId">Endpoint that disconnected.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
