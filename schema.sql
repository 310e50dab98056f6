-- EVVOLIN database: the tables and columns the program's SQL uses.
-- Dates are DATETIME text ('yyyy-MM-dd HH:mm:ss.fff'), which sorts and compares in time order.
CREATE TABLE kartlar (
  kartno BIGINT PRIMARY KEY,
  ad NVARCHAR(50), soyad NVARCHAR(50), sicil NVARCHAR(20), bolum NVARCHAR(50),
  saat_ucret FLOAT, tarih1 DATETIME, tarih2 DATETIME, g_gecis BIGINT, g_sure BIGINT, genel_kontor FLOAT,
  anti_pb NCHAR(1), gg_kont NCHAR(1), gs_kont NCHAR(1), kapasite_kont NCHAR(1), kontor_kont NCHAR(1),
  skontor_kont NCHAR(1), s_disi_kont NCHAR(1), gg_gec_kont NCHAR(1), kart_grup BIGINT,
  resim IMAGE, tcno NVARCHAR(11), tel NVARCHAR(20), adres NVARCHAR(200), e_mail NVARCHAR(100),
  hesap NVARCHAR(50), notlar NVARCHAR(200),
  giris_tarih DATETIME DEFAULT (strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'))
);
CREATE TABLE kart_hareket (
  kartno BIGINT, tarih DATETIME, term_id INT, reader_id INT,
  ad NVARCHAR(50), soyad NVARCHAR(50), sicil NVARCHAR(20), bolum NVARCHAR(50), kart_grup BIGINT,
  reader_tanim NVARCHAR(50), term_tanim NVARCHAR(50), saat_ucret FLOAT
);
CREATE TABLE kart_grubu (kart_grup INTEGER PRIMARY KEY, tanim NVARCHAR(50));
CREATE TABLE ipler (id_no INT PRIMARY KEY, tanim NVARCHAR(50), fonk NVARCHAR(10), ip NVARCHAR(50), port INT);
CREATE TABLE kapi (kapi INT PRIMARY KEY, tanim NVARCHAR(50), giris_id INT, giris_rd INT, cikis_id INT, cikis_rd INT);
CREATE TABLE silinen_kartlar (kartno BIGINT, tarih DATETIME);
CREATE TABLE kart_index (kart_ind NVARCHAR(100), tarih DATETIME);
CREATE TABLE bolumler (bolum NVARCHAR(50) PRIMARY KEY);
