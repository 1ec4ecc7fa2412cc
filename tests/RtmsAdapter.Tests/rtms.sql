-- RTMS database of 057 (RtmsAdapter) on the local MariaDB: user rtms/rtms, database rtms, with the
-- two sources its queries read: rtmsdata (one row per lane and message of a five-minute period) and
-- rtms_live_view (state of each unit). Run as root: mariadb < rtms.sql
CREATE DATABASE IF NOT EXISTS rtms;
CREATE USER IF NOT EXISTS 'rtms'@'localhost' IDENTIFIED BY 'rtms';
CREATE USER IF NOT EXISTS 'rtms'@'127.0.0.1' IDENTIFIED BY 'rtms';
GRANT ALL PRIVILEGES ON rtms.* TO 'rtms'@'localhost';
GRANT ALL PRIVILEGES ON rtms.* TO 'rtms'@'127.0.0.1';
USE rtms;
CREATE TABLE IF NOT EXISTS rtmsdata (
  id VARCHAR(64) NOT NULL,
  date DATETIME NOT NULL,
  msg INT NOT NULL,
  zone INT NOT NULL,
  volume INT NOT NULL,
  volume0 INT NOT NULL DEFAULT 0,
  volume1 INT NOT NULL DEFAULT 0,
  volume2 INT NOT NULL DEFAULT 0,
  volume3 INT NOT NULL DEFAULT 0,
  volume4 INT NOT NULL DEFAULT 0,
  volume5 INT NOT NULL DEFAULT 0,
  speed INT NOT NULL,
  occupancy DOUBLE NOT NULL,
  KEY rtmsdata_id_date (id, date)
);
CREATE TABLE IF NOT EXISTS rtms_live_view (
  id VARCHAR(64) NOT NULL PRIMARY KEY,
  enabled TINYINT NOT NULL DEFAULT 1,
  State INT NULL,
  lastUpdate DATETIME NULL
);
