using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest
{
    [Serializable()]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace= @"bus.customer.example")]
    public enum ClientChannel
    {
        NA,

        DSS,

        CRMS,

        EAMS,

        BKR,

        RMC
    }
}
