namespace Braroro.Elvovia.TC.Libs.Mapping.AutoMapper
{
    using System;

    /// <summary>
    /// Raised by <see cref="AutoMapperResolver"/> for any failure of the mapping engine.
    /// </summary>
    public class MappingException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MappingException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The engine's exception.</param>
        public MappingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
