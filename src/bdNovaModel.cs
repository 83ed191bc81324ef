//------------------------------------------------------------------------------
// Entity classes of bdNovaModel: one per DbSet of bdNovaEntities. Only the members that the
// model maps are declared; the classes that no job reads stay empty.
//------------------------------------------------------------------------------

namespace Nova.Models
{
    public partial class Catalogos_ctAccionPresupuestal
    {
    }

    public partial class Catalogos_ctClasificacionLaboral
    {
    }

    public partial class Catalogos_ctConvenioLaboral
    {
    }

    public partial class Catalogos_ctCuentaContable
    {
    }

    public partial class Catalogos_ctEstatusTrabajador
    {
        /// <summary>
        /// One row here is enough to mark the 'Estatus de Trabajadores' step complete. Rows in
        /// other catalogues, such as Catalogos_ctInstitucionFinanciera, do not count for that step.
        /// </summary>
        public short IdEstatusTrabajador { get; set; }
    }

    public partial class Catalogos_ctEstructuraOrganica
    {
    }

    public partial class Catalogos_ctFormaDePago
    {
        /// <summary>
        /// The 'Forma de Pago' step fails until this table holds at least one row, and its message
        /// names the table 'Formas De Pago'. A row with only this id set is enough.
        /// </summary>
        public short IdFormaDePago { get; set; }
    }

    public partial class Catalogos_ctFuenteFinanciamiento
    {
    }

    public partial class Catalogos_ctGrupoEstatusTrabajador
    {
    }

    public partial class Catalogos_ctGrupoPercepciones
    {
    }

    public partial class Catalogos_ctInstitucionFinanciera
    {
        /// <summary>
        /// A row with this id and a name marks the 'Instituciones Financieras' step complete the
        /// next time the menu is built.
        /// </summary>
        public short IdInstitucionFinanciera { get; set; }
        public string InstitucionFinanciera { get; set; }
    }

    public partial class Catalogos_ctJornadaLaboral
    {
    }

    public partial class Catalogos_ctMes
    {
    }

    public partial class Catalogos_ctParametrosRelacionLaboral
    {
    }

    public partial class Catalogos_ctPartidaPresupuestal
    {
    }

    public partial class Catalogos_ctPeriodoNomina
    {
    }

    public partial class Catalogos_ctPeriodoSalarioDiarioIntegrado
    {
    }

    public partial class Catalogos_ctProyectoPresupuestal
    {
    }

    public partial class Catalogos_ctQuincenaMes
    {
    }

    public partial class Catalogos_ctRelacionLaboral
    {
    }

    public partial class Catalogos_ctSalarioMinimo
    {
        /// <summary>
        /// This id is a short like the other catalogue ids, so it holds -32768 to 32767, and a
        /// lookup by key must pass a short, not an int.
        /// </summary>
        public short IdSalarioMinimo { get; set; }
    }

    public partial class Catalogos_ctTipoCredito
    {
        public short IdTipoCredito { get; set; }
    }

    public partial class Catalogos_ctTipoIncidencia
    {
        public short IdTipoIncidencia { get; set; }
    }

    public partial class Catalogos_ctZonaSalarioMinimo
    {
        public short IdZonaSalarioMinimo { get; set; }
    }

    public partial class Configuracion_ctISR
    {
    }

    public partial class Configuracion_ctSubsidioEmpleo
    {
    }

    public partial class Configuracion_stIsrGrupo
    {
    }

    public partial class Convenios_stConvenioLaboralTrabajador
    {
    }

    public partial class Convenios_stConvenioLaboralTrabajadorCategoria
    {
    }

    public partial class Convenios_stRelacionConvenioLaboral
    {
    }

    public partial class Creditos_stCreditoTrabajador
    {
    }

    public partial class Creditos_stNominaCreditoTrabajador
    {
    }

    public partial class Deducciones_ctDeduccion
    {
    }

    public partial class Deducciones_ctSubDeduccion
    {
    }

    public partial class Deducciones_stNominaTrabajadorDeduccion
    {
    }

    public partial class Deducciones_stNominaTrabajadorSubDeducciones
    {
    }

    public partial class Deducciones_stPlantillaNominaDeducciones
    {
    }

    public partial class Deducciones_TipoSubDeduccion
    {
    }

    public partial class IncidenciaPermiso_stIncidenciaTrabajador
    {
    }

    public partial class Incidencias_stNominaTrabajadorIncidenciaDeduccion
    {
    }

    public partial class Kardex_ctDatosPersonales
    {
    }

    public partial class Kardex_ctParentesco
    {
    }

    public partial class Kardex_ctTrabajador
    {
    }

    public partial class Kardex_stDatosFamiliares
    {
    }

    public partial class Kardex_stEstatusTrabajador
    {
    }

    public partial class Kardex_stNotasDesfavorables
    {
    }

    public partial class Kardex_stTrabajadorCuentas
    {
    }

    public partial class Nomina_ctPlantillaNomina
    {
    }

    public partial class Nomina_stNomina
    {
    }

    public partial class Nomina_stNominaTrabajador
    {
    }

    public partial class Paripassu_ctParipassu
    {
    }

    public partial class Paripassu_stAcuerdoPartidaPresupuestal
    {
    }

    public partial class Pensiones_ctTipoPension
    {
    }

    public partial class Pensiones_stNominaPensionTrabajador
    {
    }

    public partial class Pensiones_stPensionesTrabajador
    {
    }

    public partial class Percepciones_ctGrupoPercepcionDeduccion
    {
    }

    public partial class Percepciones_ctPercepcion
    {
    }

    public partial class Percepciones_stNominaTrabajadorPercepciones
    {
    }

    public partial class Percepciones_stNominaTrabajadorPercepcionesPersonalizadas
    {
    }

    public partial class Percepciones_stPercepcionesCalendarizadas
    {
    }

    public partial class Percepciones_stPercepcionesPersonalizadas
    {
    }

    public partial class Percepciones_stPlantillaNominaPercepciones
    {
    }

    public partial class Plazas_ctCategoria
    {
    }

    public partial class Plazas_ctCostoHoraJornada
    {
    }

    public partial class Plazas_stDistribucionPlazaCategoria
    {
    }

    public partial class Presupuesto_stProyectoAccionPartida
    {
    }

    public partial class Presupuesto_stProyectoAccionPresupuestal
    {
    }

    public partial class Suplencia_stNominaTrabajadorSuplente
    {
    }

    public partial class Suplencia_stRelacionConvenioLaboralSuplencia
    {
    }

    public partial class Suplencia_stSuplenciaTrabajador
    {
    }
}
