/*
 * Fetches traffic profile rows for a day offset and maps each ProfileDto to a Profile model
 * through the mapper resolver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficData;
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
	public class ProfileProvider : IProfileProvider
	{
		private readonly IProfileSelect profileQuery;

		private readonly IMapperResolver mapper;

		public ProfileProvider(IProfileSelect profileQuery, IMapperResolver mapper)
		{
			this.profileQuery = profileQuery ?? throw new ArgumentNullException(nameof(profileQuery));
			this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
		}

		public IEnumerable<Profile> Select(int profileDayOffset)
		{
			// The callback casts the query back to IProfileSelect to store the offset, which
			// ProfileSelect sends as @ProfileDayOffset.
			var dbResult = this.profileQuery.Execute(q =>
			{
				((IProfileSelect)q).ProfileDayOffset = profileDayOffset;
			});

			// A null query result gives null, and each DTO is mapped only when the caller
			// enumerates.
			return dbResult?.Select(dto => this.mapper.Map<Profile>(dto));
		}
	}
}
