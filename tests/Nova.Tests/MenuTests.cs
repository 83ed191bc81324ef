/*
 * Checks the layout of the HTML from getMenuProcesosPadre: parent order, submenu panels and row
 * breaks.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Nova.Models;
using Xunit;

namespace Nova.Tests
{
    public class MenuTests : BaseDeDatos
    {
        [Fact]
        public void menu_lista_padres_en_orden_con_sus_hijos_en_su_panel()
        {
            // Orden values 3, 1, 5, 2 and 4 sort the parents to Kardex, Presupuesto, Nómina,
            // Convenios, Plazas. Under Presupuesto, Proyectos (orden 1) comes before Partidas
            // (orden 2).
            agregar(paso(1, "Nómina", -1, 3), paso(2, "Kardex", -1, 1), paso(3, "Plazas", -1, 5), paso(4, "Presupuesto", -1, 2),
                paso(5, "Convenios", -1, 4), paso(6, "Partidas", 4, 2), paso(7, "Proyectos", 4, 1));

            string html = Procesos_ctProcesosActividad.getMenuProcesosPadre();

            // The parent list closes before any panel. The panels follow parent order but are
            // named by id: 2, 4, 1, 5, 3. Each panel's hide call comes before its div.
            enOrden(html, "<ul class='ca-menu'>", ">Kardex<", ">Presupuesto<", ">Nómina<", ">Convenios<", ">Plazas<", "</ul>",
                "$('#submenu2').hide()", "id='submenu2'",
                "$('#submenu4').hide()", "id='submenu4'", ">Proyectos<", ">Partidas<",
                "$('#submenu1').hide()", "id='submenu1'", "$('#submenu5').hide()", "id='submenu5'",
                "$('#submenu3').hide()", "id='submenu3'");
            // No catalog rows exist, so all seven entries, children included, carry the x icon.
            Assert.Equal(7, Regex.Matches(html, "<span class='ca-icon'>x</span>").Count);
        }

        [Fact]
        public void menu_cierra_el_ultimo_renglon_corto_y_muestra_sus_hijos()
        {
            // Parents have orden equal to their id, and each parent has one child with id 11 to
            // 17.
            for (short id = 1; id <= 7; id++)
                agregar(paso(id, "Padre" + id, -1, id), paso((short)(id + 10), "Hijo" + id, id, 1));

            string html = Procesos_ctProcesosActividad.getMenuProcesosPadre();

            // The first row closes after Padre5, then panels 1 to 5 follow. A second row holds
            // Padre6 and Padre7, followed by their panels and then the submenu0 ones.
            enOrden(html, "<ul class='ca-menu'>", ">Padre5<", "</ul>",
                "id='submenu1'", ">Hijo1<", "</li></ul></div>", "id='submenu5'", ">Hijo5<", "</li></ul></div>",
                "<ul class='ca-menu'>", ">Padre6<", ">Padre7<", "</li></ul>",
                "id='submenu6'", ">Hijo6<", "</li></ul></div>", "id='submenu7'", ">Hijo7<", "</li></ul></div>", "id='submenu0'");
            for (int id = 1; id <= 7; id++)
                Assert.Single(Regex.Matches(html, "id='submenu" + id + "'").Cast<Match>());
            // Three submenu0 panels match the three slots the two-parent second row leaves of
            // five.
            Assert.Equal(3, Regex.Matches(html, "id='submenu0'").Count);
        }
    }
}
