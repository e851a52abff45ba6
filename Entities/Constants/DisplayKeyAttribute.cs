namespace GestorConfiguracionCalidadMicroservice.Entities.Constants;

/// <summary>
/// Gives an enum member a string key, as in [DisplayKey(nameof(ByList))].
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class DisplayKeyAttribute(string key) : Attribute
{
    public string Key { get; } = key;
}
