/*
 * Provides null-tolerant helpers for converting and searching lists and arrays. A null input
 * converts to an empty list or array, and Find on a null array returns the type's default value.
 */
using System;
using PlayerIOClient;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal
{
	internal class YahooUtility
	{
		internal static List<O> ConvertAll<T, O>(List<T> list, Converter<T, O> converter)
		{
			if (list == null) return new List<O>();
			return list.ConvertAll<O>(converter);
		}
		internal static List<O> ConvertAll<T, O>(T[] array, Converter<T, O> converter)
		{
			if (array == null) return new List<O>();
			var list = new List<O>(array.Length);
			for (int i = 0; i != array.Length; i++)
			{
				list.Add(converter(array[i]));
			}
			return list;
		}

		internal static O[] ConvertToArray<T, O>(List<T> list, Converter<T, O> converter)
		{
			if (list == null) return new O[]{};
			var array = new O[list.Count];
			for (int i = 0; i != list.Count; i++)
			{
				array[i] = converter(list[i]);
			}
			return array;
        }

        internal static T Find<T>(T[] list, Predicate<T> predicate)
		{
			if(list != null)
			{
                for (int i = 0; i != list.Length; i++)
                {
                    if (predicate(list[i]))
                        return list[i];
                }
			}
			// This is also reached when no element matches. A default result therefore can't tell
			// a missing match from a matching element that equals the default.
			return default(T);
		}
	}
}
