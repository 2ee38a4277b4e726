/*
 * The contract that the host program calls on a plugin; AppPlugin implements it.
 */
using System.Threading.Tasks;

namespace Obsalin
{
    public interface IPlugin2
    {
        string Name();

        FrmTemplate PluginForm();

        Task Start();

        void Stop();

        void ResetCount();
    }
}
