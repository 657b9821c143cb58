CREATE TABLE YearConfig (
    ConfigCode VARCHAR(50) NOT NULL,
    NYear VARCHAR(10) NOT NULL,
    ConfigName VARCHAR(100),
    ConfignValues VARCHAR(500),
    PRIMARY KEY (ConfigCode, NYear)
);

CREATE PROCEDURE proc_ModifyYearConfig(configcode VARCHAR(50), nYear VARCHAR(10), confignValues VARCHAR(500))
    UPDATE YearConfig y SET y.ConfignValues = confignValues WHERE y.ConfigCode = configcode AND y.NYear = nYear;

CREATE PROCEDURE proc_AddYearConfig(configcode VARCHAR(50), nYear VARCHAR(10), configName VARCHAR(100), confignValues VARCHAR(500))
    INSERT IGNORE INTO YearConfig (ConfigCode, NYear, ConfigName, ConfignValues) VALUES (configcode, nYear, configName, confignValues);
