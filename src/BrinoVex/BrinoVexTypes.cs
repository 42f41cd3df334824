/*
 * Declares dispatch outcome codes and an interface with recycle and discard callbacks.
 */
namespace BrinoVex
{
    public enum EDispatchResult
    {
        SUCCESS,
        UNREGISTERED,
        WRONG_TYPE,
        RECEIVE_ERROR,
    }

    public interface IRecyclable
    {
        void Recycled();
        void Discarded();
    }
}
