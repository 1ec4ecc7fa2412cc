/*
 * Loads the commands a controller supports from the Omnia database, with each command's parameters
 * and their allowed values. SupportedCommandProvider resolves a query object from the dependency
 * resolver for each call, sets its filter, executes it and maps the rows through
 * SupportedCommandsMapping. Select runs the stored procedure GetSupportedCommands and folds its
 * flat rows into one command per type and ID. It fills each parameter's values through
 * SelectValues, which queries plan lists for some parameters and otherwise splits the parameter's
 * range string.
 */
using AutoMapper;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.ControllerSupportedCommands;
using Braroro.Elvovia.TC.Libs.DataModels.Controller;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ControllerSupportedCommands
{
    public class SupportedCommandProvider : ISupportedCommandsProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IDependencyResolver dependencyResolver;

        public SupportedCommandProvider(IMapperResolver mapper, IDependencyResolver dependencyResolver)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        /// <summary>
        /// Returns null when no ISupportedCommandSelect can be resolved; otherwise it returns one
        /// SupportedCommand for each distinct CommandType and CommandID pair in the procedure's
        /// rows.
        /// </summary>
        public List<SupportedCommand> Select(string guid)
        {
            ISupportedCommandSelect select = dependencyResolver.Resolve<ISupportedCommandSelect>();
            if (select == null)
                return null;

            select.GuId = guid;

            // Rows that share CommandType and CommandID become one command. The group's first row
            // supplies the mapped command fields, and every row in the group can add a parameter.
            List<SupportedCommand> result = select.Execute()
                .GroupBy(x => new 
                        {
                            x.CommandType,
                            x.CommandID
                        })
                .Select(x => mapper.Map<SupportedCommand>(x.FirstOrDefault(), dest => 
                {
                    dest.CommandType = x.Key.CommandType;
                    // Rows with a null ParameterName add no parameter, so a command whose rows
                    // carry no parameter gets an empty list. Each other row gets its type text
                    // from GetParameterType and its values from SelectValues, which may run
                    // another query per parameter.
                    dest.SupportedCommandParameters = x.Where(cp => cp.ParameterName != null).Select(cp => new SupportedCommandParameter
                    {
                        Parameter = cp.ParameterName,
                        ParameterType = cp.GetParameterType(),
                        SupportedValues = SelectValues(guid, cp.ParameterID, cp.ParameterName, cp.ParameterRange)
                    })?.ToList();
                }))?.ToList();

            return result;
        }

        /// <summary>
        /// Returns null when the parameter select cannot be resolved. The after-map callback
        /// overwrites Parameter, and it replaces the ParameterType mapped from the numeric ID with
        /// GetParameterType's text. It also fills SupportedValues for the given controller GUID.
        /// </summary>
        public List<SupportedCommandParameter> SelectParameters(int commandId, string guid)
        {
            ISupportedCommandParameterSelect select = dependencyResolver.Resolve<ISupportedCommandParameterSelect>();
            if (select == null)
                return null;

            select.CommandID = commandId;

            List<SupportedCommandParameter> result = select.Execute()
                ?.Select(x => mapper.Map<SupportedCommandParametersDto, SupportedCommandParameter>(x,
                (src, dest) =>
                {
                    dest.Parameter = src.ParameterName;
                    dest.ParameterType = src.GetParameterType();
                    dest.SupportedValues = SelectValues(guid, src.ParameterID, src.ParameterName, src.ParameterRange);
                }))?.ToList();

            return result;
        }

        /// <summary>
        /// Plan lookup wins over the range string. Parameter ID 10005, or a name of "Program" in
        /// any case, queries the database; otherwise a range of "1_2_3" gives three values: "1",
        /// "2" and "3".
        /// </summary>
        public List<SupportedValue> SelectValues(string guid, int parameterId, string paramName, string paramRange)
        {
            if ((parameterId >= 10000 && parameterId <= 10010) ||            
            paramName?.ToLower() == @"program")
            {
                ISupportedValueSelect value = dependencyResolver.Resolve<ISupportedValueSelect>();

                // Returns null, not an empty list, when no value select can be resolved.
                if (value == null)
                    return null;

                value.GuId = guid;
                value.ParameterID = parameterId;

                return value.Execute()?.Select(x => mapper.Map<SupportedValue>(x))?.ToList();
            }

            // A null or blank range yields an empty list rather than null.
            if (string.IsNullOrWhiteSpace(paramRange))
                return new List<SupportedValue>();

            var values = paramRange?.Split('_');

            if (values == null)
                return null;

            // Split keeps empty pieces, so "a__b" yields three values, the middle one empty.
            return values.Select(x => new SupportedValue() { Value = x })?.ToList();
        }
    }

    public class SupportedCommandsDto
    {
        public int CommandID { get; set; }
        public string CommandType { get; set; }
        public int ParameterID { get; set; }
        public string ParameterName { get; set; }
        public int ParameterTypeID { get; set; }
        public string ParameterRange { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Turns the numeric type ID 0 to 4 into a type name; any other ID gives an empty string.
        /// </summary>
        public string GetParameterType()
        {
            switch (ParameterTypeID)
            {
                case 0:
                    return "STRING";
                case 1:
                    return "INTEGER";
                case 2:
                    return "BOOLEAN";
                case 3:
                    return "DATETIME";
                case 4:
                    return "FILE";
                default:
                    return "";
            }
        }
    }

    public class SupportedCommandsMapping : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<System.Data.DataRow, SupportedCommandsDto>()
                .MapFromDataRow<System.Data.DataRow, SupportedCommandsDto>();
            CreateMap<System.Data.DataRow, SupportedCommandParametersDto>()
                .MapFromDataRow<System.Data.DataRow, SupportedCommandParametersDto>();
            CreateMap<System.Data.DataRow, SupportedValuesDto>()
                .MapFromDataRow<System.Data.DataRow, SupportedValuesDto>();

            CreateMap<SupportedCommandsDto, SupportedCommand>()
                .ForMember(m => m.CommandType, opt =>
                {
                    opt.MapFrom(src => src.CommandType);
                });

            // ParameterType is mapped from the numeric ParameterTypeID here; both provider methods
            // then overwrite it with the text from GetParameterType.
            CreateMap<SupportedCommandParametersDto, SupportedCommandParameter>()
                .ForMember(m => m.ParameterType, opt =>
                {
                    opt.MapFrom(src => src.ParameterTypeID);
                })
                .ForMember(m => m.Parameter, opt =>
                {
                    opt.MapFrom(src => src.ParameterName);
                });

            CreateMap<SupportedValuesDto, SupportedValue>()
                .ForMember(m => m.Value, opt =>
                {
                    opt.MapFrom(src => src.Value);
                })
                .ForMember(m => m.Detail, opt =>
                {
                    opt.MapFrom(src => src.Detail);
                });
        }
    }

    /// <summary>
    /// The constructor puts the link in stored-procedure mode, so GetExecuteQuery returns a
    /// procedure name instead of SQL text.
    /// </summary>
    public class SupportedCommandsSelect : QueryBase<SupportedCommandsDto>, ISupportedCommandSelect
    {
        public SupportedCommandsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            link.Database = @"Omnia";
            link.CommandType = System.Data.CommandType.StoredProcedure;
        }

        public string GuId { get; set; }

        protected override string GetExecuteQuery()
        {
            link.AddParameter(@"@GuID", GuId, System.Data.SqlDbType.NVarChar);

            return @"[dbo].[GetSupportedCommands]";
        }
    }

    public class SupportedValuesDto
    {
        public string Value { get; set; }
        public string Detail { get; set; }
    }

    public class SupportedValuesSelect : QueryBase<SupportedValuesDto>, ISupportedValueSelect
    {
        public SupportedValuesSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            link.Database = @"Omnia";
        }

        public string GuId { get; set; }
        public int ParameterID { get; set; }

        /// <summary>
        /// Parameter IDs from 10000 to 10010 list the controller's non-deleted plans of one plan
        /// type. There, ControllerPlanTypeID is compared with the {1} placeholder, which lines up
        /// with the second argument passed after the text, ParameterID. Any other ID, which
        /// SelectValues sends only for parameters named program, takes the second query.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            var paramId = ParameterID;

            // Both query texts refer to @GuId, so it is bound before either branch.
            link.AddParameter(@"@GuId", GuId, System.Data.SqlDbType.NVarChar);

            if (paramId >= 10000 && paramId <= 10010)
            {
                return GetExecuteQuery(@"SELECT P.ProgressID as Value, Name as Detail FROM PL_ControllerPlans P 
								INNER JOIN Controllers C on 
								C.ControllerID = P.ControllerID WHERE P.Deleted = 0 AND C.Guid = @GuId
								AND P.ControllerPlanTypeID = {1}", GuId, ParameterID);
            }
            else
            {
                // Type-1 controller plans and the controller's roadside-unit plans share the Value
                // and Detail columns, and UNION drops rows that appear in both.
                return GetExecuteQuery(@"select 
	                                P.ProgressID as Value, Name as Detail from PL_ControllerPlans P 
	                                inner join Controllers C on 
	                                C.ControllerID = P.ControllerID where P.ControllerPlanTypeID = 1 and C.Guid = @GuId
                                union 
                                select
                                    P.ProgressID as Value, Name as Detail from PL_RoadsideUnitPlans P
	                                inner join Controllers C on
	                                P.RoadsideUnitID = C.RoadsideUnitID AND C.RoadsideUnitID IS NOT NULL and C.Guid = @GuId", GuId);
            }
        }
    }
}
