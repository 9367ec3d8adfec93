-- Quests of Realm2: read by EntityGorev (Gorev.* by index, so the column order matters).
CREATE TABLE Gorev2 (GorevID INTEGER PRIMARY KEY, ZincirID INTEGER NOT NULL, ZincirSiraID INTEGER NOT NULL, ZincirAltSiraID INTEGER NOT NULL, GorevTipi TEXT NOT NULL, GorevTamamlandiMesaj TEXT NOT NULL, GorevParametre1 TEXT NOT NULL, GorevParametre2 TEXT NOT NULL, GorevDurum TEXT NOT NULL, GorevVerenNPC TEXT NOT NULL);
CREATE TABLE GorevAdi2 (GorevID INTEGER PRIMARY KEY, GorevAdiEN TEXT NOT NULL, GorevAdiTR TEXT NOT NULL);
CREATE TABLE GorevKisaAciklama2 (GorevID INTEGER PRIMARY KEY, GorevKisaAciklamaEN TEXT NOT NULL, GorevKisaAciklamaTR TEXT NOT NULL);
CREATE TABLE GorevVerenAciklama2 (GorevID INTEGER PRIMARY KEY, GorevVerenAciklamaEN TEXT NOT NULL, GorevVerenAciklamaTR TEXT NOT NULL);
INSERT INTO Gorev2 VALUES (401, 1, 1, 1, 'goto', '1|120|60', '0|0|50', '5', '1', 'Thalos');
INSERT INTO Gorev2 VALUES (402, 1, 1, 2, 'defeat', '1|180|90', 'Haydut', '2|0|30|0|50|0|0', '0', 'Thalos');
INSERT INTO Gorev2 VALUES (403, 1, 1, 3, 'returnto', '1|300|150', 'Thalos', '10|0|0', '0', 'Thalos');
INSERT INTO GorevAdi2 VALUES (401, 'The Frozen Pass', 'Donmuş Geçit');
INSERT INTO GorevAdi2 VALUES (402, 'Bandits of the Pass', 'Geçidin Haydutları');
INSERT INTO GorevAdi2 VALUES (403, 'Thalos'' Reward', 'Thalos''un Ödülü');
INSERT INTO GorevKisaAciklama2 VALUES (401, 'Reach the frozen pass.', 'Donmuş geçide ulaş.');
INSERT INTO GorevKisaAciklama2 VALUES (402, 'Defeat the bandits:', 'Haydutları yen:');
INSERT INTO GorevKisaAciklama2 VALUES (403, 'Return to Thalos.', 'Thalos''a dön.');
INSERT INTO GorevVerenAciklama2 VALUES (401, 'Bandits hold the pass. Scout it first.', 'Haydutlar geçidi tutuyor. Önce keşfet.');
INSERT INTO GorevVerenAciklama2 VALUES (402, 'Defeat the bandits:', 'Haydutları yen:');
INSERT INTO GorevVerenAciklama2 VALUES (403, 'Return to Thalos.', 'Thalos''a dön.');
