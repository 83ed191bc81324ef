/*
 * Builds the HTML for a menu of process steps read from the Procesos_ctProcesosActividad table,
 * and checks with rules whether each step is done. getMenuProcesosPadre loads the top-level rows
 * (parent -1) in Orden and lays them out in rows of five. After each row it calls
 * getMenuProcesosHijos, which loads each parent's children into a container that starts hidden.
 * Each entry goes through createElementosMenu, which calls getRegla with the shown callers.
 * getRegla picks a rule by the activity's display name and, when the rule reports completion,
 * writes EsCompletado = true back to the table, so rendering the menu also changes data.
 */
using Nova.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.Entity;
using System.Data.SqlTypes;
using System.Web.Mvc;


namespace Nova.Models
{
    public class Procesos_ctProcesosActividad
    {
        public short IdProcesosActividad { get; set; }
        public string ProcesoActividad { get; set; }
        /// <summary>
        /// -1 marks a top-level row, because getProcesosPadre selects on that value and
        /// getProcesosHijos selects the children of a given id.
        /// </summary>
        public short IdProcesoActividadPadre { get; set; }
        public string CssClass { get; set; }
        public string MensajeAlerta { get; set; }
        public string MensajeError { get; set; }
        public string MensajeInformacion { get; set; }
        public string MensajeExito { get; set; }
        public string ControladorAccion { get; set; }
        public Nullable<short> AñoEjecucion { get; set; }
        public Nullable<short> MesEjecucion { get; set; }
        /// <summary>
        /// reglaCatalogos treats any child with DiaEjecucion set as a scheduled step that still
        /// needs attention, whatever its completion flag says.
        /// </summary>
        public Nullable<short> DiaEjecucion { get; set; }
        public bool EsMostrarEnPadre { get; set; }
        /// <summary>
        /// Null counts as pending. The projections turn it into false, and reglaCatalogos matches
        /// both null and false when it looks for unfinished children.
        /// </summary>
        public Nullable<bool> EsCompletado { get; set; }
        public Nullable<bool> EsEjecutadoUnaVez { get; set; }
        /// <summary>
        /// Sort key for both parents and children. Rows with a null Orden still come back, in
        /// whatever position the database sorts nulls.
        /// </summary>
        public Nullable<short> Orden { get; set; }

        /// <summary>
        /// Each value selects one icon file in the ValidacionProcesosActividad.tipoMensaje setter.
        /// The switch there covers all four values.
        /// </summary>
        public enum TipoMensaje { error, info, warning, success };

        /// <summary>
        /// Projection target for the queries. Each query fills a list of these before its context
        /// is disposed, so the items can be used after the database connection is gone.
        /// </summary>
        public class ctProcesosActividad
        {

            public short IdProcesosActividad { get; set; }
            public string ProcesoActividad { get; set; }
            public short IdProcesoActividadPadre { get; set; }
            public string CssClass { get; set; }
            public string MensajeAlerta { get; set; }
            public string MensajeError { get; set; }
            public string MensajeInformacion { get; set; }
            public string MensajeExito { get; set; }
            public string ControladorAccion { get; set; }
            public Nullable<short> AñoEjecucion { get; set; }
            public Nullable<short> MesEjecucion { get; set; }
            public Nullable<short> DiaEjecucion { get; set; }
            public bool EsMostrarEnPadre { get; set; }
            public Nullable<bool> EsCompletado { get; set; }
            public Nullable<bool> EsEjecutadoUnaVez { get; set; }
            public Nullable<short> Orden { get; set; }

        }

        /// <summary>
        /// Result of one rule check. Error decides whether createElementosMenu adds a popover icon.
        /// EsCompletado decides whether getRegla stores completion in the table. Mensaje,
        /// ImagenHtml and ControladorAccion fill that popover.
        /// </summary>
        public class ValidacionProcesosActividad
        {

            public short IdProcesosActividad { get; set; }
            public string ProcesoActividad { get; set; }
            public short IdProcesoActividadPadre { get; set; }
            public string ControladorAccion { get; set; }
            public string Mensaje { get; set; }

            private TipoMensaje _tipoMensaje;
            public TipoMensaje tipoMensaje
            {
                get { return _tipoMensaje; }
                // Setting the type also replaces ImagenHtml, so assigning tipoMensaje after
                // ImagenHtml overwrites any icon set by hand.
                set
                {


                    _tipoMensaje = value;
                    switch (_tipoMensaje)
                    {
                        case TipoMensaje.error:
                            { ImagenHtml = VirtualPathUtility.ToAbsolute("/App_Themes/Nova/img/icons/error.png"); }
                            break;
                        case TipoMensaje.info:
                            { ImagenHtml = VirtualPathUtility.ToAbsolute("/App_Themes/Nova/img/icons/info.png"); }
                            break;
                        case TipoMensaje.warning:
                            { ImagenHtml = VirtualPathUtility.ToAbsolute("/App_Themes/Nova/img/icons/warning.png"); }
                            break;
                        case TipoMensaje.success:
                            { ImagenHtml = VirtualPathUtility.ToAbsolute("/App_Themes/Nova/img/icons/success.png"); }
                            break;
                    }
                }
            }
            /// <summary>
            /// Filled only through the tipoMensaje setter in the code shown here. It becomes the
            /// popover's img src.
            /// </summary>
            public string ImagenHtml { get; set; }
            public bool Error { get; set; }
            public bool EsCompletado { get; set; }

            /// <summary>
            /// These defaults are what getRegla returns for an activity name with no rule. Because
            /// Error is false, no popover is drawn, and because EsCompletado is false, nothing is
            /// written.
            /// </summary>
            public ValidacionProcesosActividad()
            {

                this.IdProcesosActividad = 0;
                this.ProcesoActividad = "";
                this.IdProcesoActividadPadre = 0;
                // A link that does nothing. The popover stays inert unless a rule sets
                // ControladorAccion, as every catalogue rule except reglaCatalogos does on
                // failure.
                this.ControladorAccion = "javascript:void();";
                // The fallback message is shown only if a rule sets Error without replacing
                // Mensaje. In reglaCatalogos that does not happen, since it always replaces both
                // together.
                this.Mensaje = "No se pudo validar la regla, consulte al administradior del sistema";
                this.Error = false;
                this.EsCompletado = false;
                // Assigned last so the setter also fills ImagenHtml with the warning icon.
                this.tipoMensaje = TipoMensaje.warning;
            }
        }

        //***************************CONSULTAS ** ------------ ITERACIONES **********************************************//
        //****objeto para trabajar  con los menus***//
        public static IEnumerable<ctProcesosActividad> getProcesosPadre()
        {
            //el contexto de la base de datos del cual se obtiene la información
            using (bdNovaEntities myContext = new bdNovaEntities())
            {

                //la consulta a hacer, mapea los campos de la base de datos con objetos en tiempo de ejecucion            
                // The list is read here, before the context is disposed.
                return (from procesos in myContext.Procesos_ctProcesosActividad
                                                         where procesos.IdProcesoActividadPadre == -1
                                                         orderby procesos.Orden
                                                         select new ctProcesosActividad
                                                         {
                                                             // IdProcesoActividadPadre is not copied, so every
                                                             // item this returns carries 0 there.
                                                             // getMenuProcesosPadre passes that 0 on to
                                                             // createElementosMenu as idpadre.
                                                             ProcesoActividad = procesos.ProcesoActividad,
                                                             IdProcesosActividad = procesos.IdProcesosActividad,
                                                             CssClass = procesos.CssClass,
                                                             MensajeAlerta = procesos.MensajeAlerta,
                                                             MensajeError = procesos.MensajeError,
                                                             MensajeInformacion = procesos.MensajeInformacion,
                                                             MensajeExito = procesos.MensajeExito,
                                                             ControladorAccion = procesos.ControladorAccion,
                                                             AñoEjecucion = procesos.AñoEjecucion,
                                                             MesEjecucion = procesos.MesEjecucion,
                                                             DiaEjecucion = procesos.DiaEjecucion,
                                                             EsMostrarEnPadre = procesos.EsMostrarEnPadre,
                                                             EsCompletado = procesos.EsCompletado == null ? false : procesos.EsCompletado,
                                                             EsEjecutadoUnaVez = procesos.EsEjecutadoUnaVez,
                                                             Orden = procesos.Orden
                                                         }).ToList();
            }
        }
        //****objeto para trabajar  con los menus***//
        public static IEnumerable<ctProcesosActividad> getProcesosHijos(short idpadre)
        {

            //el contexto de la base de datos del cual se obtiene la información
            using (bdNovaEntities myContext = new bdNovaEntities())
            {


                //la consulta a hacer, mapea los campos de la base de datos con objetos en tiempo de ejecucion            
                // The list is read here, before the context is disposed; getMenuProcesosHijos makes
                // one database query per parent.
                return (from procesos in myContext.Procesos_ctProcesosActividad
                              where procesos.IdProcesoActividadPadre == idpadre
                              orderby procesos.Orden
                              select new ctProcesosActividad
                              {
                                  // As in getProcesosPadre, IdProcesoActividadPadre is left at 0
                                  // in each item, and the null-to-false mapping of EsCompletado
                                  // lets callers cast it to bool.
                                  ProcesoActividad = procesos.ProcesoActividad,
                                  IdProcesosActividad = procesos.IdProcesosActividad,
                                  CssClass = procesos.CssClass,
                                  MensajeAlerta = procesos.MensajeAlerta,
                                  MensajeError = procesos.MensajeError,
                                  MensajeInformacion = procesos.MensajeInformacion,
                                  MensajeExito = procesos.MensajeExito,
                                  ControladorAccion = procesos.ControladorAccion,
                                  AñoEjecucion = procesos.AñoEjecucion,
                                  MesEjecucion = procesos.MesEjecucion,
                                  DiaEjecucion = procesos.DiaEjecucion,
                                  EsMostrarEnPadre = procesos.EsMostrarEnPadre,
                                  EsCompletado = procesos.EsCompletado == null ? false : procesos.EsCompletado,
                                  EsEjecutadoUnaVez = procesos.EsEjecutadoUnaVez,
                                  Orden = procesos.Orden
                              }).ToList();
            }
        }

        //****HTML PADRES MENU***//
        private static void createElementosMenu(ref String ResultHtmlpass, short idpadre, short id, string ProcesoActividad, string lnksubmenu, bool escompletado, string controladoraccion)
        {
            // Text shown in the ca-icon span: "x" for a pending step, replaced by "F" when
            // escompletado is true.
            string elementoList = "x";
            // Never filled in this method, so the panel part of the tooltip div is always empty.
            string elementoMensajePanel = "";
            string elementoMensajePopover = "";

            // Element id of the li, which is also the first selector passed to a_onClick. Example:
            // id 7 gives "subli_lnkint_7", or "li_lnkint_7" when idpadre is 0.
            string elementoLIHref = "subli_lnkint_" + id.ToString();

            // Both shown callers pass an idpadre taken from the projections, which is 0, so every
            // li gets the "li_lnkint_" prefix.
            if (idpadre == 0) { elementoLIHref = "li_lnkint_" + id.ToString(); }

            // The default result is kept only when getRegla is not called, which happens for a
            // completed entry with a non-zero idpadre.
            ValidacionProcesosActividad reglavalidacion = new ValidacionProcesosActividad();
           

            // A completed entry re-runs its rule only when idpadre is 0, while a pending entry
            // always runs it. Each getRegla call can query and update the database.
            if (escompletado == true)
            {
                elementoList = "F";
                if (idpadre == 0)
                {
                    // Re-checks a completed parent, so a catalogue emptied later still shows its
                    // error popover. The stored flag is not set back to false here.
                    reglavalidacion = getRegla(id, ProcesoActividad, controladoraccion);

                    if (reglavalidacion.Error == true)
                    {
                        // Popover markup. The link goes to the rule's ControladorAccion, the hover
                        // text is the rule's Mensaje, and the image is the icon chosen through
                        // tipoMensaje.
                        elementoMensajePopover = "<div><a id='lnkint_" + id.ToString() + "'  href='" + reglavalidacion.ControladorAccion + "' ><img class='popovers' data-trigger='hover' data-placement='top' data-original-title='xxx' data-content='" + reglavalidacion.Mensaje + "' src='" + reglavalidacion.ImagenHtml + "' alt='' original-title='' style='cursor: pointer;' ></a></div>";
                    }
                }
            }
            else
            {
              
                    // Pending entries are checked on every render. A passing rule makes getRegla
                    // store EsCompletado = true, so the next render sees the step as done.
                    reglavalidacion = getRegla(id, ProcesoActividad, controladoraccion);

                    if (reglavalidacion.Error == true)
                    {
                        elementoMensajePopover = "<div><a id='lnkint_" + id.ToString() + "'  href='" + reglavalidacion.ControladorAccion + "' ><img class='popovers' data-trigger='hover' data-placement='top' data-original-title='xxx' data-content='" + reglavalidacion.Mensaje + "' src='" + reglavalidacion.ImagenHtml + "' alt='' original-title='' style='cursor: pointer;' ></a></div>";
                    }
                
            }


            //ACA SE INICIA EL TRABAJO
            ResultHtmlpass += "<li id='" + elementoLIHref + "'>";
            // &#34; is an HTML-encoded double quote. It lets the JavaScript string arguments sit
            // inside the single-quoted onclick attribute.
            ResultHtmlpass += "<a id='lnk" + lnksubmenu + "' href='javascript:void();'  onclick='a_onClick(&#34;#" + elementoLIHref + "&#34;,&#34;#" + lnksubmenu + "&#34;);'>";
            // With the shown callers, the icon text reflects the stored flag read before getRegla
            // ran, so a step that passes its rule during this render still shows "x" until the
            // next render.
            ResultHtmlpass += "<span class='ca-icon'>" + elementoList + "</span>";
            ResultHtmlpass += "<div class='ca-content'>";
            // The activity name is written into the heading as it is stored. getRegla also matches
            // rules on this same text.
            ResultHtmlpass += "<h2 class='ca-main'>" + ProcesoActividad + "</h2>";
            // Fixed subtitle, the same for every entry.
            ResultHtmlpass += "<h3 class='ca-sub'>Iniciar el sistema</h3>";
            ResultHtmlpass += "</div>";
            ResultHtmlpass += "</a>";
            // Container for the validation icon. It holds the always-empty panel string followed
            // by the popover, which is empty when the rule raised no error.
            ResultHtmlpass += "<div class='divimgTooltip'>";
            ResultHtmlpass += elementoMensajePanel;
            ResultHtmlpass += elementoMensajePopover;
            ResultHtmlpass += "</div>";
            ResultHtmlpass += "</li>";
        }



        /// <summary>
        /// Emits a script that hides the submenu container on document ready. The container is
        /// written with display:block, so this script is what makes the children start hidden.
        /// Example: id 7 hides "#submenu7".
        /// </summary>
        private static string createJqueryPadres(short id)
        {
            string strJQueryLocal = "";

            //AHORA SE  CREA EL JQuery
            strJQueryLocal = "<script>";
            strJQueryLocal += "$(document).ready(function () {";
            // The selector must match the container id written in getMenuProcesosHijos ("submenu"
            // + padre) and the second argument passed to a_onClick.
            strJQueryLocal += "$('#submenu" + id.ToString() + "').hide();});";

            strJQueryLocal += "</script>";

            return strJQueryLocal;
        }

        //****Sección de creación de cada uno de los elementos del menú-----****//
        public static string getMenuProcesosPadre()
        {
            //Obtengo la colección de padres de menu
            IEnumerable<ctProcesosActividad> procesosPadre = getProcesosPadre();

            //String para crar el vaciado de información
            string strMenuPadre = "";
            // Parents are laid out in rows of five. After each row, the children of its parents
            // are emitted.
            int menuFilas = 5;
            // Position within the current row, from 1 to 5. It is reset to 0 each time a row
            // fills.
            int itemCount = 0;

            // Ids of the parents in the current row, in Orden. The whole array is handed to
            // getMenuProcesosHijos when the row closes.
            short[] arrayPadres = new short[menuFilas];

            //Ciclo en el que se contruyen las cadenas de cada row de los Divs
            foreach (ctProcesosActividad procesoPadre in procesosPadre)
            {

                itemCount++;
                // itemCount was just incremented, so the slot is 0 to 4. The reset at five keeps
                // this index inside the array.
                arrayPadres[itemCount - 1] = procesoPadre.IdProcesosActividad;

                //aqui creo el rowflutid
                if (itemCount == 1)
                {
                    // A new ul opens only at the first item of a row, and the matching close is
                    // written when the row fills or after the loop.
                    strMenuPadre += "<ul class='ca-menu'>";
                }


                // The bool cast cannot meet null here, because getProcesosPadre maps a null
                // EsCompletado to false. The lnksubmenu argument "submenu" + id is the container
                // id that getMenuProcesosHijos writes for this parent.
                createElementosMenu(ref strMenuPadre, procesoPadre.IdProcesoActividadPadre, procesoPadre.IdProcesosActividad, procesoPadre.ProcesoActividad,
                    "submenu" + procesoPadre.IdProcesosActividad.ToString(), (bool)procesoPadre.EsCompletado, procesoPadre.ControladorAccion);


                // A full row is closed here and its children are rendered; a last row of fewer
                // than five is closed after the loop.
                if (itemCount == menuFilas)
                {
                    // Reset before the children are emitted. The array is not cleared here,
                    // because the next row overwrites slots from index 0.
                    itemCount = 0;

                    strMenuPadre += "</ul>";

                    //AHORA CREO LOS  RENGLONES DE LOS HIJOS
                    strMenuPadre += getMenuProcesosHijos(arrayPadres);
                }

            }

            // Closes a partial last row. With a total count that is a multiple of five, itemCount
            // is 0 here and nothing more is written.
            if (itemCount > 0)
            {
                // The slots that the last row did not fill hold 0, not the ids of the row before.
                Array.Clear(arrayPadres, itemCount, menuFilas - itemCount);
                // Example: with 7 parents, the second row holds 2 items, the array becomes [p6,
                // p7, 0, 0, 0], and this ul is closed before those children.
                strMenuPadre += "</ul>";
                // getMenuProcesosHijos still visits the three 0 slots. Each one adds a hiding
                // script and a "submenu0" container holding the children of parent id 0, if any
                // exist.
                strMenuPadre += getMenuProcesosHijos(arrayPadres);
            }

            // Empty string when the table has no top-level rows.
            return strMenuPadre;
        }


        //****Sección de creación de cada uno de los elementos del menú-----****//
        public static string getMenuProcesosHijos(short[] arrayPadres)
        {
            //String para crar el vaciado de información
            string strMenuHijos = "";

            // Visits every slot, including zeros left by a partial last row. Each slot costs one
            // children query plus one rule check per child.
            foreach (short padre in arrayPadres)
            {
                //OBTENGO EL MENU PADRE QUE GENERA EL JQuery

                strMenuHijos += createJqueryPadres(padre);


                //ACA CREO EL ROW QUE ICLUYE LOS MENUS HIJOS DE CADA UNO DE LOS PADRES QUE SE RECIBEN.
                //ACA INICIA EL CICLO DEL MENU INTERNO

                //Obtengo la colección de menus Hijos por el padre que se recibe
                IEnumerable<ctProcesosActividad> procesosHijo = getProcesosHijos(padre);

                //String para crar el vaciado de información
                int menuFilasHijos = 5;
                // Rows of five children, counted the same way as the parent rows.
                int itemCountHijos = 0;



                //Ciclo en el que se contruyen las cadenas de cada row de los Divs
                strMenuHijos += "   <div  style= ' clear:both;' ></div>";
                // The container id "submenu" + padre is the target of the hiding script above and
                // the second selector passed to a_onClick by the parent's entry.
                strMenuHijos += "<div  id='submenu" + padre.ToString() + "' style=' margin:20px; width: 100%;height: 100%;position: relative; display:block;'  >";

                foreach (ctProcesosActividad procesoHijo in procesosHijo)
                {

                    // Counted from 1, so the ul opens on the first child of each row of five.
                    itemCountHijos++;


                    //aqui creo el rowflutid
                    if (itemCountHijos == 1)
                    {
                        strMenuHijos += "<ul class='ca-childmenu'>";
                    }


                    // The cast is safe for the same reason as for parents, because
                    // getProcesosHijos maps null EsCompletado to false. Each child runs its own
                    // rule through getRegla.
                    createElementosMenu(ref strMenuHijos, procesoHijo.IdProcesoActividadPadre, procesoHijo.IdProcesosActividad, procesoHijo.ProcesoActividad,
                        "submenu" + procesoHijo.IdProcesosActividad.ToString(), (bool)procesoHijo.EsCompletado, procesoHijo.ControladorAccion);


                    // A row closes at five children; a last row of fewer than five is closed
                    // after this loop.
                    if (itemCountHijos == menuFilasHijos)
                    {
                        // Resetting here means the next child opens a new ul.
                        itemCountHijos = 0;
                        strMenuHijos += "</ul>";
                    }
                }

                //SE TERMINA EL CICLO*********//
                if (itemCountHijos > 0)
                {
                    // Closes a partial last row. A parent with no children gets an empty container
                    // with no ul.
                    strMenuHijos += "</ul>";
                }
                // Closes the container even when it holds no children, so the hiding script always
                // has an element to target.
                strMenuHijos += "</div>";

            }

            // Scripts, clearing divs and containers for all slots, concatenated in the order of
            // arrayPadres.
            return strMenuHijos;
        }




        //#####################ÁREA DE REGLAS PARA CONTROLAR EL FLUJO DE LOS PROCESOS A INICIAR ###################

        private static ValidacionProcesosActividad getRegla(short id, string actividad, string controladoraccion)
        {
            // Returned unchanged when the activity name matches no case below. It leaves Error and
            // EsCompletado false, so nothing is drawn or saved.
            ValidacionProcesosActividad rtvalidacion = new ValidacionProcesosActividad();

            // This context is shared by the rules that take it as a parameter, and it performs the
            // completion write below. reglaCatalogos and reglaInstitucionFinanciera open their
            // own.
            using (bdNovaEntities myContext = new bdNovaEntities())
            {
                // Matching uses the exact display text, including accents. Renaming a row's
                // ProcesoActividad in the table silently moves it to the default case.
                switch (actividad)
                {

                    case "Catálogos":

                        // The id is used here as the parent whose child rows are checked.
                        rtvalidacion = reglaCatalogos(id);

                        break;

                    case "Instituciones Financieras":

                        // Checks only that the institution catalogue has at least one row.
                        rtvalidacion = reglaInstitucionFinanciera(id, controladoraccion);

                        break;

                    case "Estatus de Trabajadores":

                        // The rules from here on query through the shared context and check only
                        // whether their catalogue table has any row.
                        rtvalidacion = reglaEstatusTrabajadores(myContext, id, controladoraccion);


                        break;


                    case "Forma de Pago":

                        rtvalidacion = reglaFormaPago(myContext, id, controladoraccion);


                        break;

                    case "Salario Mínimo":

                        rtvalidacion = reglaSalarioMinimo(myContext, id, controladoraccion);


                        break;

                    case "Zonas de Salario Mínimo":

                        rtvalidacion = reglaZonasSalarioMinimo(myContext, id, controladoraccion);


                        break;


                    case "Tipos de Crédito":

                        rtvalidacion = reglaTiposCredito(myContext, id, controladoraccion);


                        break;


                    case "Tipo de Incidencia":

                        rtvalidacion = reglaTipoIncidencia(myContext, id, controladoraccion);


                        break;



                    // Names without a rule keep the constructor defaults.
                    default:
                        break;
                }


                // Only success is stored. Nothing here ever writes false back, so a step once
                // marked complete stays complete in the table even if its rule later fails.
                if (rtvalidacion. EsCompletado==true) 
                {
                    // Find looks at tracked entities first and then queries by key. It returns
                    // null when no row has this id, so the id passed in must exist in the table.
                    myContext.Procesos_ctProcesosActividad.Find(id).EsCompletado = true;

                    // Persists the flag. Later calls to getProcesosPadre or getProcesosHijos then
                    // report the step as completed.
                    myContext.SaveChanges();
                }

            }



            // Result used by createElementosMenu to decide whether to add the popover.
            return rtvalidacion;
        }


        /// <summary>
        /// Checks the child steps of this parent. The first query looks for any child not yet
        /// completed, with null counted as pending. The second looks for any child that has a
        /// DiaEjecucion set. The parent completes only when neither finds one.
        /// </summary>
        private static ValidacionProcesosActividad reglaCatalogos(short id)
        {
            // The defaults remain if a pending child is found with a null name: not completed, but
            // with no error and no popover.
            ValidacionProcesosActividad rtvalidacion = new ValidacionProcesosActividad();



            // Opens its own context instead of using the one getRegla created, so its reads run on
            // a separate connection.
            using (bdNovaEntities myContext = new bdNovaEntities())
            {
                var consultacat = myContext.Procesos_ctProcesosActividad
                    .Where(catalogo => catalogo.IdProcesoActividadPadre == id && (catalogo.EsCompletado == null || catalogo.EsCompletado == false))
                    .Select(catalogo => new { ProcesoActividad = catalogo.ProcesoActividad })
                    .FirstOrDefault();


                //VALIDO QUE NO HAYA CATALOGOS PENDIENTES

                if (consultacat != null)
                {
                    // With a null name the result stays at the defaults, so no message is built
                    // from an empty name.
                    if (consultacat.ProcesoActividad != null)
                    {
                        rtvalidacion.EsCompletado = false;
                        rtvalidacion.Error = true;
                        rtvalidacion.Mensaje = "Debe de completar el proceso  " + consultacat.ProcesoActividad + " para poder continuar";
                        // ControladorAccion is not set in this rule, so the error popover's link
                        // keeps the inert default href.
                        rtvalidacion.tipoMensaje = TipoMensaje.error;
                    }
                }
                //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
                else
                {
                    // This success can still be overturned by the scheduled-step check below.
                    rtvalidacion.EsCompletado = true;
                    rtvalidacion.Error = false;
                }




                //VALIDO QUE LAS ACTIVIDADES PROGRAMADAS SE CUMPLAN, PARA DAR UN AVISO (NO PARA CANCELAR LA EJECUCION DE UN DOCUMENTO)


                var consultactfecha = myContext.Procesos_ctProcesosActividad
                      .Where(catalogo => catalogo.IdProcesoActividadPadre == id && catalogo.DiaEjecucion!=null)
                      .Select(catalogo => new { ProcesoActividad = catalogo.ProcesoActividad ,mensaje=catalogo.MensajeInformacion})
                      .FirstOrDefault();


                //VALIDO QUE NO HAYA CATALOGOS PENDIENTES

                if (consultactfecha != null)
                {
                    // Runs after the pending check and overrides it. A parent with all children
                    // completed but one child with DiaEjecucion set ends up not completed, with a
                    // warning instead of success.
                    if (consultactfecha.ProcesoActividad != null)
                    {
                        rtvalidacion.EsCompletado = false;
                        rtvalidacion.Error = true;
                        rtvalidacion.Mensaje = " Debe de atender el siguiente proceso" + consultactfecha.ProcesoActividad + " para poder continuar";
                        // Replaces the error type from the first check, so when both checks find a
                        // row, only the warning icon and warning text are shown.
                        rtvalidacion.tipoMensaje = TipoMensaje.warning;
                    }
                }






            }

            // Example: a pending child "A" and a child "B" with DiaEjecucion set return
            // EsCompletado false, Error true, a message naming B and the warning icon.
            return rtvalidacion;
        }



        /// <summary>
        /// Passes as soon as the institution catalogue has any row. The id parameter plays no part
        /// in the query.
        /// </summary>
        private static ValidacionProcesosActividad reglaInstitucionFinanciera(short id, string controladoraccion)
        {
            ValidacionProcesosActividad rtvalidacion = new ValidacionProcesosActividad();

            using (bdNovaEntities myContext = new bdNovaEntities())
            {
                // Only existence matters. The name is projected so that FirstOrDefault gives null
                // for an empty table.
                var consulta = myContext.Catalogos_ctInstitucionFinanciera
                    .Select(catalogo => new { ProcesoActividad = catalogo.InstitucionFinanciera })
                    .FirstOrDefault();


                //VALIDO QUE NO HAYA CATALOGOS PENDIENTES

                if (consulta == null)
                {
                    // An empty catalogue blocks completion, and the popover links to the
                    // activity's own action so the user can add a record.
                    rtvalidacion.EsCompletado = false;
                    rtvalidacion.Error = true;
                    rtvalidacion.Mensaje = "Debe de agregar un registro al menos para poder continuar";
                    rtvalidacion.tipoMensaje = TipoMensaje.error;
                    // Pointing the popover link at the activity's own controller action makes the
                    // icon navigate there.
                    rtvalidacion.ControladorAccion = controladoraccion;

                }
                //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
                else
                {
                    // Success lets getRegla mark this step completed.
                    rtvalidacion.EsCompletado = true;
                    rtvalidacion.Error = false;
                }






            }

            return rtvalidacion;
        }







        /// <summary>
        /// Passes when the worker-status catalogue has at least one row. The id parameter is not
        /// used in the check.
        /// </summary>
        private static ValidacionProcesosActividad reglaEstatusTrabajadores(bdNovaEntities bdcontext, short id, string controladoraccion)
        {
            ValidacionProcesosActividad rtvalidacion = new ValidacionProcesosActividad();


            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            var consultaestatustrabajador = bdcontext.Catalogos_ctEstatusTrabajador.FirstOrDefault();



            if (consultaestatustrabajador == null)
            {
                rtvalidacion.EsCompletado = false;
                rtvalidacion.Error = true;
                rtvalidacion.Mensaje = "Debe de agregar un registro al menos en EstatusTrabajadores para poder continuar";
                rtvalidacion.tipoMensaje = TipoMensaje.error;
                // On failure the popover links to the activity's action so the user can fill in
                // the catalogue.
                rtvalidacion.ControladorAccion = controladoraccion;

            }
            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            else
            {
                rtvalidacion.EsCompletado = true;
                rtvalidacion.Error = false;
            }


            return rtvalidacion;
        }


        /// <summary>
        /// Same existence check against the payment-form catalogue, reading through the context
        /// owned by getRegla.
        /// </summary>
        private static ValidacionProcesosActividad reglaFormaPago(bdNovaEntities bdcontext, short id, string controladoraccion)
        {
            ValidacionProcesosActividad rtvalidacion = new ValidacionProcesosActividad();

            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            var consultaformapago = bdcontext.Catalogos_ctFormaDePago.FirstOrDefault();



            if (consultaformapago == null)
            {
                rtvalidacion.EsCompletado = false;
                rtvalidacion.Error = true;
                rtvalidacion.Mensaje = "Debe de agregar un registro al menos en Formas De Pago para poder continuar";
                rtvalidacion.tipoMensaje = TipoMensaje.error;
                // The link lets the error icon lead straight to the screen for this catalogue.
                rtvalidacion.ControladorAccion = controladoraccion;

            }
            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            else
            {
                rtvalidacion.EsCompletado = true;
                rtvalidacion.Error = false;
            }


            return rtvalidacion;
        }


        /// <summary>
        /// Same existence check against the minimum-wage zone catalogue. One row is enough to pass.
        /// </summary>
        private static ValidacionProcesosActividad reglaZonasSalarioMinimo(bdNovaEntities bdcontext, short id, string controladoraccion)
        {
            ValidacionProcesosActividad rtvalidacion = new ValidacionProcesosActividad();


            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            var consulta = bdcontext.Catalogos_ctZonaSalarioMinimo.FirstOrDefault();



            if (consulta == null)
            {
                rtvalidacion.EsCompletado = false;
                rtvalidacion.Error = true;
                rtvalidacion.Mensaje = "Debe de agregar un registro al menos en Zonas Salario Mínimo para poder continuar";
                rtvalidacion.tipoMensaje = TipoMensaje.error;
                // Failure sets the link target, as the other catalogue rules do.
                rtvalidacion.ControladorAccion = controladoraccion;

            }
            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            else
            {
                rtvalidacion.EsCompletado = true;
                rtvalidacion.Error = false;
            }


            return rtvalidacion;
        }



        /// <summary>
        /// Same existence check against the minimum-wage catalogue, using the shared context.
        /// </summary>
        private static ValidacionProcesosActividad reglaSalarioMinimo(bdNovaEntities bdcontext, short id, string controladoraccion)
        {
            ValidacionProcesosActividad rtvalidacion = new ValidacionProcesosActividad();


            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            var consulta = bdcontext.Catalogos_ctSalarioMinimo.FirstOrDefault();



            if (consulta == null)
            {
                rtvalidacion.EsCompletado = false;
                rtvalidacion.Error = true;
                rtvalidacion.Mensaje = "Debe de agregar un registro al menos en Salario Mínimo para poder continuar";
                rtvalidacion.tipoMensaje = TipoMensaje.error;
                // An empty table yields an error result whose popover links to controladoraccion.
                rtvalidacion.ControladorAccion = controladoraccion;
            }
            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            else
            {
                rtvalidacion.EsCompletado = true;
                rtvalidacion.Error = false;
            }


            return rtvalidacion;
        }



        /// <summary>
        /// Same existence check against the credit-type catalogue.
        /// </summary>
        private static ValidacionProcesosActividad reglaTiposCredito(bdNovaEntities bdcontext, short id, string controladoraccion)
        {
            ValidacionProcesosActividad rtvalidacion = new ValidacionProcesosActividad();


            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            var consulta = bdcontext.Catalogos_ctTipoCredito.FirstOrDefault();



            if (consulta == null)
            {
                rtvalidacion.EsCompletado = false;
                rtvalidacion.Error = true;
                rtvalidacion.Mensaje = "Debe de agregar un registro al menos en Tipo de Credito para poder continuar";
                rtvalidacion.tipoMensaje = TipoMensaje.error;
                // Failure path, with the popover link set to the activity's action.
                rtvalidacion.ControladorAccion = controladoraccion;
            }
            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            else
            {
                rtvalidacion.EsCompletado = true;
                rtvalidacion.Error = false;
            }


            return rtvalidacion;
        }



        /// <summary>
        /// Same existence check against the incident-type catalogue. Success leads getRegla to
        /// store completion.
        /// </summary>
        private static ValidacionProcesosActividad reglaTipoIncidencia(bdNovaEntities bdcontext, short id, string controladoraccion)
        {
            ValidacionProcesosActividad rtvalidacion = new ValidacionProcesosActividad();


            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            var consulta = bdcontext.Catalogos_ctTipoIncidencia.FirstOrDefault();



            if (consulta == null)
            {
                rtvalidacion.EsCompletado = false;
                rtvalidacion.Error = true;
                rtvalidacion.Mensaje = "Debe de agregar un registro al menos en Tipo de Incidencia para poder continuar";
                rtvalidacion.tipoMensaje = TipoMensaje.error;
                // Failure path. The error result keeps EsCompletado false, so getRegla writes
                // nothing.
                rtvalidacion.ControladorAccion = controladoraccion;
            }
            //VALIDO QUE NO HAYA CATALOGOS PENDIENTES
            else
            {
                rtvalidacion.EsCompletado = true;
                rtvalidacion.Error = false;
            }


            // getRegla acts on this result: it saves completion when EsCompletado is true and
            // passes the result on for the popover.
            return rtvalidacion;
        }
    }
}
