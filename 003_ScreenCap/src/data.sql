CREATE TABLE ustawienia (
    id INTEGER PRIMARY KEY,
    upload_zewnetrzny TEXT,
    kopiuj_schowek TEXT,
    aktualizacje TEXT,
    uruchom_start TEXT,
    zminimalizuj TEXT,
    kolor TEXT,
    przycisk_caly TEXT,
    przycisk_region TEXT,
    dzwiek TEXT,
    serwer TEXT,
    api TEXT
);
INSERT INTO ustawienia VALUES (1, '0', '0', '0', '0', '0', '0', 'F9', 'F10', '1', '0', '0');
CREATE TABLE screeny (
    nazwa TEXT,
    url TEXT
);
