using GestionClientes.Model;
using System.Collections.Generic;

namespace GestionClientes.Controller
{
    // Controlador para la lógica de negocio de Clientes
    public class ClienteController
    {
        private ListaDobleClientes listaClientes;

        public ClienteController()
        {
            listaClientes = new ListaDobleClientes();
        }

        // Método para insertar un nuevo cliente
        public string InsertarCliente(string cedula, string nombre)
        {
            // IsNullOrWhiteSpace also rejects a value of only spaces; valid values are stored as
            // typed, without trimming.
            if (string.IsNullOrWhiteSpace(cedula))
            {
                return "Error: La cédula no puede estar vacía.";
            }
            
            if (string.IsNullOrWhiteSpace(nombre))
            {
                return "Error: El nombre no puede estar vacío.";
            }
            
            // Duplicate detection is left to the list, which reports it with a message also
            // starting with "Error".
            Cliente nuevoCliente = new Cliente(cedula, nombre);
            return listaClientes.InsertarOrdenado(nuevoCliente);
            
        }

        // Método para listar clientes hacia la derecha
        public List<Cliente> ObtenerClientesDerecha()
        {
            return listaClientes.ListarClientesDerecha();
        }


        // Método para listar clientes hacia la izquierda
        public List<Cliente> ObtenerClientesIzquierda()
        {
            return listaClientes.ListarClientesIzquierda();
        }

        // Método para obtener total de clientes
        public int ObtenerTotalClientes()
        {
            // Returns the stored counter instead of walking the list.
            return listaClientes.GetTamaño();
        }
    }
}
