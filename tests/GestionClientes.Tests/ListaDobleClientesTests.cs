/*
 * Tests the doubly linked client list directly: ordered insertion must keep both walking
 * directions consistent and the size correct, and a repeated cedula must be rejected without
 * changing the list.
 */
using GestionClientes.Model;
using System.Linq;
using Xunit;

namespace GestionClientes.Tests
{
    public class ListaDobleClientesTests
    {
        private static ListaDobleClientes ConClientes(params string[] cedulas)
        {
            ListaDobleClientes lista = new ListaDobleClientes();
            foreach (string cedula in cedulas)
            {
                lista.InsertarOrdenado(new Cliente(cedula, "Cliente " + cedula));
            }
            return lista;
        }

        // In order: into an empty list, before the head, after the tail, in the middle.
        [Theory]
        [InlineData("100")]
        [InlineData("200,100")]
        [InlineData("100,200")]
        [InlineData("100,300,200")]
        public void InsertarOrdenado_EnlazaAmbosSentidos(string orden)
        {
            // Each case is an insertion order separated by commas; "100,300,200" puts 200 last,
            // between 100 and 300, to reach the middle-insertion path.
            string[] cedulas = orden.Split(',');
            ListaDobleClientes lista = ConClientes(cedulas);
            string[] ascendente = cedulas.OrderBy(c => c).ToArray();

            Assert.Equal(ascendente, lista.ListarClientesDerecha().Select(c => c.Cedula));
            // Walking leftwards and comparing with the reversed ascending order checks the
            // backward links, which a forward walk never uses.
            Assert.Equal(ascendente.Reverse(), lista.ListarClientesIzquierda().Select(c => c.Cedula));
            Assert.Equal(cedulas.Length, lista.GetTamaño());
        }

        // Equal to the head, to the tail and to one in the middle.
        [Theory]
        [InlineData("100")]
        [InlineData("300")]
        [InlineData("200")]
        public void InsertarOrdenado_CedulaRepetida_NoCambiaLaLista(string cedula)
        {
            ListaDobleClientes lista = ConClientes("100", "200", "300");

            // The exact message, with the cedula interpolated, is asserted; the next two checks
            // show the rejected client neither entered the list nor changed its size.
            Assert.Equal($"Error: El cliente con cédula {cedula} ya existe.", lista.InsertarOrdenado(new Cliente(cedula, "Otro")));
            Assert.Equal(new[] { "100", "200", "300" }, lista.ListarClientesDerecha().Select(c => c.Cedula));
            Assert.Equal(3, lista.GetTamaño());
        }
    }
}
