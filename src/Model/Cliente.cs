namespace GestionClientes.Model
{
    // Modelo de datos para Cliente
    public class Cliente
    {
        public string Cedula { get; set; }
        public string Nombre { get; set; }

        /// <summary>
        /// Values are stored as given; emptiness is checked only in ClienteController.
        /// </summary>
        public Cliente(string cedula, string nombre)
        {
            Cedula = cedula;
            Nombre = nombre;
        }

        // Método para mostrar la información del cliente
        public override string ToString()
        {
            return $"Cédula: {Cedula}, Nombre: {Nombre}";
        }
    }
}
