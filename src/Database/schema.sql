-- Tables of the licensing module (PostgreSQL). Key 1 of a table with a null record is that record;
-- new keys come from the ZEQ_ sequences, which start at 2. Safe to run again on the same database.
CREATE SCHEMA IF NOT EXISTS Core_AccessControl;
CREATE SCHEMA IF NOT EXISTS Core_License;
CREATE SCHEMA IF NOT EXISTS Core_License_Audit;

CREATE TABLE IF NOT EXISTS Core_AccessControl.ZACCUSR (
    USRKEY   integer PRIMARY KEY,
    USERNAME varchar(30)
);
INSERT INTO Core_AccessControl.ZACCUSR (USRKEY, USERNAME) VALUES (1, NULL) ON CONFLICT DO NOTHING;

CREATE SEQUENCE IF NOT EXISTS Core_License.ZEQ_LICENSE START 2;
CREATE TABLE IF NOT EXISTS Core_License.LICENSE (
    LICENSEKEY     integer PRIMARY KEY,
    LICENSENAME    varchar(50) NOT NULL,
    LICENSETYPE    varchar(6) NOT NULL,
    LICENSECONTENT varchar(500) NOT NULL,
    ADDBY          varchar(30),
    ADDDTTM        timestamp DEFAULT now(),
    MODBY          varchar(30),
    MODDTTM        timestamp,
    UNIQUE (LICENSENAME, LICENSETYPE)
);

CREATE SEQUENCE IF NOT EXISTS Core_License.ZEQ_SERVERLICENSE START 2;
CREATE TABLE IF NOT EXISTS Core_License.SERVERLICENSE (
    SERVERLICENSEKEY integer PRIMARY KEY,
    LICENSEKEY       integer NOT NULL DEFAULT 1 REFERENCES Core_License.LICENSE (LICENSEKEY),
    SERVERNAME       varchar(50) NOT NULL,
    PROCCOUNT        smallint NOT NULL,
    ENCRYPTCONTENT   varchar(500) NOT NULL,
    ADDBY            varchar(30),
    ADDDTTM          timestamp DEFAULT now(),
    MODBY            varchar(30),
    MODDTTM          timestamp,
    UNIQUE (LICENSEKEY, SERVERNAME)
);

CREATE TABLE IF NOT EXISTS Core_License.USERLICENSE (
    USRKEY         integer NOT NULL REFERENCES Core_AccessControl.ZACCUSR (USRKEY),
    LICENSEKEY     integer NOT NULL REFERENCES Core_License.LICENSE (LICENSEKEY),
    ENCRYPTCONTENT varchar(500) NOT NULL,
    ADDBY          varchar(30),
    ADDDTTM        timestamp DEFAULT now(),
    MODBY          varchar(30),
    MODDTTM        timestamp,
    PRIMARY KEY (USRKEY, LICENSEKEY)
);

CREATE SEQUENCE IF NOT EXISTS Core_License_Audit.ZEQ_Users START 2;
CREATE TABLE IF NOT EXISTS Core_License_Audit.Users (
    USERSKEY   integer PRIMARY KEY,
    USERKEY    integer NOT NULL DEFAULT 1 UNIQUE REFERENCES Core_AccessControl.ZACCUSR (USRKEY),
    USERNAME   varchar(20),
    LASTLOGIN  timestamp,
    LASTLOGOUT timestamp,
    ADDBY      varchar(30),
    ADDDTTM    timestamp DEFAULT now(),
    MODBY      varchar(30),
    MODDTTM    timestamp
);
INSERT INTO Core_License_Audit.Users (USERSKEY, USERKEY) VALUES (1, 1) ON CONFLICT DO NOTHING;

CREATE SEQUENCE IF NOT EXISTS Core_License_Audit.ZEQ_Details START 2;
CREATE TABLE IF NOT EXISTS Core_License_Audit.Details (
    DETAILSKEY   integer PRIMARY KEY,
    AUDITUSERKEY integer NOT NULL DEFAULT 1 REFERENCES Core_License_Audit.Users (USERSKEY),
    LOGINTIME    timestamp,
    LOGOUTTIME   timestamp,
    ADDBY        varchar(30),
    ADDDTTM      timestamp DEFAULT now(),
    MODBY        varchar(30),
    MODDTTM      timestamp
);
INSERT INTO Core_License_Audit.Details (DETAILSKEY, AUDITUSERKEY) VALUES (1, 1) ON CONFLICT DO NOTHING;

CREATE SEQUENCE IF NOT EXISTS Core_License_Audit.ZEQ_Licenses START 2;
CREATE TABLE IF NOT EXISTS Core_License_Audit.Licenses (
    LICENSESKEY    integer PRIMARY KEY,
    AUDITDETAILKEY integer NOT NULL DEFAULT 1 REFERENCES Core_License_Audit.Details (DETAILSKEY),
    LICENSENAME    varchar(50),
    ADDBY          varchar(30),
    ADDDTTM        timestamp DEFAULT now(),
    MODBY          varchar(30),
    MODDTTM        timestamp
);
INSERT INTO Core_License_Audit.Licenses (LICENSESKEY, AUDITDETAILKEY) VALUES (1, 1) ON CONFLICT DO NOTHING;
