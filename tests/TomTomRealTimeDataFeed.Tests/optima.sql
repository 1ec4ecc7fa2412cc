-- Source of 067 (TomTomRealTimeDataFeed) on the local PostgreSQL, database optima owned by omnia:
-- the views its settings name, MeasureView tomtom_rltm (TomTom speeds of the Optima street
-- segments) and ArcView braroro_street (Optima segment to TomTom street), over two tables.
-- Run as omnia: psql -h localhost -U omnia -d optima -f optima.sql
CREATE TABLE IF NOT EXISTS tomtom_rltm_data (
  strt bigint NOT NULL,
  fsnd bigint NOT NULL,
  cdat timestamp NOT NULL,
  speed double precision NOT NULL,
  reliability double precision NOT NULL
);
CREATE TABLE IF NOT EXISTS braroro_street_data (
  street bigint NOT NULL,
  from_node bigint NOT NULL,
  street_tomtom text NOT NULL,
  from_node_tomtom text NOT NULL
);
CREATE OR REPLACE VIEW tomtom_rltm AS SELECT strt, fsnd, cdat, speed, reliability FROM tomtom_rltm_data;
CREATE OR REPLACE VIEW braroro_street AS SELECT street, from_node, street_tomtom, from_node_tomtom FROM braroro_street_data;
