-- Sample of QuranAdvantage.db: morphology, rhetoric and benefit notes for sura 1.
CREATE TABLE QuranAdditions (id INTEGER PRIMARY KEY, SoraNo INTEGER, AyahNo INTEGER, Sarf TEXT, Blaga TEXT, Value TEXT);
INSERT INTO QuranAdditions VALUES (1, 1, 1, 'الصرف: اسم مشتق من السمو.', 'البلاغة: تقديم الجار والمجرور للاختصاص.', 'الفوائد: استحباب البدء بالبسملة.');
INSERT INTO QuranAdditions VALUES (2, 1, 2, 'الصرف: الحمد مصدر حمد يحمد.', 'البلاغة: التعريف في الحمد للاستغراق.', 'الفوائد: الثناء على الله قبل الدعاء.');
INSERT INTO QuranAdditions VALUES (3, 1, 3, 'الصرف: الرحمن صيغة مبالغة على فعلان.', 'البلاغة: تكرار الصفة للتأكيد.', 'الفوائد: سعة رحمة الله.');
INSERT INTO QuranAdditions VALUES (4, 1, 4, 'الصرف: مالك اسم فاعل من ملك.', 'البلاغة: إضافة الملك إلى يوم الدين للتعظيم.', 'الفوائد: الإيمان بيوم الجزاء.');
INSERT INTO QuranAdditions VALUES (5, 1, 5, 'الصرف: نستعين مضارع استعان.', 'البلاغة: تقديم المفعول للحصر.', 'الفوائد: إخلاص العبادة لله.');
INSERT INTO QuranAdditions VALUES (6, 1, 6, 'الصرف: اهدنا أمر من هدى يهدي.', 'البلاغة: الأمر هنا للدعاء.', 'الفوائد: حاجة العبد إلى الهداية دائما.');
INSERT INTO QuranAdditions VALUES (7, 1, 7, 'الصرف: المغضوب اسم مفعول من غضب.', 'البلاغة: المقابلة بين المنعم عليهم والضالين.', 'الفوائد: الاقتداء بالصالحين.');
