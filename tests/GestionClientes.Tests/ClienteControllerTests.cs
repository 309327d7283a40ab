/*
 * Checks through xUnit that the controller reports each insertion outcome as a text message,
 * counts only accepted clients, and returns clients ordered by cedula in both directions. Each
 * test builds its own controller, so no state carries between tests.
 */
using GestionClientes.Controller;
using System.Linq;
using Xunit;

namespace GestionClientes.Tests
{
    public class ClienteControllerTests
    {
        /// <summary>
        /// Inserts the given cedulas in the order passed, naming each client "Cliente " plus its
        /// cedula, so tests can feed deliberately unsorted input.
        /// </summary>
        private static ClienteController ConClientes(params string[] cedulas)
        {
            ClienteController controller = new ClienteController();
            foreach (string cedula in cedulas)
            {
                controller.InsertarCliente(cedula, "Cliente " + cedula);
            }
            return controller;
        }

        [Fact]
        public void InsertarCliente_Correcto_CuentaEnElTotal()
        {
            ClienteController controller = new ClienteController();

            Assert.Equal("Cliente insertado correctamente.", controller.InsertarCliente("100", "Ana"));
            Assert.Equal(1, controller.ObtenerTotalClientes());
        }

        [Fact]
        public void ObtenerClientesDerecha_ListaAscendente()
        {
            // Inserting 200, 300, 100 out of order means an ascending result can only come from
            // the controller's ordering, not from arrival order.
            ClienteController controller = ConClientes("200", "300", "100");

            Assert.Equal(new[] { "100", "200", "300" }, controller.ObtenerClientesDerecha().Select(c => c.Cedula));
        }

        [Fact]
        public void ObtenerClientesIzquierda_ListaDescendente()
        {
            ClienteController controller = ConClientes("200", "300", "100");

            Assert.Equal(new[] { "300", "200", "100" }, controller.ObtenerClientesIzquierda().Select(c => c.Cedula));
        }

        [Theory]
        [InlineData("", "Ana")]
        [InlineData("   ", "Ana")]
        [InlineData("200", "")]
        [InlineData("200", "   ")]
        [InlineData("100", "Ana")]
        public void InsertarCliente_Invalido_DaErrorYNoCuenta(string cedula, string nombre)
        {
            // The seeded "100" makes the last case a duplicate; only the "Error" prefix is
            // checked, and a total still at 1 shows a rejected insert is not counted.
            ClienteController controller = ConClientes("100");

            Assert.StartsWith("Error", controller.InsertarCliente(cedula, nombre));
            Assert.Equal(1, controller.ObtenerTotalClientes());
        }
    }
}
