CREATE DATABASE IF NOT EXISTS posback;
USE posback;
CREATE TABLE IF NOT EXISTS ProductLevel (
    ProductLevelID INT AUTO_INCREMENT PRIMARY KEY,
    ProductLevelCode VARCHAR(50) NOT NULL,
    ProductLevelName VARCHAR(255) NOT NULL
);
CREATE TABLE IF NOT EXISTS RedeemShopLink (
    RedeemID INT NOT NULL,
    ShopID INT NOT NULL,
    PRIMARY KEY (RedeemID, ShopID)
);
CREATE USER IF NOT EXISTS 'posback'@'localhost' IDENTIFIED BY 'posback';
GRANT SELECT, INSERT, UPDATE, DELETE ON posback.* TO 'posback'@'localhost';
