using GestorConfiguracionCalidadMicroservice.Entities;

namespace GestorConfiguracionCalidadMicroservice.Repository;

public static class Paging
{
    /// <summary>
    /// Sets TotalRows to the count of all rows and, with PageSize above 0, keeps page PageIndex
    /// (counting from 1) of PageSize rows; PageSize 0 keeps them all.
    /// </summary>
    public static IEnumerable<T> Page<T>(this IEnumerable<T> rows, Pagination pagination)
    {
        List<T> lst = rows.ToList();
        pagination.TotalRows = lst.Count;
        return pagination.PageSize > 0 ? lst.Skip((pagination.PageIndex - 1) * pagination.PageSize).Take(pagination.PageSize).ToList() : lst;
    }
}
