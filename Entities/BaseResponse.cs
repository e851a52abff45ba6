/*
 * Defines the envelope that every request and response shares. BaseRequest carries the caller
 * identity and a ticket, which is a new random GUID string for each instance. BaseResponse adds a
 * success flag and lists of errors and warnings. ItemResponse and LstItemResponse wrap either one
 * item or a list with optional paging.
 */
using System;
using System.Collections.Generic;

namespace GestorConfiguracionCalidadMicroservice.Entities
{
    public class Pagination
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int TotalRows { get; set; }
    }

    public abstract class BaseRequest
    {
        public string Ticket { get; set; } = Guid.NewGuid().ToString();
        public string ClientName { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public string ServerName { get; set; } = string.Empty;
        /// <summary>
        /// Resultado starts at int.MaxValue until a caller sets it.
        /// </summary>
        public int Resultado { get; set; } = int.MaxValue;
    }
    public abstract class BaseResponse : BaseRequest
    {
        /// <summary>
        /// IsSuccess starts true and is not linked to LstError, so adding an error leaves it
        /// unchanged.
        /// </summary>
        public bool IsSuccess { get; set; } = true;
        public List<EResponse> LstError { get; set; } = new List<EResponse>();
        public List<EResponse> Warnings { get; set; } = new List<EResponse>();
    }
    public class EResponse
    {
        public string cDescripcion { get; set; }
        public string Info { get; set; }
    }

    public abstract class ItemResponse<T> : BaseResponse
    {
        /// <summary>
        /// default! silences the nullability warning, but Item is still null for reference types
        /// until it is assigned.
        /// </summary>
        public T Item { get; set; } = default!;
    }
    public abstract class LstItemResponse<T> : BaseResponse
    {
        public IEnumerable<T> LstItem { get; set; } = new List<T>();
        public Pagination? Pagination { get; set; }
    }

    public class BadRequestResponse : ItemResponse<bool?>
    {
    }
}
