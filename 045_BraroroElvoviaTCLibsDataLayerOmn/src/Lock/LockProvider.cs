/*
 * Carries out lock operations on objects by resolving the matching command or query for each call,
 * filling in a LockDto or the query's properties, and running it. Objects are keyed by object type
 * id and object id. Inserts add locks, the merge-based update changes the expiration and user of
 * an existing lock, and deletes remove locks. Timed cleanup deletes locks whose lock time is older
 * than a cutoff counted back from Clock.Now.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;
using Braroro.Elvovia.Libs.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{

    public class LockProvider : Braroro.Elvovia.TC.Libs.DataLayer.Lock.ILockProvider
    {
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;

        public LockProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
        {
            // A null dependency throws InvalidOperationException at construction, so methods never
            // meet a null resolver or mapper.
            this.dependencyResolver = dependencyResolver ?? throw new InvalidOperationException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new InvalidOperationException(nameof(mapper));
        }

        public bool UpdateLockExpirationTime(long objectTypeId, string objectId, DateTime expirationTime)
        {
            // UserId is not set here. UpdateLock sends a null UserId as DBNull, and its merge then
            // keeps the stored user while changing only the expiration.
            var command = dependencyResolver.Resolve<IUpdateCommand<LockDto>>();

            var lockDto = new LockDto
            {
                LockExpirationTime = expirationTime,
                ObjectId = objectId,
                ObjectTypeId = objectTypeId
            };

            return command.Execute(lockDto);
        }

        /// <summary>
        /// If no lock row exists for the object, UpdateLock's merge updates nothing, because it has
        /// no insert branch.
        /// </summary>
        public bool ChangeLockUser(long objectTypeId, long newUserId, string objectId, DateTime expirationTime)
        {
            var command = dependencyResolver.Resolve<IUpdateCommand<LockDto>>();

            var lockDto = new LockDto
            {
                LockExpirationTime = expirationTime,
                ObjectId = objectId,
                ObjectTypeId = objectTypeId,
                UserId = newUserId
            };

            return command.Execute(lockDto);
        }

        public bool LockObject(long objectTypeId, long userId, string objectId, DateTime expirationTime)
        {
            var command = dependencyResolver.Resolve<IInsertCommand<LockDto>>();

            var lockDto = new LockDto
            {
                LockExpirationTime = expirationTime,
                ObjectId = objectId,
                ObjectTypeId = objectTypeId,
                UserId = userId
            };

            // This always inserts a row. The command does not check whether the object already has
            // a lock.
            return command.Execute(lockDto);
        }

        public bool UnlockObject(long objectTypeId, string objectId)
        {
            var command = dependencyResolver.Resolve<IDeleteCommand<LockDto>>();

            var lockDto = new LockDto
            {
                ObjectId = objectId,
                ObjectTypeId = objectTypeId,
            };

            command.Execute(lockDto);

            // Returns true whatever the delete affected, including when no lock existed.
            return true;
        }

        public LockDto GetLockByObject(long objectTypeId, string objectId)
        {
            var selectQuery = dependencyResolver.Resolve<ILockSelect>();

            selectQuery.ObjectTypeId = objectTypeId;
            selectQuery.ObjectId = objectId;

            // LockSelect only returns unexpired locks whose user has a row in USERS, so this is
            // null when there is none.
            return selectQuery.Execute().FirstOrDefault();
        }

        public bool UpdateLock(int minutes)
        {
            var command = dependencyResolver.Resolve<IUpdateLockStatus>();
            // This sets the cutoff. For example, if minutes is 30 and Clock.Now is 10:00, the
            // cutoff is 09:30, and UpdateLockStatus deletes locks with LockStatus 1 and a LockTime
            // at or before 09:30.
            var lockDto = mapper.Map<LockDto>(new LockDto { LockTime = Clock.Now.AddMinutes(-minutes) });

            return command.Execute(lockDto);
        }
                
        public bool DeleteExpiredLocks()
        {
            var command = dependencyResolver.Resolve<IDeleteExpiredLock>();
            var lockDto = new LockDto();
            command.Execute(lockDto);
            // Returns true whatever the command reported.
            return true;
        }

        public List<LockDto> GetExpiringLocks()
        {
            var selectQuery = dependencyResolver.Resolve<ILockSelectExpiring>();
            // ToList runs the query right away and copies the rows into a list.
            return selectQuery.Execute().ToList();
        }

        public DescriptionControllerDto GetDescriptionControllerById(string controllerId)
        {
            var selectQuery = dependencyResolver.Resolve<ISelectDescriptionController>();

            selectQuery.ControllerId = controllerId;

            return selectQuery.Execute().FirstOrDefault();
        }
    }
}
