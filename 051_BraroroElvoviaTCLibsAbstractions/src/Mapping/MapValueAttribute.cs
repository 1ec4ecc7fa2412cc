/*
 * Attaches alternate values to enum members and converts between member integer values and those
 * alternates. The forward direction reads the attribute by reflection on every call. The reverse
 * direction builds a per-type dictionary from map value to integer once, then keeps it in a static
 * cache shared under a lock. For example, member A = 1 marked [MapValue("a")]: ToEnum(type, 1)
 * gives "a", ToEnum(type, (object)"a") gives 1, and ToEnum<E>("a") gives E.A.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Mapping
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class MapValueAttribute : Attribute
	{
		private const string ErrValue = "Can't map {0} to {1}.";

		public MapValueAttribute(object value)
		{
			Value = value;
		}

		public object Value { get; }

		/// <summary>
		/// Converts each integer to its map value, in input order; an undefined integer throws
		/// ArgumentException.
		/// </summary>
		public static object[] ToMap(Type enumType, int[] values)
		{
			return values
				.Select(x => ToEnum(enumType, x))
				.ToArray();
		}

		public static T ToEnum<T>(string value)
		{
			return (T)ToEnum(typeof(T), value);
		}

		/// <summary>
		/// Finds the member whose integer value equals value and returns its first MapValue, or the
		/// integer itself when the member has none.
		/// </summary>
		public static object ToEnum(Type enumType, int value)
		{
			var fieldInfo = enumType.GetFields()
				.FirstOrDefault(x => !x.IsSpecialName && Convert.ToInt32(x.GetValue(value)) == value);

			if (fieldInfo == null)
			{
				throw new ArgumentException(string.Format(ErrValue, value, enumType.FullName));
			}

			var attributes = fieldInfo.GetCustomAttributes<MapValueAttribute>(false);

			return attributes.Any() ? attributes.First().Value : value;
		}

		/// <summary>
		/// Lookup uses object equality, so the boxed type must match. With an int-based map, a long
		/// 1 does not find a key of 1.
		/// </summary>
		public static object ToEnum(Type enumType, object value)
		{
			Dictionary<object, object> cache;
			lock (sCache)
			{
				if (!sCache.TryGetValue(enumType.FullName, out cache))
				{
					cache = new Dictionary<object, object>();

					// Members without an attribute map to themselves, so their integer becomes the
					// key. Two members sharing a map value make Add throw, and the type is not
					// cached.
					foreach (int x in Enum.GetValues(enumType))
					{
						cache.Add(ToEnum(enumType, x), x);
					}

					try
					{
						sCache.Add(enumType.FullName, cache);
					}
					catch (ArgumentException)
					{
						// DOTHING: Maybe added by other thread
					}
				}
			}

			// The lookup runs outside the lock; the cached dictionary is only read after being
			// built.
			if (cache.TryGetValue(value, out var result))
			{
				return result;
			}

			throw new ArgumentException(string.Format(ErrValue, value, enumType.FullName));
		}

		/// <summary>
		/// Checks that the integer is a defined member value, not a map value.
		/// </summary>
		public static bool IsMapValid(Type enumType, int mapValue)
		{
			return enumType.GetFields()
				.Any(x => !x.IsSpecialName && Convert.ToInt32(x.GetValue(mapValue)) == mapValue);
		}

		/// <summary>
		/// Only members carrying the attribute count; the string is compared to each member's first
		/// map value.
		/// </summary>
		public static bool IsMapValid(Type enumType, string mapValue)
		{
			var fieldInfos = enumType.GetFields();

			foreach (var info in fieldInfos)
			{
				var attributes = info.GetCustomAttributes<MapValueAttribute>(false);

				if (attributes.Any() && attributes.First().Value.Equals(mapValue))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Strings are checked against map values; anything else is converted to int and checked as
		/// a member value.
		/// </summary>
		public static bool IsMapValid(Type enumType, object mapValue)
		{
			return mapValue is string
				? IsMapValid(enumType, mapValue.ToString())
				: IsMapValid(enumType, Convert.ToInt32(mapValue));
		}

		/// <summary>
		/// Keyed by the enum's full name and guarded by locking on itself.
		/// </summary>
		private static readonly Dictionary<string, Dictionary<object, object>> sCache = new Dictionary<string, Dictionary<object, object>>();
	}
}
