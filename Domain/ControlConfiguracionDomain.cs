using GestorConfiguracionCalidadMicroservice.Entities;
using GestorConfiguracionCalidadMicroservice.Entities.Enums;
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
public class ControlConfiguracionDomain
{
    private IControlConfiguracionRepository _ControlConfiguracionRepository;

    /// <summary>
    /// The repository is required, and a null argument fails at construction rather than on first
    /// use.
    /// </summary>
    public ControlConfiguracionDomain(IControlConfiguracionRepository ControlConfiguracion)
    {
        _ControlConfiguracionRepository = ControlConfiguracion ?? throw new ArgumentNullException(nameof(ControlConfiguracion));
    }

    /// <summary>
    /// Create a new record for Mytable
    /// </summary>
    /// <param name="ControlConfiguracion">Object with the information of the new Mytable</param>
    /// <returns>True or False if the record was created</returns>
    /// <exception cref="ControlConfiguracionAddHeaderException"></exception>
    public async Task<ControlConfiguracionItemResponse> CreateControlConfiguracion(ControlConfiguracionCreateDto ControlConfiguracion)
    {
        ControlConfiguracionItemResponse response = new ControlConfiguracionItemResponse
        {
            Item = false
        };

        // TransactionScopeAsyncFlowOption.Enabled lets the ambient transaction follow awaits onto
        // other threads.
        using (TransactionScope scope = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled))
        {
            long id = await _ControlConfiguracionRepository.Insert(ControlConfiguracion);
            // An id of 0 means no record was made, so this throws before Complete. Leaving the using
            // block then disposes the scope without committing.
            if (id == 0)
            {
                throw new ControlConfiguracionAddHeaderException();
            }

            response.Item = true;

            scope.Complete();
            return response;

        }

    }

    /// <summary>
    /// Edit a  record for Mytable
    /// </summary>
    /// <param name="ControlConfiguracion">Object with the information of the Mytable</param>
    /// <returns>True or False if the record was edited</returns>
    /// <exception cref="ControlConfiguracionEditHeaderException"></exception>
    public async Task<ControlConfiguracionItemResponse> EditControlConfiguracion(ControlConfiguracionEntity ControlConfiguracion)
    {
        ControlConfiguracionItemResponse response = new ControlConfiguracionItemResponse
        {
            Item = false
        };

        // The scope flows across the awaited repository call, so Update runs inside this ambient
        // transaction.
        TransactionScope transactionScope = new TransactionScope(TransactionScopeAsyncFlowOption.Enabled);
        try
        {
            // A false result from Update is reported as an exception, not as Item = false.
            // Complete is then skipped, so the scope rolls back on dispose.
            if (!await _ControlConfiguracionRepository.Update(ControlConfiguracion))
            {
                throw new ControlConfiguracionEditHeaderException();
            }
            // Complete only marks the scope for commit. The actual commit happens when the finally
            // block disposes the scope.
            transactionScope.Complete();

            response.Item = true;

            return response;
        }
        finally
        {
            // Dispose runs on both the success path and the exception path, so the scope never
            // outlives the call.
            if (transactionScope != null) transactionScope.Dispose();
        }

    }

    /// <summary>
    /// Delete a record for MyTable
    /// </summary>
    /// <param name="ControlConfiguracion">Object with the information of the record</param>
    /// <returns>True or False if the MyTable was deleted</returns>
    public async Task<ControlConfiguracionItemResponse> DeleteControlConfiguracion(ControlConfiguracionEntity ControlConfiguracion)
    {
        ControlConfiguracionItemResponse response = new ControlConfiguracionItemResponse
        {
            Item = false
        };

        response.Item = await _ControlConfiguracionRepository.Delete(ControlConfiguracion.nUniOrgCodigo);

        return response;
    }

    /// <summary>
    /// Gets MyTable by Item
    /// </summary>
    /// <param name="filter">Filter to search MyTable</param>
    /// <param name="filterType">Type of filter to search</param>
    /// <returns>MyTable is sent as a return </returns>
    public async Task<ControlConfiguracionItemResponse> GetByItem(ControlConfiguracionFilter filter, ControlConfiguracionFilterItemType filterType)
    {
        // Item is whatever GetItem returns for the given filter and filter type, with no further
        // checks.
        ControlConfiguracionItemResponse ControlConfiguracion = new ControlConfiguracionItemResponse
        {
            Item = await _ControlConfiguracionRepository.GetItem(filter, filterType)
        };
        return ControlConfiguracion;
    }

    /// <summary>
    /// Gets the List of MyTable
    /// </summary>
    /// <param name="filter">Filter to search MyTable</param>
    /// <param name="filterType">Type of filter to retrieve MyTable</param>
    /// <param name="pagination">Pagination information</param>
    /// <returns>A collection of MyTable are sent as a return</returns>
    public async Task<ControlConfiguracionLstItemResponse> GetByList(ControlConfiguracionFilter filter, ControlConfiguracionFilterListType filterType, Pagination pagination)
    {
        // Paging is applied by the repository, and this method passes the pagination through
        // unchanged.
        ControlConfiguracionLstItemResponse lst = new ControlConfiguracionLstItemResponse
        {
            LstItem = await _ControlConfiguracionRepository.GetLstItem(filter, filterType, pagination),
            Pagination = pagination
        };
        return lst;
    }

    public async Task<ControlConfiguracionSedeLstItemResponse> GetSedesList(ControlConfiguracionSedes filter, ControlConfiguracionFilterListType filterType, Pagination pagination)
    {
        // Curricula type 3 selects 1950 as the object type for the detail settings, and any other
        // value selects 1006.
        int nTipo = filter.VnTipoCurricula == 3 ? (int)Interface.UnidadPosgrado : (int)Interface.UnidadOrganizacional;

        // Modules 1 to 5 each get their own group code, 28, 29, 30, 50 or 16. Any other module id
        // leaves DetalleConfiguracion as it was on the filter, and the list is still queried.
        switch (filter.VnModuloId)
        {
            case 1:
                cDetalleConfiguracion(filter, filter.VnModuloId, (int)Modulos.Auditoria, (int)Clases.Modulos, nTipo, "0");
                break;

            case 2:
                cDetalleConfiguracion(filter, filter.VnModuloId, (int)Modulos.SIAC, (int)Clases.Modulos, nTipo, "0");
                break;

            case 3:
                cDetalleConfiguracion(filter, filter.VnModuloId, (int)Modulos.Reclamos, (int)Clases.Modulos, nTipo, "0");
                break;

            case 4:
                cDetalleConfiguracion(filter, filter.VnModuloId, (int)Modulos.SGC, (int)Clases.Modulos, nTipo, "0");
                break;

            case 5:
                cDetalleConfiguracion(filter, filter.VnModuloId, (int)Modulos.Trilce, (int)Clases.Modulos, nTipo, "0");
                break;
        }
        
        // The detail settings must be assigned before this call, because the repository receives
        // the same filter instance.
        ControlConfiguracionSedeLstItemResponse lst = new ControlConfiguracionSedeLstItemResponse
        {
            LstItem = await _ControlConfiguracionRepository.GetGenericLstItem<ControlConfiguracionSedes>(filter, filterType, pagination),
            Pagination = pagination
        };
        return lst;
    }

    /// <summary>
    /// Modules 1 to 4 use the object type 1301 for the detail settings, while module 5 uses 5020.
    /// </summary>
    public async Task<ControlConfiguracionPlanLstItemResponse> GetPlanesList(ControlConfiguracionPlanes filter, ControlConfiguracionFilterListType filterType, Pagination pagination)
    {
        int nTipo = 0;
        // VnOpcionPadre does not change the result here. Module 5 gives 1082, and every other
        // module gives 2904.
        if (filter.VnModuloId == 5)
        {
            nTipo = filter.VnOpcionPadre == 1 ? (int)Interface.PlanTrilcePadre : (int)Interface.PlanTrilcePadre;
        } else
        {
            nTipo = filter.VnOpcionPadre == 1 ? (int)Interface.PlanScaPadre : (int)Interface.PlanScaPadre;
        }

        // This is written onto the filter before the query, so a value the caller set in
        // VnPadreValor is always overwritten.
        filter.VnPadreValor = nTipo;
        // Group codes follow the same module mapping as GetSedesList. An unmatched module id skips
        // the detail settings.
        switch (filter.VnModuloId)
        {
            case 1:
                cDetalleConfiguracion(filter, filter.VnModuloId, (int)Modulos.Auditoria, (int)Clases.Modulos, (int)Interface.TipoPlanSca, "0");
                break;

            case 2:
                cDetalleConfiguracion(filter, filter.VnModuloId, (int)Modulos.SIAC, (int)Clases.Modulos, (int)Interface.TipoPlanSca, "0");
                break;

            case 3:
                cDetalleConfiguracion(filter, filter.VnModuloId, (int)Modulos.Reclamos, (int)Clases.Modulos, (int)Interface.TipoPlanSca, "0");
                break;

            case 4:
                cDetalleConfiguracion(filter, filter.VnModuloId, (int)Modulos.SGC, (int)Clases.Modulos, (int)Interface.TipoPlanSca, "0");
                break;

            case 5:
                cDetalleConfiguracion(filter, filter.VnModuloId, (int)Modulos.Trilce, (int)Clases.Modulos, (int)Interface.TipoPlanTrilce, "0");
                break;
        }

        ControlConfiguracionPlanLstItemResponse lst = new ControlConfiguracionPlanLstItemResponse
        {
            LstItem = await _ControlConfiguracionRepository.GetGenericLstItem<ControlConfiguracionPlanes>(filter, filterType, pagination),
            Pagination = pagination
        };
        return lst;
    }


    /// <summary>
    /// This replaces any existing DetalleConfiguracion on the filter with a new instance, so
    /// earlier detail values are not merged.
    /// </summary>
    private void cDetalleConfiguracion(IDetalleConfiguracion config, int xIdModulo, int xnSisGruCodigo, int xnSisGruTipo, int xnObjTipo,string xnObjCodigo)
    {
        config.DetalleConfiguracion = new DetalleConfiguracion()
        {
            VIdModulo = xIdModulo,
            VnSisGruCodigo = xnSisGruCodigo,
            VnSisGruTipo = xnSisGruTipo,
            VnObjTipo = xnObjTipo,
            VnObjCodigo = xnObjCodigo,
        };
    }

    }
