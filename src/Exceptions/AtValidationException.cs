namespace AtDataModel.Exceptions
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Resources;

    /// <summary>
    /// Represents errors that occur if validation errors were detected.
    /// </summary>
    public class AtValidationException : Exception
    {
        public AtValidationException(string message = null, Exception innerException = null) : base(message, innerException)
        {

        }
    }
}
