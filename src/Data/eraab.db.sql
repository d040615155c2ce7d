-- Sample of eraab.db: the grammatical analysis of the first word of each verse of the sample.
CREATE VIRTUAL TABLE verses USING fts4(sura, ayah, text);
INSERT INTO verses (docid, sura, ayah, text) VALUES (1, 1, 1, '<Eraab>بسم</Eraab><Desc>جار ومجرور متعلق بمحذوف تقديره أبتدئ.</Desc>');
INSERT INTO verses (docid, sura, ayah, text) VALUES (2, 1, 2, '<Eraab>الحمد</Eraab><Desc>مبتدأ مرفوع وعلامة رفعه الضمة.</Desc>');
INSERT INTO verses (docid, sura, ayah, text) VALUES (3, 1, 3, '<Eraab>الرحمن</Eraab><Desc>نعت للفظ الجلالة مجرور.</Desc>');
INSERT INTO verses (docid, sura, ayah, text) VALUES (4, 1, 4, '<Eraab>مالك</Eraab><Desc>نعت ثالث مجرور وهو مضاف.</Desc>');
INSERT INTO verses (docid, sura, ayah, text) VALUES (5, 1, 5, '<Eraab>إياك</Eraab><Desc>ضمير منفصل مبني في محل نصب مفعول به مقدم.</Desc>');
INSERT INTO verses (docid, sura, ayah, text) VALUES (6, 1, 6, '<Eraab>اهدنا</Eraab><Desc>فعل دعاء مبني على حذف حرف العلة، ونا مفعول به أول.</Desc>');
INSERT INTO verses (docid, sura, ayah, text) VALUES (7, 1, 7, '<Eraab>صراط</Eraab><Desc>بدل من الصراط منصوب.</Desc>');
INSERT INTO verses (docid, sura, ayah, text) VALUES (8, 2, 1, '<Eraab>الم</Eraab><Desc>حروف مقطعة لا محل لها من الإعراب.</Desc>');
INSERT INTO verses (docid, sura, ayah, text) VALUES (9, 2, 2, '<Eraab>ذلك</Eraab><Desc>اسم إشارة مبني في محل رفع مبتدأ.</Desc>');
INSERT INTO verses (docid, sura, ayah, text) VALUES (10, 2, 3, '<Eraab>الذين</Eraab><Desc>اسم موصول مبني في محل جر نعت للمتقين.</Desc>');
INSERT INTO verses (docid, sura, ayah, text) VALUES (11, 2, 4, '<Eraab>والذين</Eraab><Desc>الواو عاطفة والذين معطوف على الذين قبله.</Desc>');
INSERT INTO verses (docid, sura, ayah, text) VALUES (12, 2, 5, '<Eraab>أولئك</Eraab><Desc>اسم إشارة مبني في محل رفع مبتدأ.</Desc>');
