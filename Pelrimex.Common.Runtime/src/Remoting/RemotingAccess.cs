namespace Pelrimex.Common.Runtime.Remoting
{
    #region Remotes

    /// <summary>
    /// The client side registers its frontend and checks MasterReady before it uses the backend.
    /// </summary>
    public interface RemotingAccess
    {
        void Register(IFrontend frontend);
        void Unregister();
        bool MasterReady();
    }

    
    #endregion
}
