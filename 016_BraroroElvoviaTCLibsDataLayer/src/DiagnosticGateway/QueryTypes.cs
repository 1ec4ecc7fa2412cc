/*
 * Kinds of diagnostic gateway query, numbered from 1, so the default value 0 matches none of them.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public enum QueryTypes
    {
        SPWithoutParameters =1,
        SPPaginated =2,
        SPUnique =3,
        MapViewQuery =4
    }
}
