/*
 * Keeps one TCP connection and moves its traffic from the receive thread to Unity's main thread.
 * The receive callbacks only queue packets or raise flags under a lock. Update drains them each
 * frame and calls message_receiver. Each connect method reads its port from the environment and
 * opens the socket. A successful open queues a connected event, and when Update handles it,
 * CPacketSender is pointed at this manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FreeNet;

/// <summary>
/// One TCP connection to the rank, login or game server. Packets arrive on a background thread and
/// are handed to message_receiver on the main thread in Update; once connected, CPacketSender's
/// calls go out on it. The address comes from the environment: GAME_SERVER_HOST, GAME_RANK_PORT,
/// GAME_LOGIN_PORT and GAME_PORT (+ server number).
/// </summary>
public class CNetworkManager : MonoBehaviour
{
    /// <summary>
    /// When null, Update still consumes events and packets but drops them.
    /// </summary>
    public CRankTitle message_receiver;

    CConnection connection;
    /// <summary>
    /// This queue is also the lock that guards both event flags.
    /// </summary>
    readonly Queue<CPacket> received = new Queue<CPacket>();
    bool connected_event;
    bool disconnected_event;

    static string Setting(string name, string defaultValue)
    {
        string value = Environment.GetEnvironmentVariable(name);
        // An empty variable counts as unset, so the default is used.
        return string.IsNullOrEmpty(value) ? defaultValue : value;
    }

    public void connectRankServer()
    {
        open(int.Parse(Setting("GAME_RANK_PORT", "7700")));
    }

    public void connectLoginServer()
    {
        open(int.Parse(Setting("GAME_LOGIN_PORT", "7701")));
    }

    public void connect(int serverNum)
    {
        // The game port is the base plus the server number, e.g. GAME_PORT unset and serverNum 3
        // gives 7713.
        open(int.Parse(Setting("GAME_PORT", "7710")) + serverNum);
    }

    void open(int port)
    {
        string host = Setting("GAME_SERVER_HOST", "127.0.0.1");
        try
        {
            connection = CConnection.connect(host, port);
        }
        catch (Exception e)
        {
            // On failure, connection keeps whatever it held before and no connected event is
            // raised.
            Debug.LogError("Connection to " + host + ":" + port + " failed: " + e.Message);
            return;
        }
        connection.start_receive(on_packet, on_closed);
        lock (received)
        {
            connected_event = true;
        }
    }

    void on_packet(CPacket msg)
    {
        lock (received)
        {
            received.Enqueue(msg);
        }
    }

    void on_closed()
    {
        lock (received)
        {
            disconnected_event = true;
        }
    }

    void Update()
    {
        // Each pass takes one item, so one frame drains everything that is pending.
        while (true)
        {
            CPacket msg = null;
            bool connected = false;
            bool disconnected = false;
            lock (received)
            {
                // Priority order is connect, then queued packets, then disconnect, so the receiver
                // gets on_connected first and on_Disconnected only after every queued packet.
                if (connected_event)
                {
                    connected = true;
                    connected_event = false;
                }
                else if (received.Count > 0)
                {
                    msg = received.Dequeue();
                }
                else if (disconnected_event)
                {
                    disconnected = true;
                    disconnected_event = false;
                }
                else
                {
                    return;
                }
            }

            // The receiver is called after the lock is released, so slow handlers never block the
            // receive thread.
            if (message_receiver == null)
            {
                continue;
            }
            if (connected)
            {
                // CPacketSender's calls only reach this connection once this line has run.
                CPacketSender.network_manager = this;
                message_receiver.on_connected();
            }
            else if (msg != null)
            {
                message_receiver.on_recv(msg);
            }
            else if (disconnected)
            {
                message_receiver.on_Disconnected();
            }
        }
    }

    public void send(CPacket msg)
    {
        // While not connected, messages are dropped without notice.
        if (is_connected())
        {
            connection.send(msg);
        }
    }

    public bool is_connected()
    {
        return connection != null && connection.is_connected;
    }

    public void Disconnect()
    {
        if (connection != null)
        {
            connection.close();
        }
    }
}
