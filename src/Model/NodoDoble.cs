/*
 * Holds one Cliente plus links to the next and previous nodes; ListaDobleClientes rewires these
 * links when it inserts a node.
 */
namespace GestionClientes.Model
{
    // Clase para nodo de lista doblemente enlazada
    public class NodoDoble
    {
        public Cliente Cliente {  get; set; }
        public NodoDoble Siguiente { get; set; }
        public NodoDoble Anterior { get; set; }

        // Constructor
        public NodoDoble(Cliente cliente)
        {
            this.Cliente = cliente;
            this.Siguiente = null;
            this.Anterior = null;
        }
    }
}
