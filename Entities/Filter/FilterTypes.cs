/*
 * Declares byte-backed enums that choose how a ControlConfiguracion or EjemploConfiguracion query
 * lists or handles items, plus an interface exposing a settable DetalleConfiguracion. Each member
 * carries a Description text and a DisplayKey built with nameof, so the key always matches the
 * member name and changes if the member is renamed. Because the enums are byte-based, any added
 * value must stay between 0 and 255.
 */
using GestorConfiguracionCalidadMicroservice.Entities.Constants;
using System.ComponentModel;

namespace GestorConfiguracionCalidadMicroservice.Entities.Filter;

/// <summary>
/// Determina el tipo de búsqueda:
/// </summary>
public enum ControlConfiguracionFilterListType : byte
{
    /// <summary>
    /// Zero-valued, so an unset field of this type reads as Undefined.
    /// </summary>
    [Description("Undefined"), DisplayKey(nameof(Undefined))] Undefined = 0,
    [Description("Por lista simple"), DisplayKey(nameof(ByList))] ByList = 1,
    [Description("Por item(es) de ControlConfiguracion"), DisplayKey(nameof(ListItemControlConfiguracion))] ListItemControlConfiguracion = 2,
    [Description("Por rango"), DisplayKey(nameof(ByPagination))] ByPagination = 3,
    [Description("Por cabecera de ControlConfiguracion"), DisplayKey(nameof(ByCabecera))] ByCabecera = 4,
    [Description("Por dependencia"), DisplayKey(nameof(ByDependencia))] ByDependencia = 5,
    /// <summary>
    /// ListSede and ListPlan have no counterpart in the EjemploConfiguracion list enum, whose
    /// values stop at 5.
    /// </summary>
    [Description("ListSede"), DisplayKey(nameof(ListSede))] ListSede = 6,

    [Description("ListPlan"), DisplayKey(nameof(ListPlan))] ListPlan = 7

}

/// <summary>
/// Determina el tipo de búsqueda:
/// </summary>
public enum ControlConfiguracionFilterItemType : byte
{
    /// <summary>
    /// Add is the zero value here and Undefined is 6, so an uninitialized field of this type reads
    /// as Add rather than Undefined.
    /// </summary>
    [Description("Add"), DisplayKey(nameof(Add))] Add = 0,
    [Description("Edit"), DisplayKey(nameof(Edit))] Edit = 1,
    [Description("Update"), DisplayKey(nameof(Update))] Update = 2,
    [Description("Delete"), DisplayKey(nameof(Delete))] Delete = 3,
    [Description("ItemControlConfiguracion"), DisplayKey(nameof(ItemControlConfiguracion))] ItemControlConfiguracion = 4, // Item
    [Description("Item por ID"), DisplayKey(nameof(ByItemxID))] ByItemxID = 5,
    [Description("Undefined"), DisplayKey(nameof(Undefined))] Undefined = 6,
    [Description("Item por BycPerCodigo"), DisplayKey(nameof(BycPerCodigo))] BycPerCodigo = 7,

}

/// <summary>
/// Any implementer must expose DetalleConfiguracion with both a getter and a setter; the explicit
/// public modifier on the member is permitted in interfaces.
/// </summary>
public interface IDetalleConfiguracion
{
    public DetalleConfiguracion DetalleConfiguracion { get; set; }

}

/// <summary>
/// Determina el tipo de búsqueda:
/// </summary>
public enum EjemploConfiguracionFilterListType : byte
{
    /// <summary>
    /// Values 0 to 5 mirror the ControlConfiguracion list enum member for member.
    /// </summary>
    [Description("Undefined"), DisplayKey(nameof(Undefined))] Undefined = 0,
    [Description("Por lista simple"), DisplayKey(nameof(ByList))] ByList = 1,
    [Description("Por item(es) de EjemploConfiguracion"), DisplayKey(nameof(ListItemEjemploConfiguracion))] ListItemEjemploConfiguracion = 2,
    [Description("Por rango"), DisplayKey(nameof(ByPagination))] ByPagination = 3,
    [Description("Por cabecera de EjemploConfiguracion"), DisplayKey(nameof(ByCabecera))] ByCabecera = 4,
    [Description("Por dependencia"), DisplayKey(nameof(ByDependencia))] ByDependencia = 5
}

/// <summary>
/// Determina el tipo de búsqueda:
/// </summary>
public enum EjemploConfiguracionFilterItemType : byte
{
    /// <summary>
    /// As in the ControlConfiguracion item enum, the zero default is Add and Undefined sits at 6.
    /// </summary>
    [Description("Add"), DisplayKey(nameof(Add))] Add = 0,
    [Description("Edit"), DisplayKey(nameof(Edit))] Edit = 1,
    [Description("Update"), DisplayKey(nameof(Update))] Update = 2,
    [Description("Delete"), DisplayKey(nameof(Delete))] Delete = 3,
    [Description("ItemEjemploConfiguracion"), DisplayKey(nameof(ItemEjemploConfiguracion))] ItemEjemploConfiguracion = 4, // Item
    [Description("Item por ID"), DisplayKey(nameof(ByItemxID))] ByItemxID = 5,                                            // Item
    [Description("Undefined"), DisplayKey(nameof(Undefined))] Undefined = 6,
    [Description("Item por BycPerCodigo"), DisplayKey(nameof(BycPerCodigo))] BycPerCodigo = 7, // Item
}
