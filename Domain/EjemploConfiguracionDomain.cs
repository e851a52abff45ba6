using GestorConfiguracionCalidadMicroservice.Entities;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;
using GestorConfiguracionCalidadMicroservice.Entities.Model;
using GestorConfiguracionCalidadMicroservice.Entities.Response;
using GestorConfiguracionCalidadMicroservice.Exceptions;
using GestorConfiguracionCalidadMicroservice.Repository;
using System.Transactions;

namespace GestorConfiguracionCalidadMicroservice.Domain;

/// <summary>
/// Domain class is responsable to get access to repository and apply bussiness logic
/// </summary>
public class EjemploConfiguracionDomain
{
    private IEjemploConfiguracionRepository _EjemploConfiguracionRepository;

    public EjemploConfiguracionDomain(IEjemploConfiguracionRepository EjemploConfiguracion)
    {
        // A null repository is rejected immediately so that later calls can use it without checks.
        _EjemploConfiguracionRepository = EjemploConfiguracion ?? throw new ArgumentNullException(nameof(EjemploConfiguracion));
    }

    /// <summary>
    /// Create a new record for Mytable
    /// </summary>
    /// <param name="EjemploConfiguracion">Object with the information of the new Mytable</param>
    /// <returns>True or False if the record was created</returns>
    /// <exception cref="EjemploConfiguracionAddHeaderException"></exception>
    public async Task<EjemploConfiguracionItemResponse> CreateEjemploConfiguracion(EjemploConfiguracionCreateDto EjemploConfiguracion)
    {
        EjemploConfiguracionItemResponse response = new EjemploConfiguracionItemResponse
        {
            Item = false
        };

        // Async flow keeps the ambient transaction available after awaits inside the scope.
        using (TransactionScope scope = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled))
        {
            long id = await _EjemploConfiguracionRepository.Insert(EjemploConfiguracion);
            // An id of 0 means no record was made, so this throws. The scope is then disposed
            // without Complete and nothing commits.
            if (id == 0)
            {
                throw new EjemploConfiguracionAddHeaderException();
            }

            response.Item = true;

            scope.Complete();
            return response;

        }

    }

    /// <summary>
    /// Edit a  record for Mytable
    /// </summary>
    /// <param name="EjemploConfiguracion">Object with the information of the Mytable</param>
    /// <returns>True or False if the record was edited</returns>
    /// <exception cref="EjemploConfiguracionEditHeaderException"></exception>
    public async Task<EjemploConfiguracionItemResponse> EditEjemploConfiguracion(EjemploConfiguracionEntity EjemploConfiguracion)
    {
        EjemploConfiguracionItemResponse response = new EjemploConfiguracionItemResponse
        {
            Item = false
        };

        // The scope is created before Update so the repository call joins this ambient
        // transaction.
        TransactionScope transactionScope = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled);
        try
        {
            // A failed update surfaces as EjemploConfiguracionEditHeaderException, never as a
            // false Item. Because Complete is skipped, the work is rolled back.
            if (!await _EjemploConfiguracionRepository.Update(EjemploConfiguracion))
            {
                throw new EjemploConfiguracionEditHeaderException();
            }
            // This only votes to commit. The commit itself takes place when the scope is disposed
            // in finally.
            transactionScope.Complete();

            response.Item = true;

            return response;
        }
        finally
        {
            // Disposing here on every path ends the transaction, committing only if Complete was
            // reached.
            if (transactionScope != null) transactionScope.Dispose();
        }

    }

    /// <summary>
    /// Delete a record for MyTable
    /// </summary>
    /// <param name="EjemploConfiguracion">Object with the information of the record</param>
    /// <returns>True or False if the MyTable was deleted</returns>
    public async Task<EjemploConfiguracionItemResponse> DeleteEjemploConfiguracion(EjemploConfiguracionEntity EjemploConfiguracion)
    {
        EjemploConfiguracionItemResponse response = new EjemploConfiguracionItemResponse
        {
            Item = false
        };

        response.Item = await _EjemploConfiguracionRepository.Delete(EjemploConfiguracion.ID);

        return response;
    }

    /// <summary>
    /// Gets MyTable by Item
    /// </summary>
    /// <param name="filter">Filter to search MyTable</param>
    /// <param name="filterType">Type of filter to search</param>
    /// <returns>MyTable is sent as a return </returns>
    public async Task<EjemploConfiguracionItemResponse> GetByItem(EjemploConfiguracionFilter filter, EjemploConfiguracionFilterItemType filterType)
    {
        EjemploConfiguracionItemResponse EjemploConfiguracion = new EjemploConfiguracionItemResponse
        {
            Item = await _EjemploConfiguracionRepository.GetItem(filter, filterType)
        };
        return EjemploConfiguracion;
    }

    /// <summary>
    /// Gets the List of MyTable
    /// </summary>
    /// <param name="filter">Filter to search MyTable</param>
    /// <param name="filterType">Type of filter to retrieve MyTable</param>
    /// <param name="pagination">Pagination information</param>
    /// <returns>A collection of MyTable are sent as a return</returns>
    public async Task<EjemploConfiguracionLstItemResponse> GetByList(EjemploConfiguracionFilter filter, EjemploConfiguracionFilterListType filterType, Pagination pagination)
    {
        // The pagination object is forwarded as is, and the repository decides page size and
        // offset.
        EjemploConfiguracionLstItemResponse lst = new EjemploConfiguracionLstItemResponse
        {
            LstItem = await _EjemploConfiguracionRepository.GetLstItem(filter, filterType, pagination),
            Pagination = pagination
        };
        return lst;
    }

    }
