/*
 * Exception types for operations that stop early, with a fatal subtype; the default and fatal
 * messages go through i18n.GetString, and each type keeps a serialization constructor so instances
 * can be rebuilt from SerializationInfo.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

namespace Pelrimex.Common
{
    [Serializable]
    public class OperationInterruptedException:Exception
    {
        public OperationInterruptedException( string message ) : base( message )
        { }

        public OperationInterruptedException()
            : base( i18n.GetString("Operation interrupted" ) )
        { }

        public OperationInterruptedException(SerializationInfo info, StreamingContext context)
            : base( info, context )
        { }
    }

    /// <summary>
    /// Derives from OperationInterruptedException, so handlers that catch that type also catch fatal
    /// errors.
    /// </summary>
    [Serializable]
    public class FatalOperationException : OperationInterruptedException
    {
        /// <summary>
        /// Only the prefix goes through i18n.GetString; the message is appended as given, so "disk
        /// full" becomes the translated prefix followed by "disk full".
        /// </summary>
        public FatalOperationException(string message)
            : base( i18n.GetString("Fatal error: ")+message )
        { }
                public FatalOperationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
