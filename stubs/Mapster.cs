// Stand-in for Mapster (its net48 build does not restore here): Adapt copies the properties that
// the source and the destination share by name and type; a list is adapted item by item.
using System;
using System.Collections;
using System.Linq;

namespace Mapster
{
    public static class TypeAdapterExtensions
    {
        public static TDestination Adapt<TDestination>(this object source) where TDestination : new()
        {
            return source.Adapt(new TDestination());
        }

        public static TDestination Adapt<TSource, TDestination>(this TSource source, TDestination destination)
        {
            if (source is IEnumerable items && destination is IList list)
            {
                var itemType = destination.GetType().GetGenericArguments().First();
                foreach (var item in items)
                    list.Add(item.Adapt(Activator.CreateInstance(itemType)));
                return destination;
            }

            foreach (var from in source.GetType().GetProperties().Where(p => p.CanRead))
            {
                var to = destination.GetType().GetProperty(from.Name);
                if (to != null && to.CanWrite && to.PropertyType.IsAssignableFrom(from.PropertyType))
                    to.SetValue(destination, from.GetValue(source));
            }
            return destination;
        }
    }
}
