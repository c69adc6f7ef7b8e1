namespace Rendario.Applications.SAL.Infrastructure
{
    using System;

    /// <summary>
    /// an error of the SAL
    /// </summary>
    public class SALException : Exception
    {
        /// <summary>
        /// initializes a new instance of the <see cref="SALException" /> class
        /// </summary>
        /// <param name="message">
        /// the message
        /// </param>
        public SALException(string message) : base(message)
        {
        }

        /// <summary>
        /// initializes a new instance of the <see cref="SALException" /> class
        /// </summary>
        /// <param name="message">
        /// the message
        /// </param>
        /// <param name="innerException">
        /// the cause
        /// </param>
        public SALException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// a failed connection to the instrument server
    /// </summary>
    public class SALServerConnectionException : SALException
    {
        /// <summary>
        /// initializes a new instance of the <see cref="SALServerConnectionException" /> class
        /// </summary>
        /// <param name="message">
        /// the message
        /// </param>
        public SALServerConnectionException(string message) : base(message)
        {
        }

        /// <summary>
        /// initializes a new instance of the <see cref="SALServerConnectionException" /> class
        /// </summary>
        /// <param name="message">
        /// the message
        /// </param>
        /// <param name="innerException">
        /// the cause
        /// </param>
        public SALServerConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// a function group that could not be created
    /// </summary>
    public class SALFunctionGroupException : SALException
    {
        /// <summary>
        /// initializes a new instance of the <see cref="SALFunctionGroupException" /> class
        /// </summary>
        /// <param name="message">
        /// the message
        /// </param>
        /// <param name="innerException">
        /// the cause
        /// </param>
        public SALFunctionGroupException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
