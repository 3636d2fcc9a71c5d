/*
 * Callbacks that a collection subject makes on its registered observers when an item or folder is
 * added, removed or changed.
 */
namespace CalviMex
{
    /// <summary>
    /// Observer
    /// </summary>
    public interface ICollectionObserver
    {
        void AddCollection(string Id,bool isfolder,string caption,string address,string foldername,string parentid);
        void DelCollection(string Id,string parentid);
        void UpdateCollection(string Id, bool isfolder, string parentid,string newtext);

    }
}
