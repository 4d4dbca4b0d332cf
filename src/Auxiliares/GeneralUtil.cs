using System.Collections.Generic;

namespace Util
{
    public static class GeneralUtil
    {
        // Agrega el elemento si no es null y la lista no lo contiene ya.
        public static void AddIfNotNullNorInList<T>(List<T> list, T item)
        {
            if (item != null && !list.Contains(item))
                list.Add(item);
        }
    }
}
