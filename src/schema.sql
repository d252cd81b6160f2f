-- Esquema de la base de datos local; se aplica al iniciar el programa y solo crea lo que falta.
CREATE TABLE IF NOT EXISTS Api (
    Id INTEGER PRIMARY KEY,
    url_gateway TEXT,
    apikey TEXT
);

CREATE TABLE IF NOT EXISTS CompanyData (
    Id INTEGER PRIMARY KEY,
    welcome_message TEXT,
    image_path TEXT
);

CREATE TABLE IF NOT EXISTS ControllerRele (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name TEXT,
    port TEXT,
    bits_per_second INTEGER,
    fingerprint_reader_serial TEXT UNIQUE,
    barcode_reader_vid TEXT,
    barcode_reader_pid TEXT,
    face_reader_ip_address TEXT,
    face_reader_name TEXT
);

CREATE TABLE IF NOT EXISTS FaceReader (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name TEXT,
    ip_address TEXT,
    port INTEGER,
    comm_key INTEGER
);

CREATE TABLE IF NOT EXISTS UserAdmin (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    username TEXT,
    password TEXT
);

CREATE TABLE IF NOT EXISTS User (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    uuid TEXT,
    username TEXT,
    first_name TEXT,
    last_name TEXT,
    fingerprint_base64 TEXT,
    user_type TEXT
);

-- Primer administrador (usuario admin, contraseña admin), solo mientras no haya ninguno; al iniciar, el
-- programa guarda su contraseña como hash (UserAdminLogic.HashPlainPasswords).
INSERT INTO UserAdmin (username, password)
SELECT 'admin', 'admin' WHERE NOT EXISTS (SELECT 1 FROM UserAdmin);
