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

-- part 001b
CREATE TABLE tokusei (ineCode text, hyoGroup text, cyousachi text, cyousaBikou text, kaishiNen text, syuryoNen text,
  shikenBikou text, hikakuCode text, hikakuBikou text, hyoujyunCode text, soubansei text, kusagata text,
  syusuiki text, seijyukuki text, kancyou numeric, hocyou numeric, hosu numeric, bouTasyou text, bouCyoutan text,
  eisyoku text, fusensyoku text, goeisyoku text, datsuryusei text, taitoufukusei text, taireisei text, taikansei text,
  hohatsugasei text, haimochi text, hoimochi text, shirahagare text, shimahagare text, inewaika text, mongare text,
  gomahagare text, genmaiSyuryo numeric, genmaiSenryujyu numeric, genmaiHinshitsu text, genmaitoukyu text,
  syokumi text, tanpaku numeric, amirosu numeric, yobi01 text, yobi02 text, yobi03 text, yobi04 text, yobi05 text,
  yobi06 text, yobi07 text, yobi08 text, yobi09 text, yobi10 text);
CREATE TABLE tokuseiTani (ineCode text, soubansei text, kusagata text, kancyou text, hocyou text, hosu text,
  bouTasyou text, bouCyoutan text, eisyoku text, fusensyoku text, goeisyoku text, datsuryusei text,
  taitoufukusei text, taireisei text, taikansei text, hohatsugasei text, haimochi text, hoimochi text,
  shirahagare text, shimahagare text, inewaika text, mongare text, gomahagare text, genmaiSyuryo text,
  genmaiSenryujyu text, genmaiHinshitsu text, genmaitoukyu text, syokumi text, yobimei01 text, yobi01 text,
  yobimei02 text, yobi02 text, yobimei03 text, yobi03 text, yobimei04 text, yobi04 text, yobimei05 text, yobi05 text,
  yobimei06 text, yobi06 text, yobimei07 text, yobi07 text, yobimei08 text, yobi08 text, yobimei09 text, yobi09 text,
  yobimei10 text, yobi10 text);
CREATE TABLE tokuseiJyohou (ineCode text, tokuseiCode text, tokuseiNo integer, tokuseiJyohou text);
CREATE TABLE tokuseiSaiyouken (ineCode text, kenCode text, fukyumenseki text, mensekiCode text);
CREATE TABLE senbatsu (ineCode text, saibaiCode text, sedaiNo integer, ikuseiNen text, sedaimei text, keitougunsu text,
  keitousu text, kotaisu text, bikou text);
CREATE TABLE picture (ineCode text, pictureNo integer, fileName text, fileType text, title text, dataSize integer,
  Width integer, Height integer, pictureData bytea, tourokubi timestamp); -- also part 001a
CREATE TABLE kouhai (ineCode text, ineOyaNo text, kouhaiNo integer, kouhaiCode text, hyoujiCode text, sedai text,
  kaisu integer, bikou text, bikouFlg text); -- also part 004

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

-- part 001b
-- the cross of a line: its parents' names (hinsyumei, else chihouCode) in kouhaiNo order, joined by '/' (also part 004)
CREATE FUNCTION getkouhai(text) RETURNS text LANGUAGE sql STABLE AS $$
  SELECT string_agg(COALESCE(NULLIF(m.hinsyumei, ''), m.chihouCode, k.ineOyaNo), '/' ORDER BY k.kouhaiNo)
    FROM kouhai k LEFT JOIN ineMaster m ON m.ineCode = k.ineOyaNo AND m.del_flag = false
   WHERE k.ineCode = $1 AND k.del_flag = false $$;
-- frmSaiyoken preselects the third area unit (T003); frmTokusei and its dialogs fall back to the categories of the
-- standard row '00000000' of tokuseiTani; the yield ratio is taken against the standard variety, code '1' of C004.
INSERT INTO kubun (kubun, code, item, sortNo)
  SELECT k, c, i, n FROM (VALUES ('T003', '01', 'm2', 1), ('T003', '02', 'a', 2), ('T003', '03', 'ha', 3),
    ('C004', '1', '標準', 1)) AS v (k, c, i, n)
  WHERE NOT EXISTS (SELECT 1 FROM kubun WHERE kubun = v.k AND code = v.c);
INSERT INTO tokuseiTani (ineCode) VALUES ('00000000');

-- ===== first administrator (README: user 1, password admin) =====
INSERT INTO ineuser (userid, passwd, shimei, syozoku1, syozoku2, kanriCode) VALUES (1, 'admin', '管理者', '', '', '0');
