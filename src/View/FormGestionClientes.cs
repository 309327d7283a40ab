/*
 * Builds the client management window entirely in code and connects it to one ClienteController
 * that the form owns, so the client list exists only in memory while the window is open. The
 * insert button passes the two text boxes to the controller, shows the returned message, and
 * treats any message starting with "Error" as a failure. On success it clears the inputs and
 * redraws the list in forward order with the updated total. The two direction buttons redraw the
 * same ListView from head to tail or from tail to head.
 */
using GestionClientes.Controller;
using GestionClientes.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GestionClientes.View
{
    public class FormGestionClientes : Form
    {
        private ClienteController clienteController;
        private ListView lvClientes;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(843, 375);
            this.Name = "FormGestionClientes";
            this.ResumeLayout(false);
        }

        // Constructor
        public FormGestionClientes()
        {
            // The layout is built first; the handlers read clienteController only when clicked,
            // which can happen only after the constructor has assigned it.
            InicializarMiFormulario();
            clienteController = new ClienteController();
        }

        // Inicialización manual del formulario (en reemplazo del InitializeComponent)
        private void InicializarMiFormulario()
        {
            // Configurar formulario principal
            this.Text = "Sistema de Gestión de Clientes";
            this.Size = new System.Drawing.Size(700, 500);
            this.StartPosition = FormStartPosition.CenterScreen;

            // Panel principal
            Panel panelPrincipal = new Panel();
            panelPrincipal.Dock = DockStyle.Fill;
            
            // Panel para insertar cliente
            Panel panelInsertar = new Panel();
            panelInsertar.Dock = DockStyle.Top;
            panelInsertar.Height = 100;
            panelInsertar.BorderStyle = BorderStyle.FixedSingle;
            panelInsertar.Padding = new Padding(10);

            //Titulo Panel Insertar
            Label lblTituloInsertar = new Label();
            lblTituloInsertar.Text = "Insertar Cliente";
            lblTituloInsertar.Font = new Font("Arial", 12, FontStyle.Bold);
            lblTituloInsertar.Dock = DockStyle.Top;
            
            // Campo de cédula            
            Label lblCedula = new Label();
            lblCedula.Text = "Cédula:";
            lblCedula.Location = new Point(15, 35);
            lblCedula.Size = new System.Drawing.Size(70, 20);

            //Caja de texto
            TextBox txtCedula = new System.Windows.Forms.TextBox();
            txtCedula.Location = new System.Drawing.Point(85, 35);
            txtCedula.Size = new System.Drawing.Size(150, 20);
            txtCedula.Name = "txtCedula";
            
            // Campo de nombre
            Label lblNombre = new Label();
            lblNombre.Text = "Nombre:";
            lblNombre.Location = new Point(260, 35);
            lblNombre.Size = new System.Drawing.Size(70, 20);

            //Caja de texto
            TextBox txtNombre = new System.Windows.Forms.TextBox();
            txtNombre.Location = new System.Drawing.Point(330, 35);
            txtNombre.Size = new System.Drawing.Size(200, 20);
            txtNombre.Name = "txtNombre";
            
            // Botón insertar
            Button btnInsertar = new Button();
            btnInsertar.Text = "Insertar";
            btnInsertar.Location = new Point(550, 35);
            btnInsertar.Size = new System.Drawing.Size(100, 25);
            // The lambda captures the two local text boxes, which stay reachable after this method
            // returns because the button keeps the handler.
            btnInsertar.Click += (sender, e) => {
                string resultado = clienteController.InsertarCliente(txtCedula.Text, txtNombre.Text);
                // The icon follows the same prefix test: "Error: La cédula no puede estar vacía."
                // gets the error icon, while "Cliente insertado correctamente." gets the
                // information icon.
                MessageBox.Show(resultado, "Información",
                    MessageBoxButtons.OK,
                    resultado.StartsWith("Error") ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                
                // On failure the typed values stay in the boxes so they can be corrected; only a
                // successful insert clears them and redraws the list.
                if (!resultado.StartsWith("Error"))
                {
                    txtCedula.Clear();
                    txtNombre.Clear();
                    ActualizarListaClientes();
                }
            };
            
            // Panel para listar clientes
            Panel panelListado = new Panel();
            panelListado.Dock = DockStyle.Fill;
            panelListado.Padding = new Padding(10);
            
            // ListView para mostrar clientes
            lvClientes = new ListView();
            lvClientes.View = System.Windows.Forms.View.Details;
            lvClientes.FullRowSelect = true;
            lvClientes.GridLines = true;
            lvClientes.Dock = DockStyle.Fill;
            lvClientes.Name = "lvClientes";

            // Agregar columnas a ListView
            lvClientes.Columns.Add("#", 50);
            // These columns match the rows built in the Mostrar methods: the item text fills the #
            // column with the position, then SubItems fill Cédula and Nombre in that order.
            lvClientes.Columns.Add("Cédula", 150);
            lvClientes.Columns.Add("Nombre", 300);
            
            // Panel para botones de listado
            Panel panelBotonesListado = new Panel();
            panelBotonesListado.Dock = DockStyle.Top;
            panelBotonesListado.Height = 50;
            panelBotonesListado.Padding = new Padding(10);
            
            // Direccion de listado
            Label lblDireccion = new Label();
            lblDireccion.Text = "Dirección de listado:";
            lblDireccion.Location = new Point(15, 15);
            lblDireccion.Size = new System.Drawing.Size(120, 20);
            
            // Botones para listar clientes
            Button btnListarDerecha = new Button();
            btnListarDerecha.Text = "→ Listar hacia la derecha";
            btnListarDerecha.Location = new Point(140, 15);
            btnListarDerecha.Size = new System.Drawing.Size(200, 25);
            btnListarDerecha.Click += (sender, e) => {
                // The form's lvClientes field is passed in, so the parameter inside the method
                // names the same control.
                MostrarClientesDerecha(lvClientes);
            };
            
            // Botones para listar clientes
            Button btnListarIzquierda = new Button();
            btnListarIzquierda.Text = "← Listar hacia la izquierda";
            btnListarIzquierda.Location = new Point(350, 15);
            btnListarIzquierda.Size = new System.Drawing.Size(200, 25);
            btnListarIzquierda.Click += (sender, e) => {
                MostrarClientesIzquierda(lvClientes);
            };

            // Etiqueta de total de clientes
            Label lblTotal = new Label();
            lblTotal.Text = "Total de clientes: 0";
            lblTotal.Dock = DockStyle.Bottom;
            lblTotal.Height = 25;
            // ActualizarListaClientes finds this label with Controls.Find by this exact Name; if
            // the Name changed, Find would return an empty array and the indexing there would
            // throw.
            lblTotal.Name = "lblTotal";
            lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // Agregar controles a sus contenedores
            panelInsertar.Controls.Add(btnInsertar);
            panelInsertar.Controls.Add(txtNombre);
            panelInsertar.Controls.Add(lblNombre);
            panelInsertar.Controls.Add(txtCedula);
            panelInsertar.Controls.Add(lblCedula);
            panelInsertar.Controls.Add(lblTituloInsertar);
            panelBotonesListado.Controls.Add(btnListarIzquierda);
            panelBotonesListado.Controls.Add(btnListarDerecha);
            panelBotonesListado.Controls.Add(lblDireccion);
            // WinForms lays out docked siblings from the last one added backwards, so the Fill
            // controls lvClientes and panelListado are added before their Top and Bottom siblings
            // and get only the space those leave; likewise lblTituloInsertar, added last to its
            // panel, takes the top strip first.
            panelListado.Controls.Add(lvClientes);
            panelListado.Controls.Add(lblTotal);
            panelListado.Controls.Add(panelBotonesListado);
            panelPrincipal.Controls.Add(panelListado);
            panelPrincipal.Controls.Add(panelInsertar);
            this.Controls.Add(panelPrincipal);
        }

        // Método para actualizar la lista de clientes en la interfaz
        private void ActualizarListaClientes()
        {
            // After each insert the list is shown forward, head to tail, whatever direction was
            // chosen last.
            MostrarClientesDerecha(lvClientes);

            // Actualizar total
            Label lblTotal = (Label)this.Controls.Find("lblTotal", true)[0];
            // The total comes from the list's counter, which rises only on a successful insert, so
            // it matches the number of rows just drawn.
            lblTotal.Text = $"Total de clientes: {clienteController.ObtenerTotalClientes()}";
        }

        // Método para mostrar clientes en dirección derecha
        private void MostrarClientesDerecha(ListView lvClientes)
        {
            // Existing rows are cleared first so each call replaces the view instead of appending
            // to it.
            lvClientes.Items.Clear();
            List<Cliente> clientes = clienteController.ObtenerClientesDerecha();

            // The # column is the display position counted from 1, not a stored value: with
            // cédulas "1", "2", "3" this shows "1" as #1.
            int indice = 1;
            foreach (Cliente cliente in clientes)
            {
                ListViewItem item = new ListViewItem(indice.ToString());
                item.SubItems.Add(cliente.Cedula);
                item.SubItems.Add(cliente.Nombre);
                lvClientes.Items.Add(item);
                indice++;
            }
            // Refresh forces an immediate repaint of the control after its rows are replaced.
            lvClientes.Refresh();
        }

        // Método para mostrar clientes en dirección izquierda
        private void MostrarClientesIzquierda(ListView lvClientes)
        {
            lvClientes.Items.Clear();
            // Same rows as the forward listing but built from the tail: with cédulas "1", "2", "3"
            // row #1 is "3" and row #3 is "1".
            List<Cliente> clientes = clienteController.ObtenerClientesIzquierda();

            int indice = 1;
            foreach (Cliente cliente in clientes)
            {
                ListViewItem item = new ListViewItem(indice.ToString());
                item.SubItems.Add(cliente.Cedula);
                item.SubItems.Add(cliente.Nombre);
                lvClientes.Items.Add(item);
                indice++;
            }
            lvClientes.Refresh();
        }
    }
}
