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

-- part 003
CREATE TABLE koteido (ineCode text, hyoGroup text, hikakuCode text, keitouNo text, syusuiHajime text, syusuiki text,
  syusuiSoroi text, kancyou numeric, hocyou numeric, hosu numeric, senbatsuCode text, yobi01 text, yobi02 text,
  yobi03 text, yobi04 text, yobi05 text, yobi06 text, yobi07 text, yobi08 text, yobi09 text, yobi10 text, bikou text);
CREATE TABLE koteidoTani (ineCode text, kancyou text, hocyou text, hosu text, yobimei01 text, yobi01 text,
  yobimei02 text, yobi02 text, yobimei03 text, yobi03 text, yobimei04 text, yobi04 text, yobimei05 text, yobi05 text,
  yobimei06 text, yobi06 text, yobimei07 text, yobi07 text, yobimei08 text, yobi08 text, yobimei09 text, yobi09 text,
  yobimei10 text, yobi10 text);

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

-- part 003
-- 固定度: the table's name (sheet names of the Excel export) and its table pair for frmTitle, the length (T001) and
-- other (T999) unit lists of frmKoteidoTani and the default units row '00000000' it starts from.
INSERT INTO kubun (kubun, code, item, sortNo, temp1, temp2)
  SELECT k, c, i, n, t1, t2 FROM (VALUES ('C005', '0023', '固定度', 23, 'koteido', 'koteidoTani'),
    ('T001', '1', 'cm', 1, NULL, NULL), ('T999', '1', '本', 1, NULL, NULL)) AS v (k, c, i, n, t1, t2)
  WHERE NOT EXISTS (SELECT 1 FROM kubun WHERE kubun = v.k AND code = v.c);
INSERT INTO koteidoTani (ineCode, kancyou, hocyou, hosu) VALUES ('00000000', '1', '1', '1');

-- ===== first administrator (README: user 1, password admin) =====
INSERT INTO ineuser (userid, passwd, shimei, syozoku1, syozoku2, kanriCode) VALUES (1, 'admin', '管理者', '', '', '0');
