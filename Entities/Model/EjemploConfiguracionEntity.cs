namespace GestorConfiguracionCalidadMicroservice.Entities.Model
{
    /// <summary>
    /// A row of EjemploConfiguracion: the create fields plus the ID that identifies it.
    /// </summary>
    public class EjemploConfiguracionEntity
    {
        public int ID { get; set; }
        public string? Nombre { get; set; }
        public int Edad { get; set; }
        public string? Email { get; set; }
    }
}
