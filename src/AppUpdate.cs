/*
 * Chooses between an app update and a resource update by comparing local and server app
 * big-version strings, then tells the download window which path was taken.
 */
using UnityEngine;

public class AppUpdate : SingletonTemplate<AppUpdate>
{
    public void Enter()
    {
        Debug.LogError("需要考虑覆盖安装新版本的情况，所有这里需要判断如果本地版本号低的话，需要清空下载目录");


        string local_big_version = BaseConfig.mSingleton.GetAppBigVersion();
        string server_big_version = ServerList.Singleton.GetAppBigVersion();
        
        // This is plain string inequality, so any difference, including an older server value,
        // leads to the app update.
        if ( local_big_version != server_big_version)
        {
            Debug.Log("app需要更新，浏览器打开更新页面....");
            UIManager.Singleton.SendWindowMessage(WinResConfig.downloadWindow.name, (int)DONWLOAD_EVENT.GO_UPDATE);
            
        }
        else
        {
            Debug.Log("app不需要更新，准备检查资源更新....");
            ResourceUpdate.Singleton.Enter();
            UIManager.Singleton.SendWindowMessage(WinResConfig.downloadWindow.name, (int)DONWLOAD_EVENT.REQUEST_UPDATE);
        }
    }
}
