/*
 * Assigns fixed integer codes to five named members, with Trilce's 16 the lowest.
 */
namespace GestorConfiguracionCalidadMicroservice.Entities.Enums;
public enum Modulos
{
    Auditoria = 28,
    SIAC = 29,
    Reclamos = 30,
    SGC = 50,
    Trilce = 16
}
