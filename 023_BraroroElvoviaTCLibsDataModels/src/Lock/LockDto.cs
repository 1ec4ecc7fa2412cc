/*
 * Describes a lock on an object, given by type id and string id, with the holder, the lock time
 * and the expiry.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Lock
{
    public class LockDto
    {
        public long ObjectTypeId { get; set; }
        public long? UserId { get; set; }
        public string ObjectId { get; set; }
        public string UserName { get; set; }
        public DateTime LockExpirationTime { get; set; }
        public DateTime LockTime { get; set; }
    }
}
