/*
 * Checks how a menu build decides a step's state. A step with a failing check shows an error
 * popover with its message, and its EsCompletado stays null. Once the check passes, the build
 * stores EsCompletado true and draws the step without a popover. Each test reads the step back
 * with leer after building the menu, so it sees what the build saved.
 */
using Nova.Models;
using Xunit;

namespace Nova.Tests
{
    public class ReglasTests : BaseDeDatos
    {
        [Fact]
        public void regla_de_catalogo_falla_con_su_mensaje_y_pasa_al_tener_un_registro()
        {
            agregar(paso(1, "Forma de Pago", -1, 1), paso(2, "Kardex", -1, 2));

            // With no pay-form rows, the link for step 1 carries an error popover. Its message
            // names the catalog as "Formas De Pago".
            enOrden(Procesos_ctProcesosActividad.getMenuProcesosPadre(), "<a id='lnkint_1'  href='/Catalogos/1' ><img class='popovers'",
                "data-content='Debe de agregar un registro al menos en Formas De Pago para poder continuar' src='/App_Themes/Nova/img/icons/error.png'");
            Assert.Null(leer(1).EsCompletado);

            agregar(new Catalogos_ctFormaDePago { IdFormaDePago = 1 });
            // The build is what stores EsCompletado, so the menu must be built again before
            // reading the step.
            Procesos_ctProcesosActividad.getMenuProcesosPadre();
            Assert.True(leer(1).EsCompletado);

            string html = Procesos_ctProcesosActividad.getMenuProcesosPadre();
            // A completed step shows its initial F in place of the x icon.
            enOrden(html, "<span class='ca-icon'>F</span>", ">Forma de Pago<", ">Kardex<", "<div class='divimgTooltip'></div></li>");
            Assert.DoesNotContain("popovers", html);
            // Kardex shows no popover, yet its EsCompletado stays null, so the flag is not set
            // merely because a step shows no warning.
            Assert.Null(leer(2).EsCompletado);
        }

        [Fact]
        public void estatus_de_trabajadores_se_decide_por_su_propio_catalogo()
        {
            // Only the institutions catalog has a row, so the two steps are checked against
            // different tables.
            agregar(paso(1, "Estatus de Trabajadores", -1, 1), paso(2, "Instituciones Financieras", -1, 2),
                new Catalogos_ctInstitucionFinanciera { IdInstitucionFinanciera = 1, InstitucionFinanciera = "Banco" });

            Assert.Contains("al menos en EstatusTrabajadores", Procesos_ctProcesosActividad.getMenuProcesosPadre());
            Assert.Null(leer(1).EsCompletado);
            // The institution step completes while the status step fails, which shows that each
            // step checks its own catalog.
            Assert.True(leer(2).EsCompletado);

            agregar(new Catalogos_ctEstatusTrabajador { IdEstatusTrabajador = 1 });
            Assert.DoesNotContain("popovers", Procesos_ctProcesosActividad.getMenuProcesosPadre());
            Assert.True(leer(1).EsCompletado);
        }

        [Fact]
        public void catalogos_se_completa_solo_sin_hijos_pendientes_ni_programados()
        {
            // Bancos (id 2) is a child of Catálogos (id 1).
            agregar(paso(1, "Catálogos", -1, 1), paso(2, "Bancos", 1, 1));

            // While the child is not completed, the parent shows an error that names the child.
            Assert.Contains("data-content='Debe de completar el proceso  Bancos para poder continuar' src='/App_Themes/Nova/img/icons/error.png'",
                Procesos_ctProcesosActividad.getMenuProcesosPadre());
            Assert.Null(leer(1).EsCompletado);

            using (bdNovaEntities myContext = new bdNovaEntities())
            {
                Procesos_ctProcesosActividad hijo = myContext.Procesos_ctProcesosActividad.Find((short)2);
                hijo.EsCompletado = true;
                // A completed child that still has a DiaEjecucion turns the parent's popover into
                // a warning with a different icon.
                hijo.DiaEjecucion = 15;
                myContext.SaveChanges();
            }
            Assert.Contains("data-content=' Debe de atender el siguiente procesoBancos para poder continuar' src='/App_Themes/Nova/img/icons/warning.png'",
                Procesos_ctProcesosActividad.getMenuProcesosPadre());
            // Even with only a warning, the parent is not marked completed.
            Assert.Null(leer(1).EsCompletado);

            using (bdNovaEntities myContext = new bdNovaEntities())
            {
                // Clearing the execution day leaves the child completed with nothing scheduled, so
                // the parent can complete.
                myContext.Procesos_ctProcesosActividad.Find((short)2).DiaEjecucion = null;
                myContext.SaveChanges();
            }
            Assert.DoesNotContain("popovers", Procesos_ctProcesosActividad.getMenuProcesosPadre());
            Assert.True(leer(1).EsCompletado);
        }
    }
}
