/*
 * Maps named members to fixed integer codes; System.ComponentModel supplies the Description
 * attribute that gives UnidadOrganizacional a spaced display text.
 */
using System.ComponentModel;

namespace GestorConfiguracionCalidadMicroservice.Entities.Enums;
public enum Interface
{
    Menus = 1062,
    [Description("Unidades Organizacionales")]
    UnidadOrganizacional = 1006,
    Perfiles = 1061,
    Reportes = 1068,
    Rpt_Siac = 1075,
    UnidadPosgrado = 1950,
    TipoPlanTrilce = 5020,
    TipoPlanSca = 1301,
    PlanTrilcePadre = 1082,
    PlanScaPadre = 2904
}
