using System;
using System.Collections.Generic;

namespace GestionClientes.Model
{
    /// <summary>
    /// Doubly linked list kept sorted by Cedula in current-culture string order, without
    /// duplicates, so it can be walked forward or backward.
    /// </summary>
    public class ListaDobleClientes
    {
        private NodoDoble cabeza;
        private NodoDoble cola;
        /// <summary>
        /// Counts only successful inserts; a rejected duplicate leaves it unchanged.
        /// </summary>
        private int tamaño;

        // Constructor
        public ListaDobleClientes()
        {
            this.cabeza = null;
            this.cola = null;
            this.tamaño = 0;
        }

        // Método para verificar si la lista está vacía
        public bool EstaVacia()
        {
            return cabeza == null;
        }

        // Obtener el tamaño de la lista
        public int GetTamaño()
        {
            return tamaño;
        }

        // Método para insertar cliente ordenado por cédula
        public string InsertarOrdenado(Cliente cliente)
        {
            NodoDoble nuevoNodo = new NodoDoble(cliente);

            // Si la lista está vacía, el nuevo nodo será la cabeza
            if (EstaVacia())
            {
                cabeza = nuevoNodo;
                cola = nuevoNodo;
            }
            // Si el nuevo cliente va antes que la cabeza
            else if (String.Compare(cliente.Cedula, cabeza.Cliente.Cedula) < 0) //Si le cédula del cliente es menor a la cédula de la cabeza
            {
                nuevoNodo.Siguiente = cabeza;
                cabeza.Anterior = nuevoNodo;
                cabeza = nuevoNodo;
            }
            // Si el nuevo cliente va después de la cola
            else if (String.Compare(cliente.Cedula, cola.Cliente.Cedula) > 0) // Si la cédula del cliente es mayor a la cédula de la cola
            {
                nuevoNodo.Anterior = cola;
                cola.Siguiente = nuevoNodo;
                cola = nuevoNodo;
            }
            else
            {
                // Búsqueda de la posición del nuevo nodo según la cédula
                NodoDoble actual = cabeza;

                //Bucle mientras hayan datos y mientras la cédula del cliente sea mayor a la del nodo actual
                while (actual != null && String.Compare(cliente.Cedula, actual.Cliente.Cedula)  > 0)
                {
                    actual = actual.Siguiente;
                }

                // A cédula equal to the head or tail also reaches this branch, because neither
                // strict comparison above matched it.
                if(actual != null && cliente.Cedula == actual.Cliente.Cedula)
                {
                    return $"Error: El cliente con cédula {cliente.Cedula} ya existe.";
                }
                else
                {
                    // Insertar antes del nodo actual encontrado
                    nuevoNodo.Siguiente = actual;
                    nuevoNodo.Anterior = actual.Anterior;
                    actual.Anterior.Siguiente = nuevoNodo;
                    actual.Anterior = nuevoNodo;
                }                
            }

            // Reached by all three successful paths, but not by the duplicate return.
            tamaño++;
            return $"Cliente insertado correctamente.";
        }

        //Metodo para Listar clientes hacia la derecha 1->2->3
        public List<Cliente> ListarClientesDerecha()
        {
            // A new list is returned every time, so callers can change it without touching the
            // linked nodes.
            List<Cliente> clientes = new List<Cliente>();
            if (EstaVacia())
            {
                return clientes;
            }
            else
            {
                NodoDoble actual = cabeza;
                while (actual != null)
                {
                    clientes.Add(actual.Cliente);
                    actual = actual.Siguiente;
                }
                return clientes;
            }
        }


        //Metodo para Listar clientes hacia la izquierda 3->2->1
        public List<Cliente> ListarClientesIzquierda()
        {
            List<Cliente> clientes = new List<Cliente>();
            if (EstaVacia())
            {
                return clientes;
            }
            else
            {
                // Walks from the tail through Anterior, which is why every insert must keep both
                // links consistent.
                NodoDoble actual = cola;
                while (actual != null)
                {
                    clientes.Add(actual.Cliente);
                    actual = actual.Anterior;
                }
                return clientes;
            }
        }
    }
}
