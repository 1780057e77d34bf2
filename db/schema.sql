-- winIneDB: every table, view and function that the program's SQL reads or writes, in its plainest form.
-- History columns (PgConnect.Execute): oid (filled from one sequence by a BEFORE INSERT trigger, so a copy made
-- by INSERT ... SELECT * gets a new oid), timestamp, updater, del_flag, session: added to every table below.

-- ===== tables =====
CREATE TABLE ineuser (userid integer, passwd text, shimei text, syozoku1 text, syozoku2 text, kanriCode text);
CREATE TABLE ineMaster (ineCode text, chihouCode text, hinsyumei text, hinsyumeiKana text, keitouCode text,
  kouhaiCode text, suirikuCode text, uruchiCode text, bikou text, syubyouNen text, ikuseiNen text, meimeiNen text,
  haifuNen text, hakouzuki text, hyoujiNen text);
CREATE TABLE nourin (nourinCode text, nourinMei text, nourinNen text, syubyouNen text, ineCode text, bikou text);
CREATE TABLE kubun (kubun text, code text, item text, sortNo integer, saisyo numeric, saidai numeric, temp1 text,
  temp2 text);
CREATE TABLE title (ineCode text, hyoCode text, hyoGroup text, title text, sortGroup text);
CREATE TABLE sortHinsyu (ineCode text, hyoGroup text, sortNo integer, hikakuCode text);
CREATE TABLE cyousachi (ineCode text, cyousachi text, kenCode text, kenMei text, cyousachiMei text, setsuritsu text,
  jyukukiCode text);
CREATE TABLE todoufuken (kenCode text, kenMei text);
CREATE TABLE shikenchi (shikenchi text, setsuritsu text);
CREATE TABLE jyukuki (jyukukiCode text, chiiki text, chihou text);
CREATE TABLE imochi (idenshiCode text, idenshimei text, race text, "BIT" text);
CREATE TABLE tokuseiImochi (ineCode text, hikakuCode text, idenshiCode text);
CREATE TABLE suiteiImochi (ineCode text, hikakuCode text, idenshiCode text);
CREATE TABLE syubyouImochi (ineCode text, idenshiCode text);
CREATE TABLE tourokuTokuseiImochi (ineCode text, idenshiCode text);
CREATE TABLE tourokuTokusei24Imochi (ineCode text, idenshiCode text);
CREATE TABLE ikuseichi (ineCode text, ikuseiNo integer, ikuseichi text, hyoujiNen text);
CREATE TABLE bunsyo (ineCode text, hyoCode text, hyoGroup text, bunsyoCode text, bunsyoNo integer, bunsyo text);

-- part 001a
CREATE TABLE hinsyuTokusei (ineCode text, saibaiTekichi text, youto text, soubansei text, kancyou text, kusagata text,
  taitoufukusei text, taireisei text, imochi text, shirahagare text, shimahagare text, genmaiHinshitsu text,
  saibaiCyui text, bikou text);
CREATE TABLE iraikasyo (ineCode text, kenteiCode text, sedaiNo integer, ikuseiNen text, sedaimei text, iraikasyosu integer);
CREATE TABLE tourokuTokusei24 (ineCode text, jyukukiCode text,
  keishitsu01 text, keishitsu02 text, keishitsu03 text, keishitsu04 text, keishitsu05 text, keishitsu06 text,
  keishitsu07 text, keishitsu08 text, keishitsu09 text, keishitsu10 text, keishitsu11 text, keishitsu12 text,
  keishitsu13 text, keishitsu14 text, keishitsu15 text, keishitsu16 text, keishitsu17 text, keishitsu18 text,
  keishitsu19 text, keishitsu20 text, keishitsu21 text, keishitsu22 text, keishitsu23 text, keishitsu24 text,
  keishitsu25 text, keishitsu26 text, keishitsu27 text, keishitsu28 text, keishitsu29 text, keishitsu30 text,
  keishitsu31 text, keishitsu32 text, keishitsu33 text, keishitsu34 text, keishitsu35 text, keishitsu36 text,
  keishitsu37 text, keishitsu38 text, keishitsu39 text, keishitsu40 text, keishitsu41 text, keishitsu42 text,
  keishitsu43 text, keishitsu44 text, keishitsu45 text, keishitsu46 text, keishitsu47 text, keishitsu48 text,
  keishitsu49 text, keishitsu50 text, keishitsu51 text, keishitsu52 text, keishitsu53 text, keishitsu54 text,
  keishitsu55 text, keishitsu56 text, keishitsu57 text, keishitsu58 text, keishitsu59 text, keishitsu60 text,
  keishitsu61 text, keishitsu62 text, keishitsu63 text, keishitsu64 text, keishitsu65 text, keishitsu66 text,
  keishitsu67 text, keishitsu68 text, keishitsu69 text, keishitsu70 text, keishitsu71 text, keishitsu72 text,
  keishitsu74 text, keishitsu75 text, keishitsu76 text, keishitsu77 text, keishitsu78 text, keishitsu79 text,
  keishitsu80 text, keishitsu81 text, keishitsu82 text, keishitsu83 text, keishitsu84 text, keishitsu85 text,
  keishitsu86 text, keishitsu87 text, keishitsu88 text, keishitsu89 text, keishitsu90 text, keishitsu91 text,
  keishitsu92 text, keishitsu93 text, keishitsu94 text, keishitsu95 text, keishitsu96 text, bikou text);
-- part 001a: tables that other forms maintain too (picture: frmPicture; chihouKeitou: frmMaster) and tables that
-- frmNewChihou only reads to refuse deleting a line still in use. IF NOT EXISTS: the part that writes such a table
-- defines it in full; its definition must come before these lines (or replace them).
CREATE TABLE IF NOT EXISTS picture (ineCode text, pictureNo integer, fileName text, fileType text, title text,
  dataSize integer, Width integer, Height integer, pictureData bytea, tourokubi timestamp);
CREATE TABLE IF NOT EXISTS chihouKeitou (meisyo text, keitou text, shikenchi text);
CREATE TABLE IF NOT EXISTS fukyuMenseki (ineCode text);
CREATE TABLE IF NOT EXISTS kouhai (ineCode text, ineOyaNo text);
CREATE TABLE IF NOT EXISTS tokusei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS kansatsu (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS seiiku (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS syukakubutsu (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS hinshitsu (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS genmaiRyukei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS genmaiRyukou (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS tousei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS syokumi (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS seibun (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS teikouImochi (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS taibyousei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS taicyusei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS hohatsugasei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS taireisei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS taikansei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS kouonToujyukusei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS tekiouShiken (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS koteido (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS syouketsu (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS genchi (ineCode text, hikakuCode text);

-- ===== history columns and the oid trigger on every table =====
CREATE SEQUENCE oid_seq;
CREATE FUNCTION set_oid() RETURNS trigger LANGUAGE plpgsql AS
  $$ BEGIN NEW.oid := nextval('oid_seq'); RETURN NEW; END $$;
DO $$
DECLARE t text;
BEGIN
  FOR t IN SELECT tablename FROM pg_tables WHERE schemaname = 'public' LOOP
    EXECUTE format('ALTER TABLE %I ADD COLUMN oid bigint, ADD COLUMN timestamp timestamp, ADD COLUMN updater integer,'
      ' ADD COLUMN del_flag boolean DEFAULT false, ADD COLUMN session text', t);
    EXECUTE format('CREATE TRIGGER set_oid BEFORE INSERT ON %I FOR EACH ROW EXECUTE FUNCTION set_oid()', t);
  END LOOP;
END $$;

-- ===== views and functions =====

-- part 001a
-- Oracle's NVL, which frmBunsyo's document list calls.
CREATE OR REPLACE FUNCTION nvl(anyelement, anyelement) RETURNS anyelement LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2)';
-- The code lists without which frmBunsyo cannot open (document blocks, kubun C002 B0xx) and frmIraisu cannot add a
-- row (試験調査区分, kubun C015, whose code '1' the form chooses first).
INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', 'B001', '文書', 1), ('C015', '1', '系統適応性検定試験', 1);

-- ===== first administrator (README: user 1, password admin) =====
INSERT INTO ineuser (userid, passwd, shimei, syozoku1, syozoku2, kanriCode) VALUES (1, 'admin', '管理者', '', '', '0');
