/*
 * Exception that carries a string error code beside its message and optional inner exception.
 */
using System;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity.Exceptions
{
    public class UserManagementException : Exception
    {
        public UserManagementException(string errorCode, string errorMessage = "")
            : base(errorMessage)
        {
            this.ExceptionCode = errorCode;
        }

        /// <summary>
        /// The message is taken from ex, so ex must not be null: reading ex.Message on null throws
        /// NullReferenceException before the base constructor runs.
        /// </summary>
        public UserManagementException(string errorCode, Exception ex) : base(ex.Message, ex)
        {
            this.ExceptionCode = errorCode;
        }

        public string ExceptionCode { get; internal set; }
    }
}
