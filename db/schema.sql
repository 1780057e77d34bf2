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

-- part 009a
CREATE TABLE teikouShirahakare (ineCode text, hyoGroup text, cyousachi text, ikuseiNen text, hikakuCode text,
  kinCode text, teido text, hantei text, yobi01 text, yobi02 text, yobi03 text, yobi04 text, yobi05 text, yobi06 text,
  yobi07 text, yobi08 text, yobi09 text, yobi10 text, bikou text);
CREATE TABLE teikouShirahakareTani (ineCode text, hyoGroup text, teido text, hantei text, yobimei01 text, yobi01 text,
  yobimei02 text, yobi02 text, yobimei03 text, yobi03 text, yobimei04 text, yobi04 text, yobimei05 text, yobi05 text,
  yobimei06 text, yobi06 text, yobimei07 text, yobi07 text, yobimei08 text, yobi08 text, yobimei09 text, yobi09 text,
  yobimei10 text, yobi10 text);
CREATE TABLE shirahakareHinsyu (ineCode text, hikakuCode text, teikouHinsyu text);
CREATE TABLE shirahakareKinkabu (kinCode text, kinmeisyo text);
CREATE TABLE taireiseiTani (ineCode text, hyoGroup text, hantei text, yobimei01 text, yobi01 text, yobimei02 text,
  yobi02 text, yobimei03 text, yobi03 text, yobimei04 text, yobi04 text, yobimei05 text, yobi05 text, yobimei06 text,
  yobi06 text, yobimei07 text, yobi07 text, yobimei08 text, yobi08 text, yobimei09 text, yobi09 text, yobimei10 text,
  yobi10 text);
CREATE TABLE teikouImochi (ineCode text, hyoGroup text, cyousachi text, ikuseiNen text, hikakuCode text,
  kinCode integer, hannou text);
CREATE TABLE kinKabu (kinCode integer, kinMeisyo text, viewrace text);
CREATE TABLE kinIdenshi (ineCode text, kinCode integer, idenshiCode text);
CREATE TABLE raceHosoku (ineCode text, kinCode integer, hosoku text);
-- the race of a blast strain is the sum of its genes' races (SUM(imo.race))
ALTER TABLE imochi ALTER COLUMN race TYPE numeric USING race::numeric;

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
-- part 009a
CREATE VIEW v_teikouShirahakare AS
SELECT t.ineCode, t.hyoGroup, t.ikuseiNen,
  (SELECT MIN(s.sortNo) FROM sortHinsyu s
    WHERE s.ineCode = t.ineCode AND s.hikakuCode = t.hikakuCode AND s.del_flag = false) AS sortNo,
  t.cyousachi, c.kenMei AS kenmei, c.cyousachiMei AS cyousachimei, t.hikakuCode,
  CASE WHEN COALESCE(i.hinsyumei, '') = '' THEN i.chihouCode WHEN COALESCE(i.chihouCode, '') = '' THEN i.hinsyumei
       ELSE i.chihouCode || '(' || i.hinsyumei || ')' END AS hinsyumei,
  t.kinCode || COALESCE(' : ' || k.kinmeisyo, '') AS kinCode, g.item AS teikouHinsyu, t.teido,
  t.hantei AS hanteiCode, COALESCE(h.item, t.hantei) AS hantei,
  t.yobi01, t.yobi02, t.yobi03, t.yobi04, t.yobi05, t.yobi06, t.yobi07, t.yobi08, t.yobi09, t.yobi10, t.bikou
  FROM teikouShirahakare t
  LEFT JOIN cyousachi c ON c.ineCode = t.ineCode AND c.cyousachi = t.cyousachi AND c.del_flag = false
  LEFT JOIN ineMaster i ON i.ineCode = t.hikakuCode AND i.del_flag = false
  LEFT JOIN shirahakareKinkabu k ON k.kinCode = t.kinCode AND k.del_flag = false
  LEFT JOIN shirahakareHinsyu sh ON sh.ineCode = t.ineCode AND sh.hikakuCode = t.hikakuCode AND sh.del_flag = false
  LEFT JOIN kubun g ON g.kubun = 'F028' AND g.code = sh.teikouHinsyu AND g.del_flag = false
  LEFT JOIN teikouShirahakareTani u ON u.ineCode = t.ineCode AND u.hyoGroup = t.hyoGroup AND u.del_flag = false
  LEFT JOIN kubun h ON h.kubun = u.hantei AND h.code = t.hantei AND h.del_flag = false
 WHERE t.del_flag = false;
-- race: sum of the races of the line's genes of the strain (else the public ones, ineCode 00000000)
CREATE VIEW v_teikouimochi AS
SELECT t.ineCode, t.hyoGroup, t.ikuseiNen, t.cyousachi, c.kenMei AS kenmei, t.hikakuCode, t.kinCode, t.hannou,
  k.kinMeisyo AS kinmeisyo,
  COALESCE((SELECT SUM(m.race) FROM kinIdenshi d JOIN imochi m ON m.idenshiCode = d.idenshiCode AND m.del_flag = false
             WHERE d.ineCode = t.ineCode AND d.kinCode = t.kinCode AND d.del_flag = false),
           (SELECT SUM(m.race) FROM kinIdenshi d JOIN imochi m ON m.idenshiCode = d.idenshiCode AND m.del_flag = false
             WHERE d.ineCode = '00000000' AND d.kinCode = t.kinCode AND d.del_flag = false)) AS race,
  k.viewrace,
  COALESCE((SELECT MIN(r.hosoku) FROM raceHosoku r WHERE r.ineCode = t.ineCode AND r.kinCode = t.kinCode AND r.del_flag = false),
           (SELECT MIN(r.hosoku) FROM raceHosoku r WHERE r.ineCode = '00000000' AND r.kinCode = t.kinCode AND r.del_flag = false)) AS hosoku,
  (SELECT MIN(s.sortNo) FROM sortHinsyu s
    WHERE s.ineCode = t.ineCode AND s.hikakuCode = t.hikakuCode AND s.del_flag = false) AS sortNo,
  (SELECT MIN(b.code) FROM kubun b WHERE b.kubun = 'C007' AND b.item = t.hikakuCode AND b.del_flag = false) AS sortIneCode
  FROM teikouImochi t
  LEFT JOIN cyousachi c ON c.ineCode = t.ineCode AND c.cyousachi = t.cyousachi AND c.del_flag = false
  LEFT JOIN kinKabu k ON k.kinCode = t.kinCode AND k.del_flag = false
 WHERE t.del_flag = false;
-- table names (sheet names of the Excel files; frmTitle deletes a group's rows from temp1/temp2),
-- the severity and verdict items of the unit screens (C003: a kubun whose codes are the values), the verdict
-- scale F026, the bacterial leaf blight resistance groups F028, and the default units ('00000000', '00')
INSERT INTO kubun (kubun, code, item, sortNo, temp1, temp2) VALUES
  ('C005', '0044', '白葉枯病抵抗性', 44, 'teikouShirahakare', 'teikouShirahakareTani'),
  ('C005', '0016', 'いもち病抵抗性推定遺伝子', 16, 'teikouImochi', '');
INSERT INTO kubun (kubun, code, item, sortNo) VALUES
  ('C003', 'C008', '耐病性数字', 8), ('C003', 'F026', '抵抗性（極強～極弱）', 26),
  ('F026', '1', '極強', 1), ('F026', '2', '強', 2), ('F026', '3', 'やや強', 3), ('F026', '4', '中', 4),
  ('F026', '5', 'やや弱', 5), ('F026', '6', '弱', 6), ('F026', '7', '極弱', 7),
  ('F028', '1', '金南風群', 1), ('F028', '2', '黄玉群', 2), ('F028', '3', 'Rantai Emas群', 3),
  ('F028', '4', 'Java群', 4), ('F028', '5', '早生愛国群', 5);
INSERT INTO teikouShirahakareTani (ineCode, hyoGroup, teido, hantei) VALUES ('00000000', '00', 'C008', 'F026');
INSERT INTO taireiseiTani (ineCode, hyoGroup, hantei) VALUES ('00000000', '00', 'F026');


-- ===== first administrator (README: user 1, password admin) =====
INSERT INTO ineuser (userid, passwd, shimei, syozoku1, syozoku2, kanriCode) VALUES (1, 'admin', '管理者', '', '', '0');
