-- Tables of the TELVOVIO.BPOConsig database (MariaDB), one per entity, columns named as the dispatchers read them.

-- Feriados (DispatcherFeriados)
CREATE TABLE IF NOT EXISTS FERIADOS (
    FEDTFER     DATE         NOT NULL PRIMARY KEY,
    FEDESCRICAO VARCHAR(100) NOT NULL
);
