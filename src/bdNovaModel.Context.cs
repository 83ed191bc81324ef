/*
 * Gives the application Entity Framework 6 access to the bdNovaEntities database through one
 * context type. Its DbSet properties each expose an entity set, grouped by name prefix such as
 * Catalogos, Kardex, Nomina or Percepciones. Callers create an instance, then query, add or remove
 * through the sets and call SaveChanges to write. The connection and the model mapping both come
 * from a named connection string in configuration, because the model-building hook refuses to
 * infer a model. All sets share the context's single change tracker, so related entities reached
 * through different sets are saved together by one SaveChanges call.
 */
namespace Nova.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    /// <summary>
    /// DbContext holds one connection and one change tracker per instance and implements
    /// IDisposable. An instance is not meant to be shared across threads, so keep it short-lived,
    /// one per unit of work, and dispose it when done.
    /// </summary>
    public class bdNovaEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look up a connection string called
        /// bdNovaEntities in the application configuration and throw if none exists, instead of
        /// treating the text as a database name. That connection string must also carry the model
        /// metadata, since OnModelCreating below never builds a model.
        /// </summary>
        public bdNovaEntities()
            : base("name=bdNovaEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this hook only when it has to build a model by Code First
        /// convention. That happens when the connection string carries no mapping metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops the context from silently inferring a schema from the entity
            // classes. A wrong or incomplete connection string then fails on first use with this
            // exception, rather than sending queries to tables that do not match the classes.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext assigns a set instance to each public DbSet property when the context is
        /// constructed, so these auto-properties need no code of their own. Each element type has
        /// to be an entity type present in the mapped model for queries through that set to work.
        /// </summary>
        public DbSet<Catalogos_ctAccionPresupuestal> Catalogos_ctAccionPresupuestal { get; set; }
        public DbSet<Catalogos_ctClasificacionLaboral> Catalogos_ctClasificacionLaboral { get; set; }
        public DbSet<Catalogos_ctConvenioLaboral> Catalogos_ctConvenioLaboral { get; set; }
        public DbSet<Catalogos_ctCuentaContable> Catalogos_ctCuentaContable { get; set; }
        public DbSet<Catalogos_ctEstatusTrabajador> Catalogos_ctEstatusTrabajador { get; set; }
        public DbSet<Catalogos_ctEstructuraOrganica> Catalogos_ctEstructuraOrganica { get; set; }
        public DbSet<Catalogos_ctFormaDePago> Catalogos_ctFormaDePago { get; set; }
        public DbSet<Catalogos_ctFuenteFinanciamiento> Catalogos_ctFuenteFinanciamiento { get; set; }
        public DbSet<Catalogos_ctGrupoEstatusTrabajador> Catalogos_ctGrupoEstatusTrabajador { get; set; }
        public DbSet<Catalogos_ctGrupoPercepciones> Catalogos_ctGrupoPercepciones { get; set; }
        public DbSet<Catalogos_ctInstitucionFinanciera> Catalogos_ctInstitucionFinanciera { get; set; }
        public DbSet<Catalogos_ctJornadaLaboral> Catalogos_ctJornadaLaboral { get; set; }
        public DbSet<Catalogos_ctMes> Catalogos_ctMes { get; set; }
        public DbSet<Catalogos_ctParametrosRelacionLaboral> Catalogos_ctParametrosRelacionLaboral { get; set; }
        public DbSet<Catalogos_ctPartidaPresupuestal> Catalogos_ctPartidaPresupuestal { get; set; }
        public DbSet<Catalogos_ctPeriodoNomina> Catalogos_ctPeriodoNomina { get; set; }
        public DbSet<Catalogos_ctPeriodoSalarioDiarioIntegrado> Catalogos_ctPeriodoSalarioDiarioIntegrado { get; set; }
        public DbSet<Catalogos_ctProyectoPresupuestal> Catalogos_ctProyectoPresupuestal { get; set; }
        public DbSet<Catalogos_ctQuincenaMes> Catalogos_ctQuincenaMes { get; set; }
        public DbSet<Catalogos_ctRelacionLaboral> Catalogos_ctRelacionLaboral { get; set; }
        public DbSet<Catalogos_ctSalarioMinimo> Catalogos_ctSalarioMinimo { get; set; }
        public DbSet<Catalogos_ctTipoCredito> Catalogos_ctTipoCredito { get; set; }
        public DbSet<Catalogos_ctTipoIncidencia> Catalogos_ctTipoIncidencia { get; set; }
        public DbSet<Catalogos_ctZonaSalarioMinimo> Catalogos_ctZonaSalarioMinimo { get; set; }
        /// <summary>
        /// The Configuracion sets behave like every other set here. Entities read through them are
        /// tracked by this context unless the query opts out, for example with AsNoTracking, so
        /// long-lived reads of lookup data grow the tracker.
        /// </summary>
        public DbSet<Configuracion_ctISR> Configuracion_ctISR { get; set; }
        public DbSet<Configuracion_ctSubsidioEmpleo> Configuracion_ctSubsidioEmpleo { get; set; }
        public DbSet<Configuracion_stIsrGrupo> Configuracion_stIsrGrupo { get; set; }
        public DbSet<Convenios_stConvenioLaboralTrabajador> Convenios_stConvenioLaboralTrabajador { get; set; }
        public DbSet<Convenios_stConvenioLaboralTrabajadorCategoria> Convenios_stConvenioLaboralTrabajadorCategoria { get; set; }
        public DbSet<Convenios_stRelacionConvenioLaboral> Convenios_stRelacionConvenioLaboral { get; set; }
        public DbSet<Creditos_stCreditoTrabajador> Creditos_stCreditoTrabajador { get; set; }
        public DbSet<Creditos_stNominaCreditoTrabajador> Creditos_stNominaCreditoTrabajador { get; set; }
        public DbSet<Deducciones_ctDeduccion> Deducciones_ctDeduccion { get; set; }
        public DbSet<Deducciones_ctSubDeduccion> Deducciones_ctSubDeduccion { get; set; }
        public DbSet<Deducciones_stNominaTrabajadorDeduccion> Deducciones_stNominaTrabajadorDeduccion { get; set; }
        public DbSet<Deducciones_stNominaTrabajadorSubDeducciones> Deducciones_stNominaTrabajadorSubDeducciones { get; set; }
        public DbSet<Deducciones_stPlantillaNominaDeducciones> Deducciones_stPlantillaNominaDeducciones { get; set; }
        public DbSet<Deducciones_TipoSubDeduccion> Deducciones_TipoSubDeduccion { get; set; }
        public DbSet<IncidenciaPermiso_stIncidenciaTrabajador> IncidenciaPermiso_stIncidenciaTrabajador { get; set; }
        public DbSet<Incidencias_stNominaTrabajadorIncidenciaDeduccion> Incidencias_stNominaTrabajadorIncidenciaDeduccion { get; set; }
        public DbSet<Kardex_ctDatosPersonales> Kardex_ctDatosPersonales { get; set; }
        public DbSet<Kardex_ctParentesco> Kardex_ctParentesco { get; set; }
        public DbSet<Kardex_ctTrabajador> Kardex_ctTrabajador { get; set; }
        public DbSet<Kardex_stDatosFamiliares> Kardex_stDatosFamiliares { get; set; }
        public DbSet<Kardex_stEstatusTrabajador> Kardex_stEstatusTrabajador { get; set; }
        public DbSet<Kardex_stNotasDesfavorables> Kardex_stNotasDesfavorables { get; set; }
        public DbSet<Kardex_stTrabajadorCuentas> Kardex_stTrabajadorCuentas { get; set; }
        public DbSet<Nomina_ctPlantillaNomina> Nomina_ctPlantillaNomina { get; set; }
        public DbSet<Nomina_stNomina> Nomina_stNomina { get; set; }
        public DbSet<Nomina_stNominaTrabajador> Nomina_stNominaTrabajador { get; set; }
        public DbSet<Paripassu_ctParipassu> Paripassu_ctParipassu { get; set; }
        public DbSet<Paripassu_stAcuerdoPartidaPresupuestal> Paripassu_stAcuerdoPartidaPresupuestal { get; set; }
        public DbSet<Pensiones_ctTipoPension> Pensiones_ctTipoPension { get; set; }
        public DbSet<Pensiones_stNominaPensionTrabajador> Pensiones_stNominaPensionTrabajador { get; set; }
        public DbSet<Pensiones_stPensionesTrabajador> Pensiones_stPensionesTrabajador { get; set; }
        public DbSet<Percepciones_ctGrupoPercepcionDeduccion> Percepciones_ctGrupoPercepcionDeduccion { get; set; }
        public DbSet<Percepciones_ctPercepcion> Percepciones_ctPercepcion { get; set; }
        public DbSet<Percepciones_stNominaTrabajadorPercepciones> Percepciones_stNominaTrabajadorPercepciones { get; set; }
        public DbSet<Percepciones_stNominaTrabajadorPercepcionesPersonalizadas> Percepciones_stNominaTrabajadorPercepcionesPersonalizadas { get; set; }
        public DbSet<Percepciones_stPercepcionesCalendarizadas> Percepciones_stPercepcionesCalendarizadas { get; set; }
        public DbSet<Percepciones_stPercepcionesPersonalizadas> Percepciones_stPercepcionesPersonalizadas { get; set; }
        public DbSet<Percepciones_stPlantillaNominaPercepciones> Percepciones_stPlantillaNominaPercepciones { get; set; }
        public DbSet<Plazas_ctCategoria> Plazas_ctCategoria { get; set; }
        public DbSet<Plazas_ctCostoHoraJornada> Plazas_ctCostoHoraJornada { get; set; }
        public DbSet<Plazas_stDistribucionPlazaCategoria> Plazas_stDistribucionPlazaCategoria { get; set; }
        public DbSet<Presupuesto_stProyectoAccionPartida> Presupuesto_stProyectoAccionPartida { get; set; }
        public DbSet<Presupuesto_stProyectoAccionPresupuestal> Presupuesto_stProyectoAccionPresupuestal { get; set; }
        public DbSet<Procesos_ctProcesosActividad> Procesos_ctProcesosActividad { get; set; }
        public DbSet<Suplencia_stNominaTrabajadorSuplente> Suplencia_stNominaTrabajadorSuplente { get; set; }
        public DbSet<Suplencia_stRelacionConvenioLaboralSuplencia> Suplencia_stRelacionConvenioLaboralSuplencia { get; set; }
        /// <summary>
        /// To expose a new table, add its entity to the mapped model as well as a matching DbSet
        /// here. A DbSet alone is not enough, because OnModelCreating refuses to build the missing
        /// mapping.
        /// </summary>
        public DbSet<Suplencia_stSuplenciaTrabajador> Suplencia_stSuplenciaTrabajador { get; set; }
    }
}
