-- The tables the Settings dialog reads and writes.
CREATE TABLE IF NOT EXISTS practices (
    id INT PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    package VARCHAR(100) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS practitioners (
    id INT PRIMARY KEY,
    name VARCHAR(200) NOT NULL
);

-- One row: the practitioner the reports are made for.
CREATE TABLE IF NOT EXISTS report_settings (
    id TINYINT PRIMARY KEY,
    practitioner_id INT NOT NULL
);
