-- Intranetu8: the tables that wbp_act_proyectos and its procedures read and write.
CREATE TABLE [ACMCLIE] (
  [ClieId] BIGINT NOT NULL PRIMARY KEY,
  [ClieNom] VARCHAR(100));

CREATE TABLE [ACMARESOL] (
  [AreSolId] BIGINT NOT NULL PRIMARY KEY,
  [AreSolNom] VARCHAR(100));

CREATE TABLE [ORGA] (
  [OrgEntOrg] SMALLINT NOT NULL,
  [OrgAreAno] SMALLINT NOT NULL,
  [OrgAreId] BIGINT NOT NULL,
  [OrgAreNom] VARCHAR(100),
  PRIMARY KEY ([OrgEntOrg], [OrgAreAno], [OrgAreId]));

CREATE TABLE [ORGC] (
  [OrgCUseCod] CHAR(20) NOT NULL PRIMARY KEY,
  [OrgEntOrg] SMALLINT,
  [OrgAreAno] SMALLINT,
  [OrgAreId] BIGINT,
  [OrgCNomC] VARCHAR(210),
  [OrgCUseNom] VARCHAR(50),
  [OrgCUseApePat] VARCHAR(50));

CREATE TABLE [ACMUSRPWD] (
  [UseCod] CHAR(20) NOT NULL PRIMARY KEY,
  [OrgEstado] CHAR(10));

CREATE TABLE [ACMPROY10] (
  [ProyId] CHAR(20) NOT NULL PRIMARY KEY,
  [ProyNom] VARCHAR(200),
  [ProyDes] VARCHAR(2000),
  [ProyClieId] BIGINT,
  [ProyAreSolId] BIGINT,
  [ProySolPor] VARCHAR(100),
  [ProyResponsable] CHAR(20),
  [ProyTipo] CHAR(1),
  [ProyPrioridad] SMALLINT,
  [ProyEstado] CHAR(1),
  [ProyEstReg] CHAR(1),
  [ProyTipoAreaGraf] CHAR(2),
  [ProyAvance] SMALLINT,
  [ProyHorTot] DECIMAL(17,1),
  [ProyPerTot] SMALLINT,
  [ProyFchSol] DATE,
  [ProyFchIni] DATE,
  [ProyFchFin] DATE,
  [ProyFchRep] DATE,
  [ProyEdit] CHAR(1));

CREATE TABLE [ACMPROY20] (
  [ProyId] CHAR(20) NOT NULL,
  [RProyUsu] CHAR(20) NOT NULL,
  [RProyEstReg] CHAR(1),
  [RProyUseNomCom] VARCHAR(210),
  PRIMARY KEY ([ProyId], [RProyUsu]));

CREATE TABLE [AACT] (
  [AActId] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AActFch] DATE,
  [AActHor] DATETIME,
  [AActUsu] CHAR(20),
  [AActUsuNom] VARCHAR(100),
  [AActPgmNom] VARCHAR(100),
  [AActPgmDes] VARCHAR(200),
  [AActDes] VARCHAR(500));
