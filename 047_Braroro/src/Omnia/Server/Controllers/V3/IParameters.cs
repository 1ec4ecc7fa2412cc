/*
 * Marks types that carry a settable list of equipment parameters.
 */
using System.Collections.Generic;

namespace Omnia.Server.Controllers.V3
{
    public interface IParameters
    {
        List<EquipmentParameter> Parameters { get; set; }
    }
}
