/*
 * Describes what each product edition allows: the backup profiles it can use, the profiles it
 * shows, and which optional features are on. A fixed table holds one entry per edition, and Get
 * picks one by the edition's numeric value. IsSever then turns the shutdown and laptop features
 * off or on for the copy the caller holds.
 */
namespace Pelrimex.Common
{
    public struct EditionInfo
    {
        public string name;               // Edition Name
        public BackupProfile[] profiles;  // Available Backup Profile
        public BackupProfile[] profiles_show; // Available display Backup Profile
        public bool scripts;              // With Job scripting support
        public bool scripts_backup;       // With Backup scripting support
        public bool encryption;           // With Encryption support
        public bool compression;          // With Compression support
        public bool shadowcopy;           // With ShadowCopy Support
        public bool shutdown;             // With Shutdown support
        public bool laptop;               // With Laptop support

        public BackupProfile ProfileMask
        {
            // ORs every usable profile into one flag set. For example, Standard gives Profile1
            // alone and Advanced gives Profile1 to Profile4 combined. The profiles field must not
            // be null, as it is in a default EditionInfo.
            get {
                BackupProfile mask = BackupProfile.None;
                foreach (BackupProfile p in profiles)
                    mask = mask | p;
                return mask;
            }
        }

        /// <summary>
        /// Get indexes this table by the Edition value, so entry order must follow that enum's
        /// numbering.
        /// </summary>
        private static EditionInfo[] infos = new EditionInfo[]
        {
            new EditionInfo
            {
                name="Standard", 
                profiles=new BackupProfile[] { BackupProfile.Profile1 }, 
                profiles_show=new BackupProfile[] { BackupProfile.Profile1, BackupProfile.Profile2, BackupProfile.Profile3, BackupProfile.Profile4 },
                scripts=false,
                scripts_backup=true,
                encryption=false,
                compression=false,
                shadowcopy=false,
                shutdown=true,
                laptop=true,
            },

            new EditionInfo
            {
                name="Advanced", 
                profiles=new BackupProfile[] { BackupProfile.Profile1, BackupProfile.Profile2, BackupProfile.Profile3, BackupProfile.Profile4 }, 
                profiles_show=new BackupProfile[] { BackupProfile.Profile1, BackupProfile.Profile2, BackupProfile.Profile3, BackupProfile.Profile4 },
                scripts=true,
                scripts_backup=true,
                encryption=true,
                compression=true,
                shadowcopy=true,
                shutdown=true,
                laptop=true,
            },
        };

        public static EditionInfo Get(Edition ed)
        {
            // Returns a copy of the struct, so changes such as IsSever do not reach the table,
            // though the profile arrays are shared. Values other than 0 and 1 throw
            // IndexOutOfRangeException.
            return infos[(int)ed];
        }

        public void IsSever(bool server)
        {
            if (server == true)
            {
                shutdown = false;
                laptop = false;
            }
            else
            {
                shutdown = true;
                laptop = true;
            }
        }
    }

}
