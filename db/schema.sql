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

-- part 005
CREATE TABLE seiiku (ineCode text, hyoGroup text, cyousachi text, ikuseiNen text, hikakuCode text, tahataCode text,
  sakukiCode text, byousyuCode text, isyokuCode text, sehi text, syusuiki text, seijyukuki text, kancyou numeric,
  hocyou numeric, hosu numeric, toufukuteido text, datsuryusei text, haimochi text, hoimochi text, shirahagare text,
  shimahagare text, inewaika text, mongare text, gomahagare text, waremomiBuai numeric, yobi01 text, yobi02 text,
  yobi03 text, yobi04 text, yobi05 text, yobi06 text, yobi07 text, yobi08 text, yobi09 text, yobi10 text, bikou text);
CREATE TABLE seiikuTani (ineCode text, hyoGroup text, kancyou text, hocyou text, hosu text, toufukuteido text,
  datsuryusei text, haimochi text, hoimochi text, shirahagare text, shimahagare text, inewaika text, mongare text,
  gomahagare text, yobimei01 text, yobimei02 text, yobimei03 text, yobimei04 text, yobimei05 text, yobimei06 text,
  yobimei07 text, yobimei08 text, yobimei09 text, yobimei10 text, yobi01 text, yobi02 text, yobi03 text, yobi04 text,
  yobi05 text, yobi06 text, yobi07 text, yobi08 text, yobi09 text, yobi10 text);
CREATE TABLE syukakubutsu (ineCode text, hyoGroup text, cyousachi text, ikuseiNen text, hikakuCode text,
  tahataCode text, sakukiCode text, byousyuCode text, isyokuCode text, sehi text, zenjyu numeric, seigenmaijyu numeric,
  kuzumaijyu numeric, kuzumaiBuai numeric, warajyu numeric, waraBuai numeric, seimomijyu numeric, momisuriBuai numeric,
  genmaiSenryujyu numeric, nenjitsuBuai numeric, funenBuai numeric, yobi01 text, yobi02 text, yobi03 text, yobi04 text,
  yobi05 text, yobi06 text, yobi07 text, yobi08 text, yobi09 text, yobi10 text, bikou text);
CREATE TABLE syukakubutsuTani (ineCode text, hyoGroup text, zenjyu text, seigenmaijyu text, kuzumaijyu text,
  warajyu text, seimomijyu text, genmaiSenryujyu text, yobimei01 text, yobimei02 text, yobimei03 text, yobimei04 text,
  yobimei05 text, yobimei06 text, yobimei07 text, yobimei08 text, yobimei09 text, yobimei10 text, yobi01 text,
  yobi02 text, yobi03 text, yobi04 text, yobi05 text, yobi06 text, yobi07 text, yobi08 text, yobi09 text, yobi10 text);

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

-- part 005
-- The data rows with the names the lists show: sortNo of the variety in the table's display order (title.sortGroup,
-- '01' when empty), the site, and the variety name (chihouCode when it has none).
CREATE VIEW v_seiiku AS
SELECT s.*, h.sortNo, c.kenMei AS kenmei, c.cyousachiMei AS cyousachimei,
       CASE i.hinsyumei WHEN '' THEN i.chihouCode ELSE COALESCE(i.hinsyumei, i.chihouCode) END AS hinsyumei
  FROM seiiku s
  LEFT JOIN title t ON t.ineCode = s.ineCode AND t.hyoCode = '0007' AND t.hyoGroup = s.hyoGroup AND t.del_flag = false
  LEFT JOIN sortHinsyu h ON h.ineCode = s.ineCode AND h.hikakuCode = s.hikakuCode AND h.del_flag = false
   AND h.hyoGroup = CASE t.sortGroup WHEN '' THEN '01' ELSE COALESCE(t.sortGroup, '01') END
  LEFT JOIN cyousachi c ON c.ineCode = s.ineCode AND c.cyousachi = s.cyousachi AND c.del_flag = false
  LEFT JOIN ineMaster i ON i.ineCode = s.hikakuCode AND i.del_flag = false
 WHERE s.del_flag = false;
CREATE VIEW v_syukakubutsu AS
SELECT s.*, h.sortNo, c.kenMei AS kenmei, c.cyousachiMei AS cyousachimei,
       CASE i.hinsyumei WHEN '' THEN i.chihouCode ELSE COALESCE(i.hinsyumei, i.chihouCode) END AS hinsyumei
  FROM syukakubutsu s
  LEFT JOIN title t ON t.ineCode = s.ineCode AND t.hyoCode = '0008' AND t.hyoGroup = s.hyoGroup AND t.del_flag = false
  LEFT JOIN sortHinsyu h ON h.ineCode = s.ineCode AND h.hikakuCode = s.hikakuCode AND h.del_flag = false
   AND h.hyoGroup = CASE t.sortGroup WHEN '' THEN '01' ELSE COALESCE(t.sortGroup, '01') END
  LEFT JOIN cyousachi c ON c.ineCode = s.ineCode AND c.cyousachi = s.cyousachi AND c.del_flag = false
  LEFT JOIN ineMaster i ON i.ineCode = s.hikakuCode AND i.del_flag = false
 WHERE s.del_flag = false;
-- A kubun item by its list and code.
CREATE FUNCTION kubunItem(text, text) RETURNS text LANGUAGE sql STABLE AS
  $$ SELECT item FROM kubun WHERE kubun = $1 AND code = $2 AND del_flag = false ORDER BY sortNo LIMIT 1 $$;
-- Units as the Excel sheet shows them: the weight names (T002), and each spare name with its unit, "名称(単位)".
CREATE VIEW v_syukakubutsuTani AS
SELECT ineCode, hyoGroup, kubunItem('T002', zenjyu) AS zenjyu, kubunItem('T002', seigenmaijyu) AS seigenmaijyu,
       kubunItem('T002', kuzumaijyu) AS kuzumaijyu, kubunItem('T002', warajyu) AS warajyu,
       kubunItem('T002', seimomijyu) AS seimomijyu, kubunItem('T002', genmaiSenryujyu) AS genmaiSenryujyu,
       yobimei01 || COALESCE('(' || kubunItem('T005', yobi01) || ')', '') AS yobimei01,
       yobimei02 || COALESCE('(' || kubunItem('T005', yobi02) || ')', '') AS yobimei02,
       yobimei03 || COALESCE('(' || kubunItem('T005', yobi03) || ')', '') AS yobimei03,
       yobimei04 || COALESCE('(' || kubunItem('T005', yobi04) || ')', '') AS yobimei04,
       yobimei05 || COALESCE('(' || kubunItem('T005', yobi05) || ')', '') AS yobimei05,
       yobimei06 || COALESCE('(' || kubunItem('T005', yobi06) || ')', '') AS yobimei06,
       yobimei07 || COALESCE('(' || kubunItem('T005', yobi07) || ')', '') AS yobimei07,
       yobimei08 || COALESCE('(' || kubunItem('T005', yobi08) || ')', '') AS yobimei08,
       yobimei09 || COALESCE('(' || kubunItem('T005', yobi09) || ')', '') AS yobimei09,
       yobimei10 || COALESCE('(' || kubunItem('T005', yobi10) || ')', '') AS yobimei10
  FROM syukakubutsuTani
 WHERE del_flag = false;
-- Which items the Excel sheet shows ('0' hides): every fixed item and the remarks, and the named spare items.
-- Nothing sets them one by one, so they follow the group's units.
CREATE VIEW syukakubutsuOutput AS
SELECT ineCode, hyoGroup, '1' AS zenjyu, '1' AS seigenmaijyu, '1' AS dousaHiritsu, '1' AS kuzumaijyu,
       '1' AS kuzumaiBuai, '1' AS warajyu, '1' AS waraBuai, '1' AS seimomijyu, '1' AS momisuriBuai,
       '1' AS genmaiSenryujyu, '1' AS nenjitsuBuai, '1' AS funenBuai,
       CASE COALESCE(yobimei01, '') WHEN '' THEN '0' ELSE '1' END AS yobi01,
       CASE COALESCE(yobimei02, '') WHEN '' THEN '0' ELSE '1' END AS yobi02,
       CASE COALESCE(yobimei03, '') WHEN '' THEN '0' ELSE '1' END AS yobi03,
       CASE COALESCE(yobimei04, '') WHEN '' THEN '0' ELSE '1' END AS yobi04,
       CASE COALESCE(yobimei05, '') WHEN '' THEN '0' ELSE '1' END AS yobi05,
       CASE COALESCE(yobimei06, '') WHEN '' THEN '0' ELSE '1' END AS yobi06,
       CASE COALESCE(yobimei07, '') WHEN '' THEN '0' ELSE '1' END AS yobi07,
       CASE COALESCE(yobimei08, '') WHEN '' THEN '0' ELSE '1' END AS yobi08,
       CASE COALESCE(yobimei09, '') WHEN '' THEN '0' ELSE '1' END AS yobi09,
       CASE COALESCE(yobimei10, '') WHEN '' THEN '0' ELSE '1' END AS yobi10,
       '1' AS bikou, del_flag
  FROM syukakubutsuTani;
-- Heading and maturity dates (MMDD) as day numbers and back, so that frmSeiiku can average them.
CREATE FUNCTION getNisu(text) RETURNS integer LANGUAGE sql IMMUTABLE AS
  $$ SELECT CASE WHEN $1 ~ '^[0-9]{4}$' THEN to_date('2000' || $1, 'YYYYMMDD') - date '2000-01-01' END $$;
CREATE FUNCTION setNisu(numeric) RETURNS text LANGUAGE sql IMMUTABLE AS
  $$ SELECT to_char(date '2000-01-01' + round($1)::integer, 'MMDD') $$;
-- Units and kubun lists that the unit dialogs of frmSeiiku and frmSyukaku offer (template rows '00000000'/'00').
-- C005 (表区分): temp1/temp2 are the data and unit tables that frmTitle's 削除 clears for a group.
INSERT INTO kubun (kubun, code, item, sortNo, temp1, temp2) VALUES ('C005', '0007', '生育調査成績', 7, 'seiiku', 'seiikuTani'),
  ('C005', '0008', '収穫物調査成績', 8, 'syukakubutsu', 'syukakubutsuTani');
INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('T001', '1', 'cm', 1), ('T001', '2', 'mm', 2), ('T002', '1', 'g', 1), ('T002', '2', 'kg/a', 2),
  ('T005', '1', '%', 1), ('T005', '2', 'cm', 2), ('T005', '3', 'g', 3), ('T999', '1', '本/株', 1),
  ('C003', 'S005', '0(無)～5(甚)', 1), ('S005', '0.0', '無', 0), ('S005', '1.0', '微', 1), ('S005', '2.0', '少', 2),
  ('S005', '3.0', '中', 3), ('S005', '4.0', '多', 4), ('S005', '5.0', '甚', 5);
INSERT INTO seiikuTani (ineCode, hyoGroup, kancyou, hocyou, hosu, toufukuteido, datsuryusei, haimochi, hoimochi,
  shirahagare, shimahagare, inewaika, mongare, gomahagare)
  VALUES ('00000000', '00', '1', '1', '1', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005');
INSERT INTO syukakubutsuTani (ineCode, hyoGroup, zenjyu, seigenmaijyu, kuzumaijyu, warajyu, seimomijyu, genmaiSenryujyu)
  VALUES ('00000000', '00', '2', '2', '2', '2', '2', '1');

-- ===== first administrator (README: user 1, password admin) =====
INSERT INTO ineuser (userid, passwd, shimei, syozoku1, syozoku2, kanriCode) VALUES (1, 'admin', '管理者', '', '', '0');
