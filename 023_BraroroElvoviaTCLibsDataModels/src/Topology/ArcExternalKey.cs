using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Topology
{
    /// <summary>
    /// Represents an arc external key
    /// </summary>
    [Serializable()]
    public class ArcExternalKey
    {
        /// <summary>
        /// Creates a new instance
        /// </summary>
        /// <param name="externalId"></param>
        /// <param name="systemUid"></param>
        public ArcExternalKey(string externalId, string systemUid)
        {
            // Both values are stored exactly as given, with no case change. Case is folded only
            // when comparing, hashing and formatting.
            ExternalId = externalId;
            SystemUid = systemUid;
        }

        /// <summary>
        /// Creates a new instance
        /// </summary>
        /// <param name="arc"></param>
        public ArcExternalKey(Arc arc) : this(arc.ExternalId, arc.SystemUid)
        {
        }

        /// <summary>
        /// Gets the Arc External Id
        /// </summary>
        public string ExternalId { get; }

        /// <summary>
        /// Gets the Arc System's Uid
        /// </summary>
        public string SystemUid { get; }

        /// <summary>
        /// Test arc external key equality 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // If obj is not an ArcExternalKey, other is null and both comparisons see null. So a
            // non-key argument equals a key only when that key's ExternalId and SystemUid are both
            // null.
            var other = obj as ArcExternalKey;
            // Both parts are compared case-insensitively by upper-casing, and a null part matches
            // only another null part.
            return Equals(ExternalId?.ToUpper(), other?.ExternalId?.ToUpper()) &&
                   Equals(SystemUid?.ToUpper(), other?.SystemUid?.ToUpper());
        }

        /// <summary>
        /// Calculates the arc external key hash
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
{
            // The hash starts at 1 and XORs in the upper-cased parts, so it stays consistent with
            // Equals, which also ignores case. A key with both parts null hashes to 1. Because XOR
            // is symmetric, swapping the two values gives the same hash, but Equals still tells
            // such keys apart.
            var hash = 1;
            if (ExternalId != null) hash ^= ExternalId.ToUpper().GetHashCode();
            if (SystemUid != null) hash ^= SystemUid.ToUpper().GetHashCode();

            return hash;
        }

        /// <summary>
        /// Creates the string representation
        /// </summary>
        /// <returns></returns>
        public override string ToString() => ExternalId?.ToUpper() + "|" + SystemUid?.ToUpper();
    }
}
