using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Classified class data transfer object as base type.
    /// </summary>
    public class ClassifiedClassesBaseDto
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassifiedClassesBaseDto"/> class.
        /// </summary>
        public ClassifiedClassesBaseDto() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassifiedClassesBaseDto"/> class.
        /// </summary>
        /// <param name="guid">The GUID.</param>
        /// <param name="parameterId">The parameter identifier.</param>
        /// <param name="progressId">The progress identifier.</param>
        public ClassifiedClassesBaseDto(string guid, int parameterId, int progressId)
        {
            // Guid is required when using this constructor; the parameterless one leaves it null
            // so a mapper can fill the properties.
            Guid = guid ?? throw new ArgumentNullException(nameof(guid));
            ParameterId = parameterId;
            // ProgressId orders the classifications within one parameter.
            ProgressId = progressId;
        }

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// Gets or sets the parameter id of the measurement classifications.
        /// </summary>
        public int ParameterId { get; set; }

        /// <summary>
        /// Gets or sets the progress id of the measurement classifications.
        /// </summary>
        public int ProgressId { get; set; }
    }
}
