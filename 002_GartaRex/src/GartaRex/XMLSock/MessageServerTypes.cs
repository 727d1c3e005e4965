/*
 * Holds the async state enum and a read-only address, port and thread contract.
 */
namespace GartaRex.XMLSock
{
    public enum AsyncState
    {
        Idle = 0,
        Running = 1,
        Processing = 2,
        Canceling = 3
    }

    public interface IMessageServerStatus
    {
        string Address { get; }
        int Port { get; }
        int Thread { get; }
    }
}
