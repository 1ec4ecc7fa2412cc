-- The UTOPIA tables 059 reads through DSN dbUtopia, with the rows its tests and TesterTask use:
-- line 42 enabled (its code padded, as the query trims it), line 7 not enabled; LINK of signal
-- group 3 at intersection 1234.
CREATE TABLE IF NOT EXISTS LINEERIF (CODLINEA varchar(100), ABILITATA integer, PRIORITA double precision, PESO integer);
CREATE TABLE IF NOT EXISTS LINK (MIDES8 integer, GRUPPO integer, MIORI8 integer, SENSO8 integer, LINKK8 integer);
DELETE FROM LINEERIF;
DELETE FROM LINK;
INSERT INTO LINEERIF VALUES ('42  ', 1, 1, 5), ('7', 0, 1, 3);
INSERT INTO LINK VALUES (1234, 3, 17, 2, 5);
