using System;
using UnityEngine;

/// <summary>
/// The game's server connection for Lua. Each frame it hands what the socket's reading thread
/// queued to the Lua handlers: messages as (id, bytes), then connect, error and close.
/// </summary>
public class LuaSocketManager : MonoBehaviour
{
    private static LuaSocketManager mSingleton;

    public static LuaSocketManager Singleton
    {
        get
        {
            if (mSingleton == null)
            {
                var go = new GameObject("LuaSocketManager");
                DontDestroyOnLoad(go);
                mSingleton = go.AddComponent<LuaSocketManager>();
            }
            return mSingleton;
        }
    }

    // Counts the connections made; the current socket's number.
    public int socketId;
    public ClientSocket socket;
    public BlockingQueue<RMessage> msgQueue = new BlockingQueue<RMessage>();

    private Action<int, byte[]> dataHandle;
    private Action connectHandle;
    private Action errorHandle;
    private Action closeHandle;

    public void InitLua(Action<int, byte[]> dataHandle, Action connectHandle, Action errorHandle, Action closeHandle)
    {
        this.dataHandle = dataHandle;
        this.connectHandle = connectHandle;
        this.errorHandle = errorHandle;
        this.closeHandle = closeHandle;
    }

    /// <summary>Drops the current connection and opens a new one; a new queue leaves the old one's news behind.</summary>
    public void Connect(string host, int port, float timeout)
    {
        Close();
        socketId++;
        msgQueue = new BlockingQueue<RMessage>();
        socket = new ClientSocket(msgQueue);
        socket.Connect(host, port, timeout);
    }

    public bool IsConnected()
    {
        return socket != null && socket.state == SocketState.Sucess;
    }

    public void Send(int toUid, byte[] msg)
    {
        socket.Send(toUid, msg);
    }

    public void Close()
    {
        if (socket != null)
        {
            socket.Close();
            socket = null;
        }
    }

    private void Update()
    {
        RMessage msg;
        while (socket != null && msgQueue.TryTake(out msg))
        {
            Action handle = null;
            switch (msg.evtId)
            {
                case EventID.OnNetConnect:
                    handle = connectHandle;
                    break;
                case EventID.OnNetConnectErr:
                    handle = errorHandle;
                    break;
                case EventID.OnNetDisConnect:
                    handle = closeHandle;
                    break;
                default:
                    if (dataHandle != null)
                    {
                        dataHandle(msg.id, msg.data);
                    }
                    break;
            }
            if (handle != null)
            {
                handle();
            }
        }
    }

    private void OnDestroy()
    {
        Close();
    }
}
