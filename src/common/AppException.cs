using System;
using System.Runtime.Serialization;

namespace App.Resources {
    [Serializable()]
    public class AppException : System.Exception {
        public AppException() { }
        public AppException(string message) : base(message) { }
        public AppException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Needed with [Serializable] so the exception can be rebuilt when it crosses an app domain
        /// or remoting boundary.
        /// </summary>
        protected AppException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
