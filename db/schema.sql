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

-- part 004
CREATE TABLE kouhai (ineCode text, ineOyaNo text, kouhaiNo integer, kouhaiCode text, hyoujiCode text, sedai text,
  kaisu integer, bikou text, bikouFlg text);
CREATE TABLE kouhaiHosoku (ineCode text, keifuzu text, gazouSize integer, Width integer, Height integer, link text,
  popup text);
CREATE TABLE hyouDataCount (ineCode text, hyoCode text, dataCount integer, cyousaFlg text);
CREATE TABLE wk_cyousachi (ineCode text, cyousachi text);
CREATE TABLE cyousachiUp (ineCode text, kenCode text, kenMei text, cyousachi text, cyousachiMei text, setsuritsu text,
  jyukukiCode text);
CREATE TABLE fukyuMenseki (ineCode text, syukakuNen text, kenCode text, menseki numeric, mensekiCode text,
  hiritsu numeric, bikou text, jyuni integer, uruchiJyuni integer, mochiJyuni integer); -- also part 001
CREATE TABLE wk_fukyuMenseki (ineCode text, syukakuNen text, kenCode text, menseki numeric, mensekiCode text,
  hiritsu numeric, bikou text);
-- counted by frmSetKeifuzu (data count, and the sites of the survey tables): only the columns it reads
CREATE TABLE tokusei (ineCode text, cyousachi text); -- also part 001
CREATE TABLE senbatsu (ineCode text); -- also part 001
CREATE TABLE iraikasyo (ineCode text); -- also part 001
CREATE TABLE kansatsu (ineCode text); -- also part 001
CREATE TABLE seiiku (ineCode text, cyousachi text); -- also part 005
CREATE TABLE syukakubutsu (ineCode text, cyousachi text); -- also part 005
CREATE TABLE hinshitsu (ineCode text, cyousachi text); -- also part 001
CREATE TABLE genmaiRyukei (ineCode text, cyousachi text); -- also part 001
CREATE TABLE genmaiRyukou (ineCode text, cyousachi text); -- also part 001
CREATE TABLE seisanKousyu (ineCode text, cyousachi text);
CREATE TABLE tousei (ineCode text, cyousachi text); -- also part 001
CREATE TABLE syokumi (ineCode text, cyousachi text); -- also part 001
CREATE TABLE seibun (ineCode text, cyousachi text); -- also part 007
CREATE TABLE teikouImochi (ineCode text, cyousachi text); -- also part 009
CREATE TABLE taibyousei (ineCode text, cyousachi text); -- also part 009
CREATE TABLE taicyusei (ineCode text, cyousachi text); -- also part 009
CREATE TABLE hohatsugasei (ineCode text, cyousachi text); -- also part 009
CREATE TABLE taireisei (ineCode text, cyousachi text); -- also part 001
CREATE TABLE taikansei (ineCode text, cyousachi text); -- also part 001
CREATE TABLE tekiouShiken (ineCode text, cyousachi text); -- also part 001
CREATE TABLE koteido (ineCode text); -- also part 003
CREATE TABLE koteidoKancyou (ineCode text);
CREATE TABLE koteidoHocyou (ineCode text);
CREATE TABLE koteidoHosu (ineCode text);
CREATE TABLE koteidoSyusui (ineCode text);
CREATE TABLE syouketsu (ineCode text, cyousachi text); -- also part 006
CREATE TABLE syouketsuKousyu (ineCode text, cyousachi text); -- also part 006
CREATE TABLE genchi (ineCode text); -- also part 001
CREATE TABLE genchiKousyu (ineCode text); -- also part 006
CREATE TABLE syubyouTokusei (ineCode text);
CREATE TABLE hinsyuTokusei (ineCode text); -- also part 001
CREATE TABLE picture (ineCode text, fileType text); -- also part 001
CREATE TABLE teikouShirahakare (ineCode text); -- also part 009
CREATE TABLE tourokutokusei (ineCode text);
CREATE TABLE kouonToujyukusei (ineCode text, cyousachi text); -- also part 001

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

-- part 004
-- the breeding sites of a line with their names (ikuseichi is a site code of the line's cyousachi list)
CREATE VIEW v_ikuseichi AS
  SELECT i.ineCode, i.ikuseiNo, i.ikuseichi, c.kenMei, c.cyousachiMei AS shikenchiMei
    FROM ikuseichi i LEFT JOIN cyousachi c ON c.ineCode = i.ineCode AND c.cyousachi = i.ikuseichi AND c.del_flag = false
   WHERE i.del_flag = false;
-- the cross of a line: its parents' names (hinsyumei, else chihouCode) in kouhaiNo order, joined by '/'
CREATE FUNCTION getkouhai(text) RETURNS text LANGUAGE sql STABLE AS $$
  SELECT string_agg(COALESCE(NULLIF(m.hinsyumei, ''), m.chihouCode, k.ineOyaNo), '/' ORDER BY k.kouhaiNo)
    FROM kouhai k LEFT JOIN ineMaster m ON m.ineCode = k.ineOyaNo AND m.del_flag = false
   WHERE k.ineCode = $1 AND k.del_flag = false $$;

-- ===== first administrator (README: user 1, password admin) =====
INSERT INTO ineuser (userid, passwd, shimei, syozoku1, syozoku2, kanriCode) VALUES (1, 'admin', '管理者', '', '', '0');
