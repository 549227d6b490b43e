/*
 * Names the build target (x86, x64 or common), serialized under an Architecture root element.
 */
#region Using

using System;
using System.Xml.Serialization;

#endregion

namespace Pelrimex.Common
{
    [XmlRoot(ElementName = "Architecture", IsNullable = false)]
    [Serializable]
    public enum ArchitectureSystem
    {
        x86,
        x64,
        Common
    };

}
