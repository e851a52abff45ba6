CREATE TABLE IF NOT EXISTS ControlConfiguracion (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Nombre TEXT,
    Edad INTEGER,
    Email TEXT
);

CREATE TABLE IF NOT EXISTS EjemploConfiguracion (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Nombre TEXT,
    Edad INTEGER,
    Email TEXT
);

CREATE TABLE IF NOT EXISTS UnidadOrganizacional (
    nUniOrgCodigo TEXT PRIMARY KEY,
    nIntClase INTEGER,
    cPerJuridica TEXT,
    cUniOrgNombre TEXT,
    cPerApellido TEXT,
    nFilCodigo TEXT,
    NombreCorto TEXT,
    DireccionPrincipal TEXT,
    FilialPeople TEXT
);

CREATE TABLE IF NOT EXISTS Interface (
    nIntClase INTEGER,
    nIntCodigo INTEGER,
    cIntDescripcion TEXT,
    nIntTipo INTEGER,
    nIntPadre INTEGER NULL,
    PRIMARY KEY (nIntClase, nIntCodigo)
);

CREATE TABLE IF NOT EXISTS Configuracion (
    cPerCodigo TEXT,
    nSisGruCodigo INTEGER,
    nSisGruTipo INTEGER,
    nObjTipo INTEGER,
    nObjCodigo TEXT,
    nEsAutorizado INTEGER
);
