SET NAMES utf8mb4;
CREATE DATABASE IF NOT EXISTS QuanLyTaiSanCNTT CHARACTER SET utf8mb4;
USE QuanLyTaiSanCNTT;

CREATE TABLE IF NOT EXISTS ThietBi (
    MaThietBi VARCHAR(20) PRIMARY KEY,
    TenThietBi VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS ThanhLy (
    MaThanhLy VARCHAR(20) PRIMARY KEY,
    MaThietBi VARCHAR(20) NOT NULL,
    NguoiSuDung VARCHAR(100),
    NgayThanhLy DATE,
    DuAn VARCHAR(255),
    ThanhPhanLinhKien VARCHAR(255),
    FOREIGN KEY (MaThietBi) REFERENCES ThietBi (MaThietBi)
);

INSERT IGNORE INTO ThietBi (MaThietBi, TenThietBi) VALUES
    ('TB001', 'Máy tính để bàn'),
    ('TB002', 'Máy tính xách tay'),
    ('TB003', 'Máy in'),
    ('TB004', 'Màn hình');

CREATE USER IF NOT EXISTS 'qltscntt'@'localhost' IDENTIFIED BY 'qltscntt';
GRANT SELECT, INSERT ON QuanLyTaiSanCNTT.* TO 'qltscntt'@'localhost';
