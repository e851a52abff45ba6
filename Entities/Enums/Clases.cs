/*
 * Defines a single enum member, Modulos, fixed to the number 1063.
 */
namespace GestorConfiguracionCalidadMicroservice.Entities.Enums;
public enum Clases
{
    Modulos = 1063
}
