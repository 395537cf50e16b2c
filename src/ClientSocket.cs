using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// A message read from the socket, or a change of its state: evtId is EventID.OnNetConnect,
/// OnNetConnectErr or OnNetDisConnect for a state change, -1 for a message.
/// </summary>
public class RMessage
{
    public int evtId = -1;
    public int id;
    public byte[] data;
}

public class BlockingQueue<T> : BlockingCollection<T>
{
}

/// <summary>
/// A TCP connection whose reading thread puts what arrives into the queue.
/// Framing, both ways: a 4-byte big-endian payload length, a 4-byte big-endian id (the uid it
/// goes to when we send, the message's id when we receive), then the payload.
/// </summary>
public class ClientSocket
{
    public SocketState state = SocketState.UnConnect;

    private readonly BlockingQueue<RMessage> msgQueue;
    private readonly TcpClient client = new TcpClient();
    private NetworkStream stream;
    private volatile bool closed;

    public ClientSocket(BlockingQueue<RMessage> msgQueue)
    {
        this.msgQueue = msgQueue;
    }

    /// <summary>Connects within timeout seconds, then reads until the peer closes.</summary>
    public void Connect(string host, int port, float timeout)
    {
        state = SocketState.Connecting;
        var thread = new Thread(() => Run(host, port, timeout));
        thread.IsBackground = true;
        thread.Start();
    }

    public void Send(int toUid, byte[] msg)
    {
        var frame = new byte[8 + msg.Length];
        BinaryPrimitives.WriteInt32BigEndian(frame, msg.Length);
        BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4), toUid);
        msg.CopyTo(frame, 8);
        stream.Write(frame, 0, frame.Length);
    }

    /// <summary>Closes without reporting it: the owner knows.</summary>
    public void Close()
    {
        closed = true;
        state = SocketState.Disconnect;
        client.Close();
    }

    private void Run(string host, int port, float timeout)
    {
        try
        {
            if (!client.ConnectAsync(host, port).Wait(TimeSpan.FromSeconds(timeout)))
            {
                throw new TimeoutException();
            }
            stream = client.GetStream();
        }
        catch (Exception)
        {
            client.Close();
            Report(SocketState.Error, EventID.OnNetConnectErr);
            return;
        }
        Report(SocketState.Sucess, EventID.OnNetConnect);
        try
        {
            var head = new byte[8];
            while (ReadFull(head))
            {
                var data = new byte[BinaryPrimitives.ReadInt32BigEndian(head)];
                if (!ReadFull(data))
                {
                    break;
                }
                msgQueue.Add(new RMessage { id = BinaryPrimitives.ReadInt32BigEndian(head.AsSpan(4)), data = data });
            }
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        client.Close();
        Report(SocketState.Disconnect, EventID.OnNetDisConnect);
    }

    private void Report(SocketState newState, int evtId)
    {
        if (!closed)
        {
            state = newState;
            msgQueue.Add(new RMessage { evtId = evtId });
        }
    }

    private bool ReadFull(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0)
            {
                return false;
            }
            read += n;
        }
        return true;
    }
}
