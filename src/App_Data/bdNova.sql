CREATE TABLE Procesos_ctProcesosActividad (
    IdProcesosActividad smallint NOT NULL PRIMARY KEY,
    ProcesoActividad nvarchar,
    IdProcesoActividadPadre smallint NOT NULL,
    CssClass nvarchar,
    MensajeAlerta nvarchar,
    MensajeError nvarchar,
    MensajeInformacion nvarchar,
    MensajeExito nvarchar,
    ControladorAccion nvarchar,
    AñoEjecucion smallint,
    MesEjecucion smallint,
    DiaEjecucion smallint,
    EsMostrarEnPadre bit NOT NULL,
    EsCompletado bit,
    EsEjecutadoUnaVez bit,
    Orden smallint
);

CREATE TABLE Catalogos_ctInstitucionFinanciera (
    IdInstitucionFinanciera smallint NOT NULL PRIMARY KEY,
    InstitucionFinanciera nvarchar
);

CREATE TABLE Catalogos_ctEstatusTrabajador (
    IdEstatusTrabajador smallint NOT NULL PRIMARY KEY
);

CREATE TABLE Catalogos_ctFormaDePago (
    IdFormaDePago smallint NOT NULL PRIMARY KEY
);

CREATE TABLE Catalogos_ctSalarioMinimo (
    IdSalarioMinimo smallint NOT NULL PRIMARY KEY
);

CREATE TABLE Catalogos_ctZonaSalarioMinimo (
    IdZonaSalarioMinimo smallint NOT NULL PRIMARY KEY
);

CREATE TABLE Catalogos_ctTipoCredito (
    IdTipoCredito smallint NOT NULL PRIMARY KEY
);

CREATE TABLE Catalogos_ctTipoIncidencia (
    IdTipoIncidencia smallint NOT NULL PRIMARY KEY
);
