/*
 * Checks that Index hands its view the menu HTML built from the database.
 */
using System.Web.Mvc;
using Nova.Controllers;
using Xunit;

namespace Nova.Tests
{
    public class HomeControllerTests : BaseDeDatos
    {
        [Fact]
        public void index_entrega_a_su_vista_el_menu_de_la_base_de_datos()
        {
            agregar(paso(1, "Kardex", -1, 1));

            ViewResult vista = Assert.IsType<ViewResult>(new HomeController().Index());

            // The model is the menu string itself; a top-level step named Kardex appears as its
            // main heading.
            Assert.Contains("<h2 class='ca-main'>Kardex</h2>", Assert.IsType<string>(vista.Model));
        }
    }
}
