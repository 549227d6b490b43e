namespace BoxDiscover {
    /// <summary>
    /// iDiscover Code Numbers
    /// </summary>
    public enum DiscoverCode {
        /// <summary>
        /// Code values travel in the CODE field of replies; a missing code reads as 0.
        /// </summary>
        Discover = 101, ///<summary>Sent from iDiscover to server</summary>
        Resolve = 151 ///<summary>Sent from server to iDiscover</summary>
    }
}
