/*
 * Contract every plugin exposes to its host: name, description, running state and a Run entry
 * point, plus a settable IPluginHost reference through which the plugin reaches the host.
 */
using System.Windows.Forms;
namespace valrodexPlugin2
{
    /// <summary>
    /// プラグインの情報を表します。
    /// </summary>
    public interface IPlugin
    {
        // [プラグイン名]
        string Name
        {
            get;
        }

        //[プラグインの説明]
        string Description
        {
            get;
        }

        // [ホストアプリケーション]
        IPluginHost host
        {
            get;
            set;
        }

        // [プラグインが動作中かどうか]
        bool IsAlive
        {
            get;
        }

        // [プラグインの実行]
        void Run();
    }
}
