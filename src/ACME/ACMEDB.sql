CREATE TABLE IF NOT EXISTS ProductMaster (
    TAG TEXT,
    Model TEXT
);

CREATE TABLE IF NOT EXISTS ProductMatching (
    WorkDate TEXT,
    WorkTime TEXT,
    TAG TEXT,
    ModelAtBox TEXT,
    ModelAtProduct TEXT,
    SerialAtProduct TEXT,
    SerialAtBox TEXT,
    Qty TEXT,
    UserID TEXT,
    Status TEXT
);
