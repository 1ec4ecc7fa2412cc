/*
 * Asset model holding identity, classification, geometry, parameters and a map of associated asset
 * ids, plus external, device and system keys derived from its fields. Parameters are matched
 * case-insensitively by key through UpdateParameter and the AssetExtensions helpers. Associated
 * ids are merged into, or replace, the set stored under a key. For export, the asset is flattened
 * into an AssetExportDto through ISerializableRow, and AssetCollection wraps assets as a message
 * collection.
 */
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [DataContract]
    [CollectionDataContract(ItemName = nameof(Asset), IsReference = true)]
    [Serializable]
    [DebuggerDisplay("Asset {Type} - {Uid}")]
    // ReSharper disable once InheritdocConsiderUsage
    public class Asset : IAssetUid, IGeometry, IMessageParameters<AssetParameter>, ISerializableRow
    {
        [DataMember(IsRequired = false)]
        public string Uid { get; set; }

        [DataMember(IsRequired = false)]
        public int Id { get; set; }

        [DataMember(IsRequired = false)]
        public string ExternalId { get; set; }

        [DataMember(IsRequired = false)]
        public string SystemUid { get; set; }

        [DataMember(IsRequired = false)]
        public string Code { get; set; }

        [DataMember(IsRequired = false)]
        public string Description { get; set; }

        [DataMember(IsRequired = false)]
        public AssetCategoryType Category { get; set; }

        [DataMember(IsRequired = false)]
        public AssetType Type { get; set; }

        [DataMember(IsRequired = false)]
        public DateTime LastUpdate { get; set; }
        
        [DataMember(IsRequired = false)]
        public GeoInfo Geometry { get; set; }

        [DataMember(IsRequired = false)]
        public List<AssetParameter> Parameters { get; set; }

        [DataMember(IsRequired = false)]
        public AssetClassificationType Classification { get; set; }

        [DataMember(IsRequired = false)]
        public List<string> MeasurementClassifications { get; set; }


        [DataMember(IsRequired = false)]
        public int? DeviceTypeId { get; set; }

        [DataMember(IsRequired = false)]
        public string DeviceType { get; set; }

        [DataMember(IsRequired = false)]
        public bool Disabled { get; set; }

        /// <summary>
        /// Starts as an empty dictionary but may still be null after an assignment, which is why
        /// the extension methods recreate it before writing. Keys are the type strings passed to
        /// those methods, and each set holds ids without duplicates.
        /// </summary>
        [DataMember(IsRequired = false)] 
        public Dictionary<string, HashSet<string>> AssociatedAssets { get; set; } = new Dictionary<string, HashSet<string>>();

        /// <summary>
        /// Each read builds a new key. AssetExternalKey compares ExternalId and SystemUid ignoring
        /// case, so two assets of the same type and system with ids ab and AB give equal keys.
        /// </summary>
        public AssetExternalKey ExternalKey => new AssetExternalKey(ExternalId, SystemUid, Type);
        /// <summary>
        /// Also created on each access; DeviceKey upper-cases DeviceType, so equality between two
        /// reads ignores its case.
        /// </summary>
        public DeviceKey DeviceKey => new DeviceKey(Type, DeviceType);
        public SystemKey SystemKey => new SystemKey(Type, SystemUid);

        /// <summary>
        /// Atualiza o parâmetro com a chave/valor
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool UpdateParameter(string key, object value)
        {
            // Creates the parameter list on first use, then takes the first parameter whose key
            // matches ignoring case; later duplicates of that key are never touched.
            var p = (Parameters ??= new List<AssetParameter>()).FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.InvariantCultureIgnoreCase));
            if (p == null)
            {
                Parameters.Add(new AssetParameter(key, value));
                return true;
            }

            // Compares values by their ToString text, so a stored 5 and a new "5" count as equal,
            // and the stored value and its type are left as they are. Null against null also
            // counts as equal.
            if (p.Value?.ToString() != value?.ToString())
            {
                p.Value = value;
                return true;
            }

            // False means nothing changed; the true results above mean a parameter was either
            // added or had its value replaced.
            return false;
        }

        /// <summary>
        /// The asset's own Uid is its IAssetUid key, unlike the alarm and status types, which point
        /// to an associated asset.
        /// </summary>
        string IAssetUid.AssetUid => Uid;

        /// <summary>
        /// Export rows are AssetExportDto snapshots rather than the asset itself.
        /// </summary>
        object ISerializableRow.GetObjectData()
        {
            return new AssetExportDto(this);
        }

        /// <summary>
        /// Builds a semicolon-separated summary that always starts with Type and adds each other
        /// field only when it holds something. For example, an asset with only Code C1 and Id 7 set
        /// gives Type=X;Code=C1;Id=7;.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder($"Type={Type};");
            if(!string.IsNullOrWhiteSpace(ExternalId))
                sb.Append("ExternalId=" + ExternalId + ";");
            if (!string.IsNullOrWhiteSpace(Code))
                sb.Append("Code=" + Code + ";");
            if (Id != 0)
                sb.Append($"Id={Id};");
            // Skips both a missing DeviceTypeId and a zero one.
            if (DeviceTypeId is { } and not 0)
                sb.Append($"DeviceTypeId={DeviceTypeId};");
            // Unlike the whitespace checks on the other strings, a whitespace-only DeviceType is
            // still written; only null and empty are skipped.
            if (DeviceType is not (null or ""))
                sb.Append("DeviceType=" + DeviceType + ";");
            if (!string.IsNullOrWhiteSpace(Description))
                sb.Append("Description=" + Description + ";");

            return sb.ToString();
        }

        /// <summary>
        /// Flat export row with read-only properties. The DataMember Order values 1 to 10 fix the
        /// order in which members are serialized.
        /// </summary>
        [DataContract]
        public class AssetExportDto
        {
            public AssetExportDto(Asset asset)
            {
                Id = asset.Id;
                // Holds the external key's text form: Type, upper-cased ExternalId and upper-cased
                // SystemUid, joined by vertical bars.
                RMC_GUID = asset.ExternalKey.ToString();
                // Requires a non-null Uid, because calling ToString on null throws
                // NullReferenceException.
                Uid = asset.Uid.ToString();
                ExternalId = asset.ExternalId;
                Code = asset.Code;
                Description = asset.Description;
                DeviceType = asset.DeviceType;
                DeviceTypeId = asset.DeviceTypeId;
                // Flattens every key's set into one comma-separated string, losing which key each
                // id came from; an id stored under two keys appears twice. A null dictionary gives
                // an empty string.
                AssociatedAssets =string.Join(",",asset.AssociatedAssets?.SelectMany(c=>c.Value) ?? Enumerable.Empty<string>());
                Type = asset.Type.ToString();
            }

            [DataMember(Order = 1)] public int? Id { get; }
            [DataMember(Order = 2)] public string RMC_GUID { get; }
            [DataMember(Order = 3)] public string Uid { get; }
            [DataMember(Order = 4)] public string ExternalId { get; }
            [DataMember(Order = 5)] public string Code { get; }
            [DataMember(Order = 6)] public string Description { get; }
            [DataMember(Order = 7)] public string DeviceType { get; }
            [DataMember(Order = 8)] public int? DeviceTypeId { get; }
            [DataMember(Order = 9)] public string AssociatedAssets { get;  }
            [DataMember(Order = 10)] public string Type { get; }
        }
    }

    [DataContract]
    [CollectionDataContract(ItemName = nameof(Asset), IsReference = true)]
    [Serializable]
    public class AssetCollection : MessageCollectionBase<Asset>
    {
        public AssetCollection()
        {
        }

        public AssetCollection(IEnumerable<Asset> items) : base(items)
        {
        }
    }

    public static class AssetExtensions
    {
        /// <summary>
        /// Retorna o valor do parâmetro correspondente a chave, convertido para o tipo pedido
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static TValue GetParameterValue<TValue>(this Asset source, string key) =>
            IMessageParametersExtensions.GetParameterValue<AssetParameter, TValue>(source, key);

        /// <summary>
        /// Retorna o valor do parâmetro correspondente a chave ou nulo se não existir
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static object GetParameter(this Asset source, string key)
        {
            // Returns null both for a missing key and for a key whose value is null; use
            // TryGetParameter to tell the two apart.
            var value = source.Parameters?.FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.InvariantCultureIgnoreCase))?.Value;
            return value;
        }

        /// <summary>
        /// Retorna o valor do parâmetro correspondente a chave ou nulo se não existir.
        /// Retorna um indicador se a chave foi localizada
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool TryGetParameter(this Asset source, string key, out object value)
        {
            // Same case-insensitive, first-match lookup as GetParameter; a null Parameters list
            // counts as not found.
            var parameter = source.Parameters?.FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.InvariantCultureIgnoreCase));
            value = parameter?.Value;
            return parameter != null;
        }

        /// <summary>
        /// Procura um parâmetro com a chave e valor correspondente. Se o flag ignoreType for TRUE e o parâmetro tiver com a chave e valor correspondente,
        /// porém com tipos diferentes, retorna TRUE.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="ignoreType"></param>
        /// <returns></returns>
        public static bool TryFindParameterValue(this Asset source, string key, Object value, bool ignoreType = false)
        {
            // A missing key gives false whatever value is sought, even null.
            if (source.TryGetParameter(key, out Object outValue))
            {
                // Exactly one of the sought and stored values is null, so they cannot match.
                if ((value != null || outValue != null) && (value == null || outValue == null))
                {
                    return false;
                }
                else if (value != null && outValue != null && !value.GetType().Equals(outValue.GetType()))
                {
                    // Reached only when both values are non-null with different runtime types, for
                    // example sought 5 (int) against stored "5" (string). That case is true only
                    // with ignoreType, and then the text is compared ignoring case.
                    return ignoreType && string.Equals(value.ToString(), outValue.ToString(), StringComparison.InvariantCultureIgnoreCase); 
                }
                else 
                {
                    // Same runtime type, or both null: object.Equals decides, so two nulls match
                    // and boxed numbers compare by value.
                    return Equals(value, outValue);
                }
            }

            return false;
        }

        public static void AddAssociatedAsset(this Asset source, string key, string associatedAsset)
        {
            // Null or empty ids are dropped rather than stored.
            if (!string.IsNullOrEmpty(associatedAsset))
                AddAssociatedAsset(source, key, new []{associatedAsset});
        }
        
        public static void AddAssociatedAsset(this Asset source, string key, IEnumerable<string> associatedAssets)
        {
           // Recreated because the property can be null after an assignment.
           source.AssociatedAssets ??= new Dictionary<string, HashSet<string>>();
           // New key: stores a set built from the given ids. Existing key: keeps the current set
           // and adds the ids to it, and duplicates collapse in the HashSet.
           source.AssociatedAssets.AddOrUpdate(key, _=>new HashSet<string>(associatedAssets),
                (_, v) =>
                {
                    // A key that holds a null set gets a fresh set before the ids are added.
                    v ??= new HashSet<string>();
                    v.AddRange(associatedAssets);
                    return v;
                });
        }

        public static void SetAssociatedAssets(this Asset source, string key,
            IEnumerable<string> associatedAssets)
        {
            // Unlike AddAssociatedAsset, this replaces the key's whole set with the given ids and
            // leaves other keys untouched.
            source.AssociatedAssets ??= new Dictionary<string, HashSet<string>>();
            source.AssociatedAssets.AddOrUpdate(key,
                _ => new HashSet<string>(associatedAssets),
                (_, v) =>
                {
                    return new HashSet<string>(associatedAssets);
                });
        }

        /// <summary>
        /// Asset é asociado a um Asset de tipo x e Alias y?
        /// </summary>
        /// <param name="source"></param>
        /// <param name="type"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static bool IsAssociated(this Asset source, string type, string uid)
        {
            // True only when the dictionary exists, contains the type key under its own comparer,
            // and that key's set holds the uid.
            return source.AssociatedAssets is { } && source.AssociatedAssets.TryGetValue(type, out var v)&&v.Contains(uid);
        }
    }
}
