/*
 * Thrown for invalid parameter settings, optionally wrapping the underlying cause.
 */
using System;

namespace AtDataModel.Exceptions
{
    public class AtInvalidParameterSettingsException : Exception
    {
        public AtInvalidParameterSettingsException(string message, Exception inner = null) : base(message, inner)
        {

        }
    }
}
