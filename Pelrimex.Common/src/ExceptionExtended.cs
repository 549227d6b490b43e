using System;
using System.Text;
using System.Runtime.Serialization;

namespace Pelrimex.Common
{
    /// <summary>
    /// The serialization constructor lets the exception cross AppDomain or remoting boundaries.
    /// </summary>
    [Serializable]
    public class OperationInterrupedException:Exception
    {
        public OperationInterrupedException( string message ) : base( message )
        { }

        public OperationInterrupedException()
            : base( i18n.GetString("Operation interrupted" ) )
        { }

        public OperationInterrupedException(SerializationInfo info, StreamingContext context)
            : base( info, context )
        { }
    }

    /// <summary>
    /// Derives from OperationInterrupedException, so handlers that catch that type also catch fatal
    /// errors.
    /// </summary>
    [Serializable]
    public class FatalOperationExecption : OperationInterrupedException
    {
        public FatalOperationExecption(string message)
            : base( i18n.GetString("Fatal error: ")+message )
        { }
                public FatalOperationExecption(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
