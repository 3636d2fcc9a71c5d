/*
 * Lets an observer register to receive collection change callbacks.
 */
namespace CalviMex
{
    /// <summary>
    /// Subject
    /// </summary>
    public interface ICollectionSubject
    {
        void RegisterInterest(ICollectionObserver obs);
    }

}
