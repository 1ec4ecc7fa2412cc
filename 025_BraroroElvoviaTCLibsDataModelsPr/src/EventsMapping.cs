namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

    /// <summary>
    /// Protobuf source data models to models mapping configuration
    /// </summary>
    public class EventsMapping : MapperConfigBase, IDataModelMapping
    {
        /// <summary>
        /// Register mappings. Register mappings between source and generic models
        /// </summary>
        protected override void OnRegisterMappings()
        {
            //incoming message model to model
            this.CreateMap<EventCollection, Libs.DataModels.EventCollection>();                

            //message model to incoming model
            this.CreateMap<Libs.DataModels.EventCollection, EventCollection>();

        }
    }
}
