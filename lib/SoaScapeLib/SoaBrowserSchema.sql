-- The SoaBrowser (architecture) database: one SQLite file.
-- SoaBrowserProxy.UpgradeDB runs the CREATE statements in a new or empty file and, with
-- "check upgrade" or for an older database, in an existing one (they create only missing tables).
-- Every entity table has an integer id; references are ids of rows in the named table.
-- Statements end with a semicolon at the end of a line.

CREATE TABLE IF NOT EXISTS Housekeeping (name TEXT PRIMARY KEY, value TEXT);
CREATE TABLE IF NOT EXISTS DbLock (id INTEGER PRIMARY KEY, userId TEXT, machineName TEXT, lockedAt TEXT);

CREATE TABLE IF NOT EXISTS Organization (id INTEGER PRIMARY KEY, name TEXT, description TEXT, infoURL TEXT, generic INTEGER, isHome INTEGER);
CREATE TABLE IF NOT EXISTS BusinessUnit (id INTEGER PRIMARY KEY, organization INTEGER, name TEXT, description TEXT, infoURL TEXT,
    generic INTEGER, infrastructure INTEGER, businessOwner TEXT);
CREATE TABLE IF NOT EXISTS Administrator (id INTEGER PRIMARY KEY, businessUnit INTEGER, name TEXT, description TEXT, userId TEXT,
    email TEXT, phone TEXT, mainContact INTEGER, specificAppsOnly INTEGER);
-- One row per entry of a contact's specific scope list; one of the three references is set.
CREATE TABLE IF NOT EXISTS AdministratorScope (id INTEGER PRIMARY KEY, administrator INTEGER, organization INTEGER, businessUnit INTEGER, application INTEGER);

CREATE TABLE IF NOT EXISTS ServiceDomain (id INTEGER PRIMARY KEY, name TEXT, description TEXT, infoURL TEXT);
CREATE TABLE IF NOT EXISTS HostingEnv (id INTEGER PRIMARY KEY, name TEXT, description TEXT, environment TEXT, isDefault INTEGER);
CREATE TABLE IF NOT EXISTS Host (id INTEGER PRIMARY KEY, serviceDomain INTEGER, hostingEnv INTEGER, name TEXT, description TEXT, infrastructure INTEGER);
CREATE TABLE IF NOT EXISTS Address (id INTEGER PRIMARY KEY, serviceDomain INTEGER, host INTEGER, address TEXT, description TEXT);

CREATE TABLE IF NOT EXISTS Composite (id INTEGER PRIMARY KEY, businessUnit INTEGER, name TEXT, description TEXT, infoURL TEXT, addOnXml TEXT);
-- Applications on three levels (realm): 0 outline (businessUnit, composite), 1 version (origin = outline, version),
-- 2 deployment (origin = version, serviceDomain, alias, host).
CREATE TABLE IF NOT EXISTS Application (id INTEGER PRIMARY KEY, realm INTEGER, origin INTEGER, businessUnit INTEGER, composite INTEGER,
    serviceDomain INTEGER, host INTEGER, name TEXT, version TEXT, alias TEXT, description TEXT, infoURL TEXT, generic INTEGER,
    infrastructure INTEGER, businessOwner TEXT, hostFromService INTEGER, addOnXml TEXT);
-- Consumes a deployed application is excluded from: intermediary name, endpoint id, resolution path.
CREATE TABLE IF NOT EXISTS IgnoredConsume (id INTEGER PRIMARY KEY, application INTEGER, intermediary TEXT, endpointId TEXT, resolutionPath TEXT);
-- APIs on the same three levels; application is the providing application of the same level.
CREATE TABLE IF NOT EXISTS Service (id INTEGER PRIMARY KEY, realm INTEGER, origin INTEGER, application INTEGER, name TEXT, version TEXT,
    description TEXT, infoURL TEXT, ownInfoURL TEXT, generic INTEGER, infrastructure INTEGER);

CREATE TABLE IF NOT EXISTS Registry (id INTEGER PRIMARY KEY, name TEXT, type TEXT, url TEXT, url2 TEXT, userId TEXT, securityDomain TEXT);
CREATE TABLE IF NOT EXISTS Intermediary (id INTEGER PRIMARY KEY, serviceDomain INTEGER, host INTEGER, name TEXT, type TEXT, product TEXT,
    description TEXT, xmlDefinition TEXT);
-- Endpoints of deployed APIs: the direct one (isDirect) or mediated by an intermediary.
CREATE TABLE IF NOT EXISTS Endpoint (id INTEGER PRIMARY KEY, service INTEGER, serviceDomain INTEGER, intermediary INTEGER, cascadedTo INTEGER,
    isDirect INTEGER, name TEXT, givenId TEXT, givenName TEXT, resolutionPath TEXT, protectedEndpoint TEXT, hostReference TEXT,
    serviceName TEXT, serviceNameByUser TEXT, serviceNameFromWSDL TEXT, targetNamespace TEXT, isSoap INTEGER, isEnabled INTEGER,
    infrastructure INTEGER, infrastructureService INTEGER, isGatewayEndpoint INTEGER, flags INTEGER, description TEXT);
-- Consumes: an application version consumes an API version (service), or a deployment consumes an endpoint.
CREATE TABLE IF NOT EXISTS Link (id INTEGER PRIMARY KEY, consumer INTEGER, service INTEGER, endpoint INTEGER, sourcePolicy INTEGER, description TEXT);
CREATE TABLE IF NOT EXISTS PolicyKey (id INTEGER PRIMARY KEY, realm INTEGER, serviceDomain INTEGER, identification TEXT, kind TEXT, description TEXT);
CREATE TABLE IF NOT EXISTS PolicyKeyApplication (id INTEGER PRIMARY KEY, policyKey INTEGER, application INTEGER);
CREATE TABLE IF NOT EXISTS Connector (id INTEGER PRIMARY KEY, origin INTEGER, serviceDomain INTEGER, realm INTEGER, name TEXT, type TEXT, description TEXT);
CREATE TABLE IF NOT EXISTS Connection (id INTEGER PRIMARY KEY, connector INTEGER, application INTEGER, role TEXT);

-- NEW DATABASE (the statements below run only in a new file)
INSERT INTO Housekeeping (name, value) VALUES ('SchemaVersion', '1');
INSERT INTO Organization (id, name, description, infoURL, generic, isHome) VALUES (1, 'Home Organization', '', '', 0, 1);
INSERT INTO BusinessUnit (id, organization, name, description, infoURL, generic, infrastructure, businessOwner) VALUES (1, 1, 'Business Unit', '', '', 0, 0, '');
INSERT INTO HostingEnv (id, name, description, environment, isDefault) VALUES (1, 'Default', '', 'Stage', 1);
