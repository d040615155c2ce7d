-- Sample of a commentary book: a short text for each verse of the sample.
CREATE VIRTUAL TABLE verses USING fts4(sura, ayah, text);
INSERT INTO verses (docid, sura, ayah, text) VALUES (1, 1, 1, '(المعنى) {بسم الله الرحمن الرحيم} افتتاح بذكر اسم الله والاستعانة به في كل أمر.');
INSERT INTO verses (docid, sura, ayah, text) VALUES (2, 1, 2, '(المعنى) {الحمد لله رب العالمين} ثناء على الله بصفاته الحسنى، وهو مالك الخلق ومربيهم.');
INSERT INTO verses (docid, sura, ayah, text) VALUES (3, 1, 3, '(المعنى) {الرحمن الرحيم} صفتان من الرحمة، فالرحمن عام في الدنيا والرحيم خاص بالمؤمنين.');
INSERT INTO verses (docid, sura, ayah, text) VALUES (4, 1, 4, '(المعنى) {مالك يوم الدين} أي يوم الجزاء والحساب، يملك الله فيه الأمر كله.');
INSERT INTO verses (docid, sura, ayah, text) VALUES (5, 1, 5, '(المعنى) {إياك نعبد وإياك نستعين} إفراد الله بالعبادة وطلب العون منه وحده.');
INSERT INTO verses (docid, sura, ayah, text) VALUES (6, 1, 6, '(المعنى) {اهدنا الصراط المستقيم} سؤال الثبات على الطريق الواضح الذي لا عوج فيه. وفيها الدعاء بالهداية والتوفيق.');
INSERT INTO verses (docid, sura, ayah, text) VALUES (7, 1, 7, '(المعنى) {صراط الذين أنعمت عليهم} طريق الأنبياء والصالحين، لا طريق المغضوب عليهم ولا الضالين.');
INSERT INTO verses (docid, sura, ayah, text) VALUES (8, 2, 1, '(المعنى) {الم} حروف مقطعة افتتحت بها 29 سورة، والله أعلم بمراده منها.');
INSERT INTO verses (docid, sura, ayah, text) VALUES (9, 2, 2, '(المعنى) {ذلك الكتاب لا ريب فيه} هو القرآن لا شك أنه من عند الله، وهو هدى للمتقين.');
INSERT INTO verses (docid, sura, ayah, text) VALUES (10, 2, 3, '(المعنى) {الذين يؤمنون بالغيب} يصدقون بما غاب عنهم، ويقيمون الصلاة، وينفقون مما رزقهم الله.');
INSERT INTO verses (docid, sura, ayah, text) VALUES (11, 2, 4, '(المعنى) {والذين يؤمنون بما أنزل إليك} يصدقون بالقرآن وبالكتب السابقة، ويوقنون بالآخرة.');
INSERT INTO verses (docid, sura, ayah, text) VALUES (12, 2, 5, '(المعنى) {أولئك على هدى من ربهم} على نور وبصيرة من ربهم، وهم الفائزون في الدنيا والآخرة.');
