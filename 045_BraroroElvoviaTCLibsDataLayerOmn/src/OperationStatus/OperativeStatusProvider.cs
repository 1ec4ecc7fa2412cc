/*
 * Inserts an operative status by picking the insert command registered under the asset type's name
 * and handing it the status mapped to a CameraOperativeStatusDto. The resolver and the mapper are
 * injected and checked in the constructor.
 */
using System;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.OperationStatus;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.OperationStatus
{
	/// <summary>
	///  Omnia OperativeStatus provider
	/// </summary>
	public class OperativeStatusProvider : IOperativeStatusProvider
	{
		private readonly IDependencyResolver dependencyResolver;
		private readonly IMapperResolver mapper;

		/// <summary>
		/// Constructs an instance of <see cref="OperativeStatusProvider"/>.
		/// </summary>
		/// <param name="dependencyResolver">The dependency resolver.</param>
		/// <param name="mapper">The Mapper</param>
		/// <exception cref="System.InvalidOperationException">dependencyResolver</exception>
		public OperativeStatusProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
		{
			// A null resolver or mapper throws InvalidOperationException carrying the parameter
			// name.
			this.dependencyResolver = dependencyResolver ?? throw new InvalidOperationException(nameof(dependencyResolver));
			this.mapper = mapper ?? throw new InvalidOperationException(nameof(mapper));
		}

		/// <inheritdoc />
		public bool Insert(AssetType assetType, DataModels.OperativeStatus operativeStatus)
		{
			// Resolution is keyed by assetType.ToString(). The NotNull call supplies a message
			// naming the interface and the asset type for the case where no command is registered.
			var insertCommand = dependencyResolver.Resolve<IOperativeStatusInsert>(assetType.ToString()).NotNull(() => $"{nameof(IOperativeStatusInsert)} not found for {assetType}");
			// Every asset type is mapped to CameraOperativeStatusDto, and the command's boolean
			// result is returned unchanged.
			return insertCommand.Execute(mapper.Map<CameraOperativeStatusDto>(operativeStatus));
		}
	}
}
