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
            agregar(paso(1, "Nómina", -1, 3), paso(2, "Kardex", -1, 1), paso(3, "Plazas", -1, 5), paso(4, "Presupuesto", -1, 2),
                paso(5, "Convenios", -1, 4), paso(6, "Partidas", 4, 2), paso(7, "Proyectos", 4, 1));

            string html = Procesos_ctProcesosActividad.getMenuProcesosPadre();

            enOrden(html, "<ul class='ca-menu'>", ">Kardex<", ">Presupuesto<", ">Nómina<", ">Convenios<", ">Plazas<", "</ul>",
                "$('#submenu2').hide()", "id='submenu2'",
                "$('#submenu4').hide()", "id='submenu4'", ">Proyectos<", ">Partidas<",
                "$('#submenu1').hide()", "id='submenu1'", "$('#submenu5').hide()", "id='submenu5'",
                "$('#submenu3').hide()", "id='submenu3'");
            Assert.Equal(7, Regex.Matches(html, "<span class='ca-icon'>x</span>").Count);
        }
    }
}
