namespace BoxDiscover {
    /// <summary>
    /// pelriMex Product Lines
    /// </summary>
    public enum DiscoverProduct {
        FennoTro, ///<summary>pelriMex Bridge</summary>
        PELRIMEXMini, ///<summary>pelriMex Portable Computing</summary>
        PELRIMEXTower, ///<summary>pelriMex Server</summary>
        PELRIMEXUnit, ///<summary>pelriMex Appliance</summary>
        IDStorage, ///<summary>pelriMex Storage Unit</summary>
        IDSRS, /// <summary>pelriMex Rescue Stick</summary>
        /// <summary>
        /// All is the last member and matches no single product line; it can serve to mean every
        /// line.
        /// </summary>
        All
    }
}
