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

CREATE TABLE kouhaiHosoku (ineCode text, keifuzu text, gazouSize integer, Width integer, Height integer, link text,
  popup text);
CREATE TABLE hyouDataCount (ineCode text, hyoCode text, dataCount integer, cyousaFlg text);
CREATE TABLE wk_cyousachi (ineCode text, cyousachi text);
CREATE TABLE cyousachiUp (ineCode text, kenCode text, kenMei text, cyousachi text, cyousachiMei text, setsuritsu text,
  jyukukiCode text);
CREATE TABLE fukyuMenseki (ineCode text, syukakuNen text, kenCode text, menseki numeric, mensekiCode text,
  hiritsu numeric, bikou text, jyuni integer, uruchiJyuni integer, mochiJyuni integer);
CREATE TABLE wk_fukyuMenseki (ineCode text, syukakuNen text, kenCode text, menseki numeric, mensekiCode text,
  hiritsu numeric, bikou text);
-- counted by frmSetKeifuzu (data counts, and the sites of the survey tables); the tables it counts that other forms
-- write are defined in full with those forms
CREATE TABLE hinshitsu (ineCode text, hikakuCode text, cyousachi text);
CREATE TABLE genmaiRyukei (ineCode text, hikakuCode text, cyousachi text);
CREATE TABLE genmaiRyukou (ineCode text, hikakuCode text, cyousachi text);
CREATE TABLE seisanKousyu (ineCode text, cyousachi text);
CREATE TABLE tousei (ineCode text, hikakuCode text, cyousachi text);
CREATE TABLE syokumi (ineCode text, hikakuCode text, cyousachi text);
CREATE TABLE taireisei (ineCode text, hikakuCode text, cyousachi text);
CREATE TABLE taikansei (ineCode text, hikakuCode text, cyousachi text);
CREATE TABLE tekiouShiken (ineCode text, hikakuCode text, cyousachi text);
CREATE TABLE kouonToujyukusei (ineCode text, hikakuCode text, cyousachi text);
CREATE TABLE koteidoKancyou (ineCode text);
CREATE TABLE koteidoHocyou (ineCode text);
CREATE TABLE koteidoHosu (ineCode text);
CREATE TABLE koteidoSyusui (ineCode text);
CREATE TABLE syubyouTokusei (ineCode text);
CREATE TABLE tourokutokusei (ineCode text);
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
  Width integer, Height integer, pictureData bytea, tourokubi timestamp);
CREATE TABLE kouhai (ineCode text, ineOyaNo text, kouhaiNo integer, kouhaiCode text, hyoujiCode text, sedai text,
  kaisu integer, bikou text, bikouFlg text);
CREATE TABLE koteido (ineCode text, hyoGroup text, hikakuCode text, keitouNo text, syusuiHajime text, syusuiki text,
  syusuiSoroi text, kancyou numeric, hocyou numeric, hosu numeric, senbatsuCode text, yobi01 text, yobi02 text,
  yobi03 text, yobi04 text, yobi05 text, yobi06 text, yobi07 text, yobi08 text, yobi09 text, yobi10 text, bikou text);
CREATE TABLE koteidoTani (ineCode text, kancyou text, hocyou text, hosu text, yobimei01 text, yobi01 text,
  yobimei02 text, yobi02 text, yobimei03 text, yobi03 text, yobimei04 text, yobi04 text, yobimei05 text, yobi05 text,
  yobimei06 text, yobi06 text, yobimei07 text, yobi07 text, yobimei08 text, yobi08 text, yobimei09 text, yobi09 text,
  yobimei10 text, yobi10 text);
CREATE TABLE chihouKeitou (keitou text, meisyo text, shikenchi text);
ALTER TABLE shikenchi ADD COLUMN IF NOT EXISTS shikenchiMei text, ADD COLUMN IF NOT EXISTS kenCode text,
  ADD COLUMN IF NOT EXISTS jyukukiCode text;
CREATE TABLE genchiKousyu (ineCode text, hyoGroup text, nen text, kenCode text, chimei text, tahataCode text,
  sakukiCode text, byousyuCode text, isyokuCode text, sehi text, hasyubi text, isyokubi text, motogoeN numeric,
  motogoeP numeric, motogoeK numeric, tsuihiN numeric, tsuihiP numeric, tsuihiK numeric, taihi numeric,
  gyoukan numeric, kabukan numeric, kabusu numeric, hitokabu numeric, hanpukusu numeric, ikumenseki numeric,
  yobi01 text, yobi02 text, yobi03 text, yobi04 text, yobi05 text, yobi06 text, yobi07 text, yobi08 text,
  yobi09 text, yobi10 text, bikou text);
CREATE TABLE genchiKousyuTani (ineCode text, hyoGroup text, motogoeN text, motogoeP text, motogoeK text,
  tsuihiN text, tsuihiP text, tsuihiK text, taihi text, gyoukan text, kabukan text, kabusu text, hitokabu text,
  ikumenseki text, yobimei01 text, yobi01 text, yobimei02 text, yobi02 text, yobimei03 text, yobi03 text,
  yobimei04 text, yobi04 text, yobimei05 text, yobi05 text, yobimei06 text, yobi06 text, yobimei07 text,
  yobi07 text, yobimei08 text, yobi08 text, yobimei09 text, yobi09 text, yobimei10 text, yobi10 text);
-- 現地試験 (0037): its form is not in the first commit; syouketsuIkou copies it into syouketsu.
CREATE TABLE genchi (ineCode text, hyoGroup text, nen text, kenCode text, chimei text, hikakuCode text,
  tahataCode text, sakukiCode text, byousyuCode text, isyokuCode text, sehi text, mokuteki text, shikenCode text,
  syusuiki text, seijyukuki text, kancyou numeric, hocyou numeric, hosu numeric, zenjyu numeric,
  genmaiSyuryo numeric, genmaiSenryujyu numeric, genmaiHinshitsu text, toufukuteido text, haimochi text,
  hoimochi text, shirahagare text, shimahagare text, gomahagare text, taireisei text, taikansei text,
  karabae text, naedachi text, syokishincyou text, yuboudo text, youtoCode text);
CREATE TABLE syouketsu (ineCode text, hyoGroup text, nen text, cyousachi text, hikakuCode text, tahataCode text,
  sakukiCode text, byousyuCode text, isyokuCode text, sehi text, mokuteki text, shikenCode text, syusuiki text,
  seijyukuki text, kancyou numeric, hocyou numeric, hosu numeric, zenjyu numeric, genmaiSyuryo numeric,
  genmaiSenryujyu numeric, genmaiHinshitsu text, toufukuteido text, haimochi text, hoimochi text,
  shirahagare text, shimahagare text, gomahagare text, taireisei text, taikansei text, karabae text,
  naedachi text, syokishincyou text, yuboudo text, youtoCode text);
CREATE TABLE syouketsuKeishitsu (ineCode text, hyoGroup text, nen text, cyousachi text, hikakuCode text,
  tahataCode text, sakukiCode text, byousyuCode text, isyokuCode text, sehi text, keishitsuCode text);
CREATE TABLE syouketsuKousyu (ineCode text, hyoGroup text, nen text, cyousachi text, tahataCode text,
  sakukiCode text, byousyuCode text, isyokuCode text, sehi text, hasyubi text, isyokubi text, motogoeN numeric,
  motogoeP numeric, motogoeK numeric, tsuihiN numeric, tsuihiP numeric, tsuihiK numeric, taihi numeric,
  gyoukan numeric, kabukan numeric, kabusu numeric, hitokabu numeric, hanpukusu numeric, ikumenseki numeric,
  yobi01 text, yobi02 text, yobi03 text, yobi04 text, yobi05 text, yobi06 text, yobi07 text, yobi08 text,
  yobi09 text, yobi10 text, bikou text);
CREATE TABLE syouketsuTani (ineCode text, hyoGroup text, kancyou text, hocyou text, hosu text, zenjyu text,
  genmaiSyuryo text, genmaiSenryujyu text, genmaiHinshitsu text, toufukuteido text, haimochi text, hoimochi text,
  shirahagare text, shimahagare text, gomahagare text, taireisei text, taikansei text, karabae text,
  yobimei01 text, yobi01 text, yobimei02 text, yobi02 text, yobimei03 text, yobi03 text, yobimei04 text,
  yobi04 text, yobimei05 text, yobi05 text, yobimei06 text, yobi06 text, yobimei07 text, yobi07 text,
  yobimei08 text, yobi08 text, yobimei09 text, yobi09 text, yobimei10 text, yobi10 text);
CREATE TABLE seibun (ineCode text, hyoGroup text, cyousachi text, ikuseiNen text, hikakuCode text, tanpaku numeric,
  tanpakuHensa numeric, amirosu numeric, amirosuHensa numeric, yobi01 text, yobi02 text, yobi03 text, yobi04 text,
  yobi05 text, yobi06 text, yobi07 text, yobi08 text, yobi09 text, yobi10 text, bikou text);
CREATE TABLE seibunTani (ineCode text, hyoGroup text, yobimei01 text, yobi01 text, yobimei02 text, yobi02 text,
  yobimei03 text, yobi03 text, yobimei04 text, yobi04 text, yobimei05 text, yobi05 text, yobimei06 text, yobi06 text,
  yobimei07 text, yobi07 text, yobimei08 text, yobi08 text, yobimei09 text, yobi09 text, yobimei10 text, yobi10 text);

CREATE TABLE taicyusei (ineCode text, hyoGroup text, cyousachi text, ikuseiNen text, hikakuCode text, syusuiki text,
  teido text, shisu numeric, shisuhikakuCode text, kabuRitsu numeric, hantei text, yobi01 text, yobi02 text,
  yobi03 text, yobi04 text, yobi05 text, yobi06 text, yobi07 text, yobi08 text, yobi09 text, yobi10 text, bikou text);
CREATE TABLE taibyousei (ineCode text, hyoGroup text, cyousachi text, ikuseiNen text, hikakuCode text, syusuiki text,
  teido text, shisu numeric, shisuhikakuCode text, kabuRitsu numeric, hantei text, yobi01 text, yobi02 text,
  yobi03 text, yobi04 text, yobi05 text, yobi06 text, yobi07 text, yobi08 text, yobi09 text, yobi10 text, bikou text);
CREATE TABLE hohatsugasei (ineCode text, hyoGroup text, cyousachi text, ikuseiNen text, hikakuCode text,
  syusuiki text, teido text, shisu numeric, shisuhikakuCode text, hantei text, hatsugaritsu1 numeric,
  hatsugaritsu2 numeric, hatsugaritsu3 numeric, hatsugaritsu4 numeric, hatsugaritsu5 numeric, yobi01 text,
  yobi02 text, yobi03 text, yobi04 text, yobi05 text, yobi06 text, yobi07 text, yobi08 text, yobi09 text,
  yobi10 text, bikou text);
CREATE TABLE taicyuseitani (ineCode text, hyoGroup text, taicyuCode text, teido text, hantei text,
  yobimei01 text, yobi01 text, yobimei02 text, yobi02 text, yobimei03 text, yobi03 text, yobimei04 text, yobi04 text,
  yobimei05 text, yobi05 text, yobimei06 text, yobi06 text, yobimei07 text, yobi07 text, yobimei08 text, yobi08 text,
  yobimei09 text, yobi09 text, yobimei10 text, yobi10 text);
CREATE TABLE taibyouseitani (ineCode text, hyoGroup text, taibyouCode text, teido text, hantei text,
  yobimei01 text, yobi01 text, yobimei02 text, yobi02 text, yobimei03 text, yobi03 text, yobimei04 text, yobi04 text,
  yobimei05 text, yobi05 text, yobimei06 text, yobi06 text, yobimei07 text, yobi07 text, yobimei08 text, yobi08 text,
  yobimei09 text, yobi09 text, yobimei10 text, yobi10 text);
-- seijyukugo1..5: days after maturity of the five sprouting rates ('' = rate not taken).
CREATE TABLE hohatsugaseiTani (ineCode text, hyoGroup text, teido text, hantei text, seijyukugo1 text,
  seijyukugo2 text, seijyukugo3 text, seijyukugo4 text, seijyukugo5 text,
  yobimei01 text, yobi01 text, yobimei02 text, yobi02 text, yobimei03 text, yobi03 text, yobimei04 text, yobi04 text,
  yobimei05 text, yobi05 text, yobimei06 text, yobi06 text, yobimei07 text, yobi07 text, yobimei08 text, yobi08 text,
  yobimei09 text, yobi09 text, yobimei10 text, yobi10 text);

-- tables that frmNewChihou only reads to refuse deleting a line still in use. IF NOT EXISTS: the form that writes
-- such a table has it defined in full; that definition must come before these lines (or replace them).
CREATE TABLE IF NOT EXISTS fukyuMenseki (ineCode text);
CREATE TABLE IF NOT EXISTS kansatsu (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS seiiku (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS syukakubutsu (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS hinshitsu (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS genmaiRyukei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS genmaiRyukou (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS tousei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS syokumi (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS teikouImochi (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS taibyousei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS taicyusei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS hohatsugasei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS taireisei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS taikansei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS kouonToujyukusei (ineCode text, hikakuCode text);
CREATE TABLE IF NOT EXISTS tekiouShiken (ineCode text, hikakuCode text);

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
-- the severity item C008 of the unit screens (C003: a kubun whose codes are the values; the verdict item F026 is
-- listed with the unit codes), the verdict scale F026, the bacterial leaf blight resistance groups F028, and the default units
-- ('00000000', '00')
INSERT INTO kubun (kubun, code, item, sortNo, temp1, temp2) VALUES
  ('C005', '0044', '白葉枯病抵抗性', 44, 'teikouShirahakare', 'teikouShirahakareTani'),
  ('C005', '0016', 'いもち病抵抗性推定遺伝子', 16, 'teikouImochi', '');
INSERT INTO kubun (kubun, code, item, sortNo) VALUES
  ('C003', 'C008', '耐病性数字', 8),
  ('F026', '1', '極強', 1), ('F026', '2', '強', 2), ('F026', '3', 'やや強', 3), ('F026', '4', '中', 4),
  ('F026', '5', 'やや弱', 5), ('F026', '6', '弱', 6), ('F026', '7', '極弱', 7),
  ('F028', '1', '金南風群', 1), ('F028', '2', '黄玉群', 2), ('F028', '3', 'Rantai Emas群', 3),
  ('F028', '4', 'Java群', 4), ('F028', '5', '早生愛国群', 5);
INSERT INTO teikouShirahakareTani (ineCode, hyoGroup, teido, hantei) VALUES ('00000000', '00', 'C008', 'F026');
INSERT INTO taireiseiTani (ineCode, hyoGroup, hantei) VALUES ('00000000', '00', 'F026');


-- Oracle's NVL, which frmBunsyo's document list calls.
CREATE OR REPLACE FUNCTION nvl(anyelement, anyelement) RETURNS anyelement LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2)';
-- The code lists without which frmBunsyo cannot open (document blocks, kubun C002 B0xx) and frmIraisu cannot add a
-- row (試験調査区分, kubun C015, whose code '1' the form chooses first).
INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C002', 'B001', '文書', 1), ('C015', '1', '系統適応性検定試験', 1);
-- The registry rows that frmMaster builds its tree from: C000 names the system code lists (ineKubun's C001…C038),
-- C003 the trait value lists that the forms read by a fixed code (item: the caption beside the first combo).
INSERT INTO kubun (kubun, code, item, sortNo) VALUES
  ('C000', 'C001', '出穂特性', 1), ('C000', 'C002', '文章項目データ', 2), ('C000', 'C003', '形質特性', 3),
  ('C000', 'C004', '栽培系統群', 4), ('C000', 'C005', '表区分', 5), ('C000', 'C006', '籾の流光BSロット淘汰', 6),
  ('C000', 'C007', '系統予備決定日', 7), ('C000', 'C008', '耐病性数字', 8), ('C000', 'C009', 'みかけの被害', 9),
  ('C000', 'C010', '耐虫性数字', 10), ('C000', 'C011', '耐寒性数字', 11), ('C000', 'C012', '育苗土', 12),
  ('C000', 'C013', '選抜の考え方', 13), ('C000', 'C014', '選抜の単位', 14), ('C000', 'C015', '移転を要請する', 15),
  ('C000', 'C016', '系統選抜の要請整理番号', 16), ('C000', 'C017', '入水', 17), ('C000', 'C018', '食味', 18),
  ('C000', 'C019', '経済性', 19), ('C000', 'C020', '試験場差', 20), ('C000', 'C021', '他用途利用予定', 21),
  ('C000', 'C022', '播種期', 22), ('C000', 'C023', '病原型', 23), ('C000', 'C024', '葉緑素異常', 24),
  ('C000', 'C025', '斑点米カメムシ類検定', 25), ('C000', 'C026', 'DNA予防照合', 26), ('C000', 'C027', '苗立ち向上', 27),
  ('C000', 'C028', '伸長性', 28), ('C000', 'C029', '栽培条件の留意点', 29), ('C000', 'C030', '基本形質', 30),
  ('C000', 'C031', '表登録項目', 31), ('C000', 'C032', '画像区分', 32), ('C000', 'C033', 'ﾌｧｲﾙ拡張子', 33),
  ('C000', 'C034', '地域', 34), ('C000', 'C035', '注視すべき野菜・花き品目', 35), ('C000', 'C036', '系統管理体制', 36),
  ('C000', 'C037', '育種施設', 37), ('C000', 'C038', '重点特性', 38);
INSERT INTO kubun (kubun, code, item, sortNo) VALUES
  ('C003', 'F001', '草　　型', 1), ('C003', 'F002', '稈　　長', 2), ('C003', 'F020', '玄米の見かけの品質', 20),
  ('C003', 'F023', '早 晩 性', 23), ('C003', 'F029', 'しま葉枯病抵抗性', 29), ('C003', 'F046', 'keishitsu04', 46),
  ('C003', 'F047', 'keishitsu05', 47), ('C003', 'F048', 'keishitsu15', 48), ('C003', 'F055', 'keishitsu37', 55),
  ('C003', 'F057', 'keishitsu42', 57), ('C003', 'F059', 'keishitsu46', 59), ('C003', 'F060', 'keishitsu47', 60),
  ('C003', 'F062', 'keishitsu52', 62), ('C003', 'F066', 'keishitsu61', 66), ('C003', 'F067', 'keishitsu62', 67),
  ('C003', 'F068', 'keishitsu67', 68), ('C003', 'F070', 'keishitsu02', 70), ('C003', 'F074', 'keishitsu11', 74),
  ('C003', 'F075', 'keishitsu12', 75), ('C003', 'F077', 'keishitsu17', 77), ('C003', 'F078', 'keishitsu20', 78),
  ('C003', 'F079', 'keishitsu24', 79), ('C003', 'F080', 'keishitsu33', 80), ('C003', 'F081', 'keishitsu41', 81),
  ('C003', 'F082', 'keishitsu43', 82), ('C003', 'F086', 'keishitsu64', 86), ('C003', 'F087', 'keishitsu66', 87),
  ('C003', 'F091', 'keishitsu76', 91), ('C003', 'F092', 'keishitsu78', 92), ('C003', 'F093', 'keishitsu79', 93),
  ('C003', 'F094', 'keishitsu80', 94), ('C003', 'F097', 'keishitsu34', 97), ('C003', 'F098', 'keishitsu63', 98),
  ('C003', 'F102', 'keishitsu01', 102), ('C003', 'F103', 'keishitsu03', 103), ('C003', 'F104', 'keishitsu07', 104),
  ('C003', 'F105', 'keishitsu08', 105), ('C003', 'F106', 'keishitsu13', 106), ('C003', 'F107', 'keishitsu14', 107),
  ('C003', 'F108', 'keishitsu19', 108), ('C003', 'F109', 'keishitsu23', 109), ('C003', 'F110', 'keishitsu25', 110),
  ('C003', 'F111', 'keishitsu31', 111), ('C003', 'F112', 'keishitsu36', 112), ('C003', 'F113', 'keishitsu39', 113),
  ('C003', 'F114', 'keishitsu45', 114), ('C003', 'F115', 'keishitsu53', 115), ('C003', 'F116', 'keishitsu65', 116),
  ('C003', 'F117', 'keishitsu68', 117), ('C003', 'F118', 'keishitsu69', 118), ('C003', 'F119', 'keishitsu70', 119),
  ('C003', 'F120', 'keishitsu81', 120);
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
-- Units as the Excel sheet shows them: the weight units by name (T002); a spare name carries its unit, "名称(単位)".
CREATE VIEW v_syukakubutsuTani AS
SELECT ineCode, hyoGroup, kubunItem('T002', zenjyu) AS zenjyu, kubunItem('T002', seigenmaijyu) AS seigenmaijyu,
       kubunItem('T002', kuzumaijyu) AS kuzumaijyu, kubunItem('T002', warajyu) AS warajyu,
       kubunItem('T002', seimomijyu) AS seimomijyu, kubunItem('T002', genmaiSenryujyu) AS genmaiSenryujyu,
       yobimei01, yobimei02, yobimei03, yobimei04, yobimei05, yobimei06, yobimei07, yobimei08, yobimei09, yobimei10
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
-- The score list of the nine 程度 items (codes as frmSeiiku shows them, "0.0"), the tables' names and pairs for
-- frmTitle (C005: temp1/temp2 are what its 削除 clears for a group), and the template rows ('00000000', '00') that
-- the unit dialogs start from (main's unit codes: T001 '01' cm, T999 '01' 本, T002 '01' kg/a, '02' g).
INSERT INTO kubun (kubun, code, item, sortNo, temp1, temp2) VALUES ('C005', '0007', '生育調査成績', 7, 'seiiku', 'seiikuTani'),
  ('C005', '0008', '収穫物調査成績', 8, 'syukakubutsu', 'syukakubutsuTani');
INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('C003', 'S005', '0(無)～5(甚)', 2), ('S005', '0.0', '無', 0),
  ('S005', '1.0', '微', 1), ('S005', '2.0', '少', 2), ('S005', '3.0', '中', 3), ('S005', '4.0', '多', 4), ('S005', '5.0', '甚', 5);
INSERT INTO seiikuTani (ineCode, hyoGroup, kancyou, hocyou, hosu, toufukuteido, datsuryusei, haimochi, hoimochi,
  shirahagare, shimahagare, inewaika, mongare, gomahagare)
  VALUES ('00000000', '00', '01', '01', '01', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005', 'S005');
INSERT INTO syukakubutsuTani (ineCode, hyoGroup, zenjyu, seigenmaijyu, kuzumaijyu, warajyu, seimomijyu, genmaiSenryujyu)
  VALUES ('00000000', '00', '01', '01', '01', '01', '01', '02');

-- the cross of a line: its parents' names (hinsyumei, else chihouCode) in kouhaiNo order, joined by '/'
CREATE FUNCTION getkouhai(text) RETURNS text LANGUAGE sql STABLE AS $$
  SELECT string_agg(COALESCE(NULLIF(m.hinsyumei, ''), m.chihouCode, k.ineOyaNo), '/' ORDER BY k.kouhaiNo)
    FROM kouhai k LEFT JOIN ineMaster m ON m.ineCode = k.ineOyaNo AND m.del_flag = false
   WHERE k.ineCode = $1 AND k.del_flag = false $$;
-- frmSaiyoken preselects the third area unit (T003; the first two are listed with the unit codes); frmTokusei and its dialogs fall
-- back to the categories of the standard row '00000000' of tokuseiTani; the yield ratio is taken against the
-- standard variety, code '1' of C004.
INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('T003', '03', 'ha', 3), ('C004', '1', '標準', 1);
INSERT INTO tokuseiTani (ineCode) VALUES ('00000000');
-- 固定度: the table's name (sheet names of the Excel export) and its table pair for frmTitle; the default units row
-- '00000000' that frmKoteidoTani starts from (unit codes T001 '01' cm, T999 '01' 本).
INSERT INTO kubun (kubun, code, item, sortNo, temp1, temp2) VALUES ('C005', '0023', '固定度', 23, 'koteido', 'koteidoTani');
INSERT INTO koteidoTani (ineCode, kancyou, hocyou, hosu) VALUES ('00000000', '01', '01', '01');

-- 現地 耕種概要の一覧 (frmKousyuGen): live rows with the prefecture's name; each condition as its combo shows it,
-- "code : item", and '' where none was chosen (stored '0').
CREATE VIEW v_genchiKousyu AS
SELECT g.ineCode, g.hyoGroup, g.nen, g.kenCode, t.kenMei AS kenmei, g.chimei,
  CASE WHEN g.tahataCode = '0' THEN '' ELSE g.tahataCode || ' : ' || COALESCE(k1.item, '') END AS tahataCode,
  CASE WHEN g.sakukiCode = '0' THEN '' ELSE g.sakukiCode || ' : ' || COALESCE(k2.item, '') END AS sakukiCode,
  CASE WHEN g.byousyuCode = '0' THEN '' ELSE g.byousyuCode || ' : ' || COALESCE(k3.item, '') END AS byousyuCode,
  CASE WHEN g.isyokuCode = '0' THEN '' ELSE g.isyokuCode || ' : ' || COALESCE(k4.item, '') END AS isyokuCode,
  CASE WHEN g.sehi = '0' THEN '' ELSE g.sehi || ' : ' || COALESCE(k5.item, '') END AS sehi,
  g.hasyubi, g.isyokubi, g.motogoeN, g.motogoeP, g.motogoeK, g.tsuihiN, g.tsuihiP, g.tsuihiK, g.taihi, g.gyoukan,
  g.kabukan, g.kabusu, g.hitokabu, g.hanpukusu, g.ikumenseki, g.yobi01, g.yobi02, g.yobi03, g.yobi04, g.yobi05,
  g.yobi06, g.yobi07, g.yobi08, g.yobi09, g.yobi10, g.bikou
  FROM genchiKousyu g
  LEFT JOIN todoufuken t ON t.kenCode = g.kenCode AND t.del_flag = false
  LEFT JOIN kubun k1 ON k1.kubun = 'C021' AND k1.code = g.tahataCode AND k1.del_flag = false
  LEFT JOIN kubun k2 ON k2.kubun = 'C022' AND k2.code = g.sakukiCode AND k2.del_flag = false
  LEFT JOIN kubun k3 ON k3.kubun = 'C023' AND k3.code = g.byousyuCode AND k3.del_flag = false
  LEFT JOIN kubun k4 ON k4.kubun = 'C024' AND k4.code = g.isyokuCode AND k4.del_flag = false
  LEFT JOIN kubun k5 ON k5.kubun = 'C025' AND k5.code = g.sehi AND k5.del_flag = false
 WHERE g.del_flag = false;

-- 奨決データの抽出 (frmSyouketsuLoad, 0035): copies the line's 現地試験 year rows into syouketsu under the given
-- group, a prefecture's rows under the line's 調査地 in that prefecture. An empty year, site or condition leaves it
-- open; kousa lists the 試験種類 codes to take ("'1','2'"). Returns the number of rows copied.
CREATE FUNCTION syouketsuIkou(p_ineCode text, p_hyoGroup text, p_nenST text, p_nenEN text, p_cyousachi text,
  p_kousa text, p_tahata text, p_sakuki text, p_byousyu text, p_isyoku text, p_sehi text, p_updater integer,
  p_session text) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE n integer;
BEGIN
  INSERT INTO syouketsu (ineCode, hyoGroup, nen, cyousachi, hikakuCode, tahataCode, sakukiCode, byousyuCode,
    isyokuCode, sehi, mokuteki, shikenCode, syusuiki, seijyukuki, kancyou, hocyou, hosu, zenjyu, genmaiSyuryo,
    genmaiSenryujyu, genmaiHinshitsu, toufukuteido, haimochi, hoimochi, shirahagare, shimahagare, gomahagare,
    taireisei, taikansei, karabae, naedachi, syokishincyou, yuboudo, youtoCode, timestamp, updater, del_flag, session)
  SELECT g.ineCode, p_hyoGroup, g.nen, c.cyousachi, g.hikakuCode, g.tahataCode, g.sakukiCode, g.byousyuCode,
    g.isyokuCode, g.sehi, g.mokuteki, g.shikenCode, g.syusuiki, g.seijyukuki, g.kancyou, g.hocyou, g.hosu, g.zenjyu,
    g.genmaiSyuryo, g.genmaiSenryujyu, g.genmaiHinshitsu, g.toufukuteido, g.haimochi, g.hoimochi, g.shirahagare,
    g.shimahagare, g.gomahagare, g.taireisei, g.taikansei, g.karabae, g.naedachi, g.syokishincyou, g.yuboudo,
    g.youtoCode, now(), p_updater, false, p_session
    FROM genchi g JOIN cyousachi c ON c.ineCode = g.ineCode AND c.kenCode = g.kenCode AND c.del_flag = false
   WHERE g.ineCode = p_ineCode AND g.del_flag = false AND g.nen NOT LIKE 'A%'
     AND (p_nenST = '' OR g.nen >= p_nenST) AND (p_nenEN = '' OR g.nen <= p_nenEN)
     AND (p_cyousachi = '' OR c.cyousachi = p_cyousachi)
     AND g.shikenCode = ANY (string_to_array(replace(p_kousa, '''', ''), ','))
     AND (p_tahata = '' OR g.tahataCode = p_tahata) AND (p_sakuki = '' OR g.sakukiCode = p_sakuki)
     AND (p_byousyu = '' OR g.byousyuCode = p_byousyu) AND (p_isyoku = '' OR g.isyokuCode = p_isyoku)
     AND (p_sehi = '' OR g.sehi = p_sehi);
  GET DIAGNOSTICS n = ROW_COUNT;
  RETURN n;
END $$;

-- 奨決データの抽出 (0036): the same for the 現地 耕種概要 rows into syouketsuKousyu (they have no 試験種類).
CREATE FUNCTION syouketsuKousyuIkou(p_ineCode text, p_hyoGroup text, p_nenST text, p_nenEN text, p_cyousachi text,
  p_kousa text, p_tahata text, p_sakuki text, p_byousyu text, p_isyoku text, p_sehi text, p_updater integer,
  p_session text) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE n integer;
BEGIN
  INSERT INTO syouketsuKousyu (ineCode, hyoGroup, nen, cyousachi, tahataCode, sakukiCode, byousyuCode, isyokuCode,
    sehi, hasyubi, isyokubi, motogoeN, motogoeP, motogoeK, tsuihiN, tsuihiP, tsuihiK, taihi, gyoukan, kabukan,
    kabusu, hitokabu, hanpukusu, ikumenseki, yobi01, yobi02, yobi03, yobi04, yobi05, yobi06, yobi07, yobi08,
    yobi09, yobi10, bikou, timestamp, updater, del_flag, session)
  SELECT g.ineCode, p_hyoGroup, g.nen, c.cyousachi, g.tahataCode, g.sakukiCode, g.byousyuCode, g.isyokuCode,
    g.sehi, g.hasyubi, g.isyokubi, g.motogoeN, g.motogoeP, g.motogoeK, g.tsuihiN, g.tsuihiP, g.tsuihiK, g.taihi,
    g.gyoukan, g.kabukan, g.kabusu, g.hitokabu, g.hanpukusu, g.ikumenseki, g.yobi01, g.yobi02, g.yobi03, g.yobi04,
    g.yobi05, g.yobi06, g.yobi07, g.yobi08, g.yobi09, g.yobi10, g.bikou, now(), p_updater, false, p_session
    FROM genchiKousyu g JOIN cyousachi c ON c.ineCode = g.ineCode AND c.kenCode = g.kenCode AND c.del_flag = false
   WHERE g.ineCode = p_ineCode AND g.del_flag = false AND g.nen NOT LIKE 'A%'
     AND (p_nenST = '' OR g.nen >= p_nenST) AND (p_nenEN = '' OR g.nen <= p_nenEN)
     AND (p_cyousachi = '' OR c.cyousachi = p_cyousachi)
     AND (p_tahata = '' OR g.tahataCode = p_tahata) AND (p_sakuki = '' OR g.sakukiCode = p_sakuki)
     AND (p_byousyu = '' OR g.byousyuCode = p_byousyu) AND (p_isyoku = '' OR g.isyokuCode = p_isyoku)
     AND (p_sehi = '' OR g.sehi = p_sehi);
  GET DIAGNOSTICS n = ROW_COUNT;
  RETURN n;
END $$;

-- Days of the year for MMDD dates (in 2000, a leap year, as checkDate counts) and back, for averaging dates; and
-- TO_NUMBER of a score text ('' gives NULL).
CREATE FUNCTION getNisu(mmdd text) RETURNS integer LANGUAGE sql IMMUTABLE AS
  $$ SELECT EXTRACT(DOY FROM TO_DATE('2000' || NULLIF(mmdd, ''), 'YYYYMMDD'))::integer $$;
CREATE FUNCTION setNisu(nisu numeric) RETURNS text LANGUAGE sql IMMUTABLE AS
  $$ SELECT TO_CHAR(DATE '1999-12-31' + ROUND(nisu)::integer, 'MMDD') $$;
CREATE FUNCTION to_number(text) RETURNS numeric LANGUAGE sql IMMUTABLE AS
  $$ SELECT NULLIF(TRIM($1), '')::numeric $$;

-- The unit forms (frmKousyuGenTani, frmSyouketsuTani) take their lists and defaults from the template rows
-- ('00000000', '00'); these unit codes are what the templates name.
INSERT INTO kubun (kubun, code, item, sortNo) VALUES ('T001', '01', 'cm', 1), ('T001', '02', 'mm', 2),
  ('T002', '01', 'kg/a', 1), ('T002', '02', 'g', 2), ('T003', '01', 'm2', 1), ('T003', '02', 'a', 2),
  ('T005', '01', '数値', 1), ('T005', '02', '文字', 2), ('T999', '01', '本', 1), ('C003', 'F026', '程度', 1);
INSERT INTO genchiKousyuTani (ineCode, hyoGroup, motogoeN, motogoeP, motogoeK, tsuihiN, tsuihiP, tsuihiK, taihi,
  gyoukan, kabukan, kabusu, hitokabu, ikumenseki)
  VALUES ('00000000', '00', '01', '01', '01', '01', '01', '01', '01', '01', '01', '01', '01', '01');
INSERT INTO syouketsuTani (ineCode, hyoGroup, kancyou, hocyou, hosu, zenjyu, genmaiSyuryo, genmaiSenryujyu,
  genmaiHinshitsu, toufukuteido, haimochi, hoimochi, shirahagare, shimahagare, gomahagare, taireisei, taikansei,
  karabae)
  VALUES ('00000000', '00', '01', '01', '01', '01', '01', '02', 'F026', 'F026', 'F026', 'F026', 'F026', 'F026',
  'F026', 'F026', 'F026', 'F026');

-- The lists of 耐虫性 (0018), 耐病性 (0017) and 穂発芽性 (0019): live rows with the site's prefecture and name, the
-- variety names (hinsyumei, else chihouCode), the variety's place in the table's sort list (title.sortGroup, '01'
-- when none) and the judgement's name from the kubun that the group's units name.
CREATE VIEW v_taicyusei AS
SELECT t.ineCode, t.hyoGroup, t.ikuseiNen, h.sortNo, t.cyousachi, c.kenMei AS kenmei, c.cyousachiMei AS cyousachimei,
  t.hikakuCode, COALESCE(NULLIF(i.hinsyumei, ''), i.chihouCode) AS hinsyumei, t.shisuhikakuCode,
  COALESCE(NULLIF(s.hinsyumei, ''), s.chihouCode) AS shisuHinsyumei, t.teido, COALESCE(k.item, t.hantei) AS hantei,
  t.syusuiki, t.shisu, t.kabuRitsu, t.yobi01, t.yobi02, t.yobi03, t.yobi04, t.yobi05, t.yobi06, t.yobi07, t.yobi08,
  t.yobi09, t.yobi10, t.bikou
  FROM taicyusei t
  LEFT JOIN cyousachi c ON c.ineCode = t.ineCode AND c.cyousachi = t.cyousachi AND c.del_flag = false
  LEFT JOIN ineMaster i ON i.ineCode = t.hikakuCode AND i.del_flag = false
  LEFT JOIN ineMaster s ON s.ineCode = t.shisuhikakuCode AND s.del_flag = false
  LEFT JOIN title l ON l.ineCode = t.ineCode AND l.hyoCode = '0018' AND l.hyoGroup = t.hyoGroup AND l.del_flag = false
  LEFT JOIN sortHinsyu h ON h.ineCode = t.ineCode AND h.hikakuCode = t.hikakuCode
    AND h.hyoGroup = COALESCE(NULLIF(l.sortGroup, ''), '01') AND h.del_flag = false
  LEFT JOIN taicyuseitani u ON u.ineCode = t.ineCode AND u.hyoGroup = t.hyoGroup AND u.del_flag = false
  LEFT JOIN kubun k ON k.kubun = u.hantei AND k.code = t.hantei AND k.del_flag = false
 WHERE t.del_flag = false;
CREATE VIEW v_taibyousei AS
SELECT t.ineCode, t.hyoGroup, t.ikuseiNen, h.sortNo, t.cyousachi, c.kenMei AS kenmei, c.cyousachiMei AS cyousachimei,
  t.hikakuCode, COALESCE(NULLIF(i.hinsyumei, ''), i.chihouCode) AS hinsyumei, t.shisuhikakuCode,
  COALESCE(NULLIF(s.hinsyumei, ''), s.chihouCode) AS shisuHinsyumei, t.teido, COALESCE(k.item, t.hantei) AS hantei,
  t.syusuiki, t.shisu, t.kabuRitsu, t.yobi01, t.yobi02, t.yobi03, t.yobi04, t.yobi05, t.yobi06, t.yobi07, t.yobi08,
  t.yobi09, t.yobi10, t.bikou
  FROM taibyousei t
  LEFT JOIN cyousachi c ON c.ineCode = t.ineCode AND c.cyousachi = t.cyousachi AND c.del_flag = false
  LEFT JOIN ineMaster i ON i.ineCode = t.hikakuCode AND i.del_flag = false
  LEFT JOIN ineMaster s ON s.ineCode = t.shisuhikakuCode AND s.del_flag = false
  LEFT JOIN title l ON l.ineCode = t.ineCode AND l.hyoCode = '0017' AND l.hyoGroup = t.hyoGroup AND l.del_flag = false
  LEFT JOIN sortHinsyu h ON h.ineCode = t.ineCode AND h.hikakuCode = t.hikakuCode
    AND h.hyoGroup = COALESCE(NULLIF(l.sortGroup, ''), '01') AND h.del_flag = false
  LEFT JOIN taibyouseitani u ON u.ineCode = t.ineCode AND u.hyoGroup = t.hyoGroup AND u.del_flag = false
  LEFT JOIN kubun k ON k.kubun = u.hantei AND k.code = t.hantei AND k.del_flag = false
 WHERE t.del_flag = false;
CREATE VIEW v_hohatsugasei AS
SELECT t.ineCode, t.hyoGroup, t.ikuseiNen, h.sortNo, t.cyousachi, c.kenMei AS kenmei, c.cyousachiMei AS cyousachimei,
  t.hikakuCode, COALESCE(NULLIF(i.hinsyumei, ''), i.chihouCode) AS hinsyumei, t.shisuhikakuCode,
  COALESCE(NULLIF(s.hinsyumei, ''), s.chihouCode) AS shisuHinsyumei, t.teido, COALESCE(k.item, t.hantei) AS hantei,
  t.syusuiki, t.shisu, t.hatsugaritsu1, t.hatsugaritsu2, t.hatsugaritsu3, t.hatsugaritsu4, t.hatsugaritsu5,
  t.yobi01, t.yobi02, t.yobi03, t.yobi04, t.yobi05, t.yobi06, t.yobi07, t.yobi08, t.yobi09, t.yobi10, t.bikou
  FROM hohatsugasei t
  LEFT JOIN cyousachi c ON c.ineCode = t.ineCode AND c.cyousachi = t.cyousachi AND c.del_flag = false
  LEFT JOIN ineMaster i ON i.ineCode = t.hikakuCode AND i.del_flag = false
  LEFT JOIN ineMaster s ON s.ineCode = t.shisuhikakuCode AND s.del_flag = false
  LEFT JOIN title l ON l.ineCode = t.ineCode AND l.hyoCode = '0019' AND l.hyoGroup = t.hyoGroup AND l.del_flag = false
  LEFT JOIN sortHinsyu h ON h.ineCode = t.ineCode AND h.hikakuCode = t.hikakuCode
    AND h.hyoGroup = COALESCE(NULLIF(l.sortGroup, ''), '01') AND h.del_flag = false
  LEFT JOIN hohatsugaseiTani u ON u.ineCode = t.ineCode AND u.hyoGroup = t.hyoGroup AND u.del_flag = false
  LEFT JOIN kubun k ON k.kubun = u.hantei AND k.code = t.hantei AND k.del_flag = false
 WHERE t.del_flag = false;

-- The three tables' names (Excel sheet names) and table pairs (frmTitle's group delete); the first category of
-- 耐虫性 (C010) and 耐病性 (C008), which the forms choose by default; and the default units rows ('00000000', '00')
-- that the unit dialogs start from: 程度 and 判定 on the resistance scale F026.
INSERT INTO kubun (kubun, code, item, sortNo, temp1, temp2)
  SELECT k, c, i, n, t1, t2 FROM (VALUES ('C005', '0017', '耐病性検定試験', 17, 'taibyousei', 'taibyouseitani'),
    ('C005', '0018', '耐虫性検定試験', 18, 'taicyusei', 'taicyuseitani'),
    ('C005', '0019', '穂発芽性検定試験', 19, 'hohatsugasei', 'hohatsugaseiTani'),
    ('C010', '0001', 'トビイロウンカ', 1, NULL, NULL), ('C008', '0001', '縞葉枯病', 1, NULL, NULL)) AS v (k, c, i, n, t1, t2)
  WHERE NOT EXISTS (SELECT 1 FROM kubun WHERE kubun = v.k AND code = v.c);
INSERT INTO taicyuseitani (ineCode, hyoGroup, taicyuCode, teido, hantei) VALUES ('00000000', '00', '0001', 'F026', 'F026');
INSERT INTO taibyouseitani (ineCode, hyoGroup, taibyouCode, teido, hantei)
  VALUES ('00000000', '00', '0001', 'F026', 'F026');
INSERT INTO hohatsugaseiTani (ineCode, hyoGroup, teido, hantei) VALUES ('00000000', '00', 'F026', 'F026');
-- 成分調査の一覧 (frmSeibun): live rows with sortNo of the variety in the table's display order (title.sortGroup,
-- '01' when empty), the site's names, and the variety name (chihouCode when it has none).
CREATE VIEW v_seibun AS
SELECT s.*, h.sortNo, c.kenMei AS kenmei, c.cyousachiMei AS cyousachimei,
       CASE i.hinsyumei WHEN '' THEN i.chihouCode ELSE COALESCE(i.hinsyumei, i.chihouCode) END AS hinsyumei
  FROM seibun s
  LEFT JOIN title t ON t.ineCode = s.ineCode AND t.hyoCode = '0015' AND t.hyoGroup = s.hyoGroup AND t.del_flag = false
  LEFT JOIN sortHinsyu h ON h.ineCode = s.ineCode AND h.hikakuCode = s.hikakuCode AND h.del_flag = false
   AND h.hyoGroup = CASE t.sortGroup WHEN '' THEN '01' ELSE COALESCE(t.sortGroup, '01') END
  LEFT JOIN cyousachi c ON c.ineCode = s.ineCode AND c.cyousachi = s.cyousachi AND c.del_flag = false
  LEFT JOIN ineMaster i ON i.ineCode = s.hikakuCode AND i.del_flag = false
 WHERE s.del_flag = false;
-- 表区分 0015 (the Excel sheets' name; frmTitle's 削除 clears temp1/temp2 for a group) and the template row that
-- frmSeibunTani takes its unit lists from (no default units).
INSERT INTO kubun (kubun, code, item, sortNo, temp1, temp2) VALUES ('C005', '0015', '成分調査', 15, 'seibun', 'seibunTani');
INSERT INTO seibunTani (ineCode, hyoGroup) VALUES ('00000000', '00');

-- the breeding sites of a line with their names (ikuseichi is a site code of the line's cyousachi list)
CREATE VIEW v_ikuseichi AS
  SELECT i.ineCode, i.ikuseiNo, i.ikuseichi, c.kenMei, c.cyousachiMei AS shikenchiMei
    FROM ikuseichi i LEFT JOIN cyousachi c ON c.ineCode = i.ineCode AND c.cyousachi = i.ikuseichi AND c.del_flag = false
   WHERE i.del_flag = false;

-- ===== first administrator (README: user 1, password admin) =====
INSERT INTO ineuser (userid, passwd, shimei, syozoku1, syozoku2, kanriCode) VALUES (1, 'admin', '管理者', '', '', '0');
