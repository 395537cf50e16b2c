using System;
using System.Collections.Generic;

public class UIManager : SingletonTemplate<UIManager>
{
    private Dictionary<string, Action<int>> windows = new Dictionary<string, Action<int>>();

    /// <summary>
    /// Whoever shows the window of that name takes its messages.
    /// </summary>
    public void RegisterWindow(string window, Action<int> onMessage)
    {
        windows[window] = onMessage;
    }

    public void SendWindowMessage(string window, int msg)
    {
        Action<int> onMessage;
        if (windows.TryGetValue(window, out onMessage))
        {
            onMessage(msg);
        }
    }
}
